/*
 * Builds a stage with these pieces: final buttons left and right of the centre, a static auto
 * tactical knife along the bottom, six small tactical knives in two columns moving in opposite
 * directions, and two base blades at heights beyond the 0 to mScreenY range. Five stage timers
 * (50, 51, 55, 56, 60) and counter 20 are tied to these objects by id through the rule table. Rows
 * link blades 101 and 102 to counter 20, and link the counter to button 11. Creation runs between
 * opening and closing the creator stream.
 */
using System;

using UnityEngine;

public class Creator_HedgeTrimmer : StageCreator
{
    public Creator_HedgeTrimmer()
    {
    }

    public override string getName()
    {
        return "Hedge Trimmer";
    }

    public override string getDispName()
    {
        return "Needs a Trim";
    }

    public override string getHint()
    {
        return "You're going to have to commit, Dex.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        // The six-int rows and three-int pieces total 198 ints, giving 33 rows below. Knives
        // 104–109 each have the same three-part group, with only the id changed.
        int[] lPer0 = 
        {
            1,1,0,102,23,110,
            1,1,0,101,23,110,

            1,1,0,60,3,1,
            	
            1,1,0,11,3,0,	//Button pressed, open blocks
            1,1,0,109,19,0,
            1,1,0,106,19,0,	
        
            1,1,0,50,25,50,	//T1s,2s,3s,4s, to open
            1,1,0,51,25,100,
            1,1,0,55,25,50,
            1,1,0,56,25,100,
        
            50,4,0,108,19,0,	//Time out, close
            51,4,0,107,19,0,
            55,4,0,105,19,0,
            56,4,0,104,19,0,

            109,4,0,109,31,0,	//Bottom Right to move behind R
            109,13,0,
            109,19,0,
            108,4,0,108,31,0,	//Top Right to move behind T
            108,13,0,
            108,19,0,
            107,4,0,107,31,0,	//Bottom Left  to move behind L
            107,13,0,
            107,19,0,
            106,4,0,106,31,0,	//Top Left to move behind L
            106,13,0,
            106,19,0,
            105,4,0,105,31,0,	//Bottom Right to move behind R
            105,13,0,
            105,19,0,
            104,4,0,104,31,0,	//Top Right to move behind T
            104,13,0,
            104,19,0,

            102,17,0,20,5,0,		//(Re)set Counter to 0
            102,4,0,20,6,0,
            101,17,0,20,5,0,		//(Re)set Counter to 0
            101,4,0,20,6,0,

            20,14,2,11,3,1,		//Switch to Open state if 2s is over 

            60,4,0,102,23,0,
            60,4,0,101,23,0
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(51,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(55,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(56,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(60,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new StageCounter(20,ExecuteLayer.Layer0,RenderLayer.Layer0);

        // Button 10 sits right of the centre. Button 11, the one named in the rule table, sits
        // left of it.
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.8f,Game.mScreenY * 0.5f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.2f,Game.mScreenY * 0.5f));

        lPD = new BladeDesc();
        if (lPD != null)
        {
            // Start and end positions match, so blade 110 does not travel. Its layer, 10, is the
            // highest used in this stage.
            lPD.mScale = 1.2f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.93f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.93f);
            lPD.mRot0 = lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer10;
            lPD.mLockTime = 2;							//On screen static knife
            lPD.mMoveBackTime = 2;
            lPD.mAuto = true;

            BladeGame.mBladeGame.createBlade(110,BladeType.TacticalKnife,lPD);
        }

        // Each pass makes one knife per column. The left knife, at x 0.46, goes from y 1.05 to
        // −0.5 screen heights. The right knife, at x 0.54, goes from −0.5 to 1.05, because its
        // mPos0 and mPos1 are set the other way round.
        for(int lA1 = 0;lA1 < 3;lA1++)
        {
            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.41f;
                lPD.mPos0.set(Game.mScreenX * 0.46f,Game.mScreenY * 1.05f);
                lPD.mPos1.set(Game.mScreenX * 0.46f,-Game.mScreenY * 0.5f);
                // Rotations of −π/2 and π/2 point the two columns in opposite directions, matching
                // their opposite travel.
                lPD.mRot0 = lPD.mRot1 = (float)-Math.PI / 2f;
                // Left knives take ids 109, 108, 107 on layers 9, 8, 7. Right knives take ids 106,
                // 105, 104 on layers 6, 5, 4.
                lPD.mLayer = (RenderLayer)(9 - lA1);
                lPD.mLockTime = 0.01f;
                lPD.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade((ushort)(109 - lA1),BladeType.TacticalKnife,lPD);
            }

            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.41f;
                lPD.mPos1.set(Game.mScreenX * 0.54f,Game.mScreenY * 1.05f);
                lPD.mPos0.set(Game.mScreenX * 0.54f,-Game.mScreenY * 0.5f);
                lPD.mRot0 = lPD.mRot1 = (float)Math.PI / 2f;
                lPD.mLayer = (RenderLayer)(6 - lA1);
                lPD.mLockTime = 0.01f;
                lPD.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade((ushort)(106 - lA1),BladeType.TacticalKnife,lPD);
            }
        }

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 0.9f;
            // Blade 102 shares button 11's x of 0.2 and moves from 1.3 to 1.6 screen heights.
            // Blade 101, below, uses button 10's x of 0.8, negative heights from −0.3 to −0.6, and
            // rotation π.
            lPD.mPos0.set(Game.mScreenX * 0.2f,Game.mScreenY * 1.3f);
            lPD.mPos1.set(Game.mScreenX * 0.2f,Game.mScreenY * 1.6f);
            lPD.mRot0 = lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer2;
            lPD.mLockTime = 2;
            lPD.mMoveBackTime = 2;

            BladeGame.mBladeGame.createBlade(102,BladeType.Base,lPD);
        }

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 0.9f;
            lPD.mPos0.set(Game.mScreenX * 0.8f,-Game.mScreenY * 0.3f);
            lPD.mPos1.set(Game.mScreenX * 0.8f,-Game.mScreenY * 0.6f);
            lPD.mRot0 = lPD.mRot1 = (float)Math.PI;
            lPD.mLayer = RenderLayer.Layer1;
            lPD.mLockTime = 2;
            lPD.mMoveBackTime = 2;

            BladeGame.mBladeGame.createBlade(101,BladeType.Base,lPD);
        }

        StreamCreator.CloseCreatorStream();
    }
}
