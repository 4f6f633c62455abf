/*
 * Builds a hard stage with one cleaver centred on screen and one bone knife entering from the
 * right, plus a single final button near the bottom. The one-row rule table refers to the cleaver
 * by its id 109, and all objects are created between opening and closing the creator stream.
 */
using UnityEngine;

public class Creator_PainedButcher : StageCreator
{
   
    
    override public string getName() { return "Pained Butcher"; }
    override public string getDispName() { return "Pained Butcher"; }
    override public string getHint() { return "Careful, that top blade can get away from you real easy."; }
    override public int getDifficulty() { return LevelDifficulty.Hard; } 

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc blade_desc;

        // The only row names the cleaver's id 109.
        int[] uRecord = new int[] 
        { 
            1, 1, 0, 109, 26, 1000                        
        
        
        };       
        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);      
        
        
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.85f));
        
       
        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1;
            // Both positions are the same, so the cleaver does not move between settings; it only
            // rotates. It is the only blade here with mAuto set and a nonzero mJustRot (-0.035).
            blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            blade_desc.mRot1 = blade_desc.mRot0 = -90.0f * Mathf.Deg2Rad;
            // The layer is one step below Layer10, well above the knife's Layer6 numerically.
            blade_desc.mLayer = RenderLayer.Layer10 - 1;
            blade_desc.mLockTime = 2.0f;
            blade_desc.mMoveBackTime = 2.0f;
            blade_desc.mJustRot = -0.035f;
            blade_desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, blade_desc);
        }

        float dist1 = 1360.0f;

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1;
            blade_desc.mRot1 = blade_desc.mRot0 = 2.1f;            
            blade_desc.mPos0.set(Game.mScreenX * 0.9f, Game.mScreenY * 0.68f);
            // mPos1 is 1360 units from mPos0 along 2.1 rad. With sin 2.1 ≈ 0.863 and cos 2.1 ≈
            // -0.505, the offset is about (1174, -687).
            blade_desc.mPos1.set(blade_desc.mPos0.mX + dist1 * Mathf.Sin(blade_desc.mRot0), blade_desc.mPos0.mY + dist1 * Mathf.Cos(blade_desc.mRot0));
            blade_desc.mLayer = RenderLayer.Layer6;
            blade_desc.mLockTime = 5.0f;
            blade_desc.mMoveBackTime = 4.0f;

            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, blade_desc);
        }

         StreamCreator.CloseCreatorStream(); 
    }
}
