/*
 * Sets up a hard stage with a cleaver, two base blades mirrored at the left and right edges, and a
 * drill above the top edge, plus one stage timer, one stage counter and two final buttons.
 * createStage loads the rule table and then builds the helpers and blades, all between opening and
 * closing the creator stream. Ids 101, 102, 104, 50 and 20 in the table are the blades, timer and
 * counter constructed below, so the table and the constructor calls must change together.
 */
using UnityEngine;

public class Creator_DeepDrilling : StageCreator
{
   
    
    override public string getName() { return "Deep Drilling"; }
    override public string getDispName() { return "Oil Rig"; }
    override public string getHint() { return "Moving the blades out of the way is the easy part, the timing on the drill is another matter."; }
    override public int getDifficulty() { return LevelDifficulty.Hard; } 

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc blade_desc;

        // Rows that open with the casts ExecuteLayer.Layer20 and Layer14 form two groups, split by
        // a third value of RenderLayer.Layer1 or Layer2. The Layer1 group names drill 104 and
        // timer 50. The Layer2 group names them again and adds counter 20.
        int[] uRecord = new int[] 
        { 
            101, 17, 0, 50, 3, 2,
            102, 17, 0, 50, 3, 2,                       
            50, 4, (int)(ExecuteLayer.Layer0), 20, 5, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 104, 27, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 50, 3, 4,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 104, 27, 1,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 50, 3, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 20, 3, 0
        
                                                    
        };       

        // The row count comes from integer division by RuleLayer.Count, so the array must hold
        // whole rows.
        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);   

        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.3f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
      

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            // Cleaver 106 stays at x = -0.695 screen widths, left of the screen, and only its y
            // changes, from 0.92 to 1.32 screen heights.
            blade_desc.mScale = 1.35f;
            blade_desc.mPos0.set(-Game.mScreenX * 0.695f,Game.mScreenY * 0.92f);
            blade_desc.mPos1.set(-Game.mScreenX * 0.695f ,Game.mScreenY * 1.32f);
            blade_desc.mRot0 = blade_desc.mRot1 = -90.0f * Mathf.Deg2Rad;
            blade_desc.mLayer = RenderLayer.Layer6;
            blade_desc.mLockTime = 1.0f;
            blade_desc.mMoveBackTime = 1.0f;
            blade_desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.8f;
            // Blade 101 has the same position in both settings, so the two differ only in
            // rotation, from -0.8 to -1.2 rad.
            blade_desc.mPos0.set(-Game.mScreenX * 0.1f,Game.mScreenY * 0.89f);
            blade_desc.mPos1.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.89f);
            blade_desc.mRot0 = -0.8f;
            blade_desc.mRot1 = -1.2f;
            blade_desc.mLayer = RenderLayer.Layer1;
            blade_desc.mLockTime = 1.0f;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(101, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.8f;
            // Blade 102 mirrors 101 across the screen: x is 1.1 widths instead of -0.1, the
            // rotations are negated, and mFlip is set.
            blade_desc.mPos0.set(Game.mScreenX * 1.1f,Game.mScreenY * 0.89f);
            blade_desc.mPos1.set(Game.mScreenX * 1.1f,Game.mScreenY * 0.89f);
            blade_desc.mRot0 = 0.8f;
            blade_desc.mRot1 = 1.2f;
            blade_desc.mLayer = RenderLayer.Layer2;
            blade_desc.mLockTime = 1.0f;
            blade_desc.mMoveBackTime = 1.0f;
            blade_desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(102, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;                              
            // The drill is centred horizontally and sits above the top edge with negative y,
            // pointing at 180°. mPos1 is farther out at -0.9 heights. Its Layer4 falls between the
            // base blades' Layer1 and Layer2 and the cleaver's Layer6.
            blade_desc.mPos0.set(Game.mScreenX * 0.5f ,-Game.mScreenY * 0.3f);
            blade_desc.mPos1.set(Game.mScreenX * 0.5f ,-Game.mScreenY * 0.9f);
            blade_desc.mRot0 = blade_desc.mRot1 = 180.0f * Mathf.Deg2Rad ;
            blade_desc.mLayer = RenderLayer.Layer4;
            blade_desc.mLockTime = 1.0f;
            blade_desc.mMoveBackTime = 1.0f;
            
            BladeGame.mBladeGame.createBlade(104, BladeType.Drill, blade_desc);
        }

        StreamCreator.CloseCreatorStream(); 
    }
}
