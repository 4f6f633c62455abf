/*
 * Builds a hard stage of four tactical knives in two pairs, one just past the bottom-left corner
 * and one just past the bottom-right, plus four final buttons, with an empty rule table. Each
 * knife keeps one fixed position and changes only its rotation. The two knives of a pair start
 * from the same angle and turn 0.5 rad in opposite directions.
 */
using UnityEngine;

public class Creator_Pike : StageCreator
{
   
    
    override public string getName() { return "Pike"; }
    override public string getDispName() { return "Fingertip Mambo"; }
    override public string getHint() { return "Solve one part, then the next."; }
    override public int getDifficulty() { return LevelDifficulty.Hard; } 

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc blade_desc;

        // With an empty array, the row count passed below is 0 / RuleLayer.Count = 0.
        int[] uRecord = new int[] { };       


        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);    

           
        // Buttons 10 and 11 are stacked on the centre line at 0.425 and 0.65 heights. Buttons 12
        // and 13 mirror each other at a quarter and three quarters of the width near the bottom.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.425f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.84f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.84f));
        

       

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;
            blade_desc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 1.1f);
            blade_desc.mPos1.set(-Game.mScreenX * 0.1f, Game.mScreenY * 1.1f);
            // -45° is about -0.785 rad, so knife 103 ends at about -0.285 rad and knife 104 at
            // about -1.285 rad.
            blade_desc.mRot0 = -45.0f * Mathf.Deg2Rad;
            blade_desc.mRot1 = blade_desc.mRot0 + 0.5f;
            // Render layers 3 to 6 follow ids 103 to 106.
            blade_desc.mLayer = RenderLayer.Layer3;
            blade_desc.mLockTime = 0.8f;
            blade_desc.mMoveBackTime = 0.8f;

            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;
            blade_desc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 1.1f);
            blade_desc.mPos1.set(-Game.mScreenX * 0.1f, Game.mScreenY * 1.1f);
            blade_desc.mRot0 = -45.0f * Mathf.Deg2Rad;
            blade_desc.mRot1 = blade_desc.mRot0 - 0.5f;
            blade_desc.mLayer = RenderLayer.Layer4;
            blade_desc.mLockTime = 0.8f;
            blade_desc.mMoveBackTime = 0.8f;
            // mFlip is set on exactly the two knives whose rotation decreases, 104 and 105.
            blade_desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, blade_desc);
        }       

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;
            blade_desc.mPos0.set(Game.mScreenX * 1.1f , Game.mScreenY * 1.1f);
            blade_desc.mPos1.set(Game.mScreenX * 1.1f, Game.mScreenY * 1.1f);
            // The right pair mirrors the left. It starts at +45° (about 0.785 rad) and ends at
            // about 0.285 rad for 105 and 1.285 rad for 106.
            blade_desc.mRot0 = 45.0f * Mathf.Deg2Rad;
            blade_desc.mRot1 = blade_desc.mRot0 - 0.5f;
            blade_desc.mLayer = RenderLayer.Layer5;
            blade_desc.mLockTime = 0.8f;
            blade_desc.mMoveBackTime = 0.8f;
            blade_desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;
            blade_desc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 1.1f);
            blade_desc.mPos1.set(Game.mScreenX * 1.1f, Game.mScreenY * 1.1f);
            blade_desc.mRot0 = 45.0f * Mathf.Deg2Rad;
            blade_desc.mRot1 = blade_desc.mRot0 + 0.5f;
            blade_desc.mLayer = RenderLayer.Layer6;
            blade_desc.mLockTime = 0.8f;
            blade_desc.mMoveBackTime = 0.8f;

            BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, blade_desc);
        }


        StreamCreator.CloseCreatorStream(); 
    }
}
