/*
 * Builds a stage with two final buttons in opposite corners, a cleaver at a height past mScreenY,
 * and two tactical knives on the centre line that turn in opposite directions. Stage timer 50 and
 * counter 20 are tied to these objects through the rule table. The table links the timer to
 * cleaver 108 and to itself, links knives 102 and 103 to counter 20, and links the counter to
 * button 11. Creation runs between opening and closing the creator stream.
 */
using System;

using UnityEngine;

public class Creator_TrafficJam : StageCreator
{
    public Creator_TrafficJam()
    {
    }

    public override string getName()
    {
        return "Traffic Jam";
    }

    public override string getDispName()
    {
        return "Finger Jam";
    }

    public override string getHint()
    {
        return "You're going to want to cross those blades in the middle.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        // The three-int pieces pair up, so the table totals 54 ints, which gives 9 rows.
        int[] lPer0 = 
        {
            1,1,0,50,3,4,		//1 second counter 4x
        
            1,1,0,11,3,0,		//Button pressed, T4s
            50,4,0,108,19,0,	//Time out, show Bottom Left Knife
            108,13,0,
            50,3,4,	//Counter repeat
        
            102,17,0,20,5,0,	//(Re)set Counter to 0
            102,4,0,20,6,0,
            103,17,0,20,5,0,	//(Re)set Counter to 0
            103,4,0,20,6,0,
        
            20,14,2,11,3,1		//Switch to Open if 2s is over (stops button press to toggle)
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new StageCounter(20,ExecuteLayer.Layer0,RenderLayer.Layer0);

        // Button 10 sits at (0.2, 0.2) and button 11 at (0.87, 0.9) of the screen, on opposite
        // corners of a diagonal.
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.2f,Game.mScreenY * 0.2f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.87f,Game.mScreenY * 0.9f));

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1;
            // The cleaver sits at 1.17 screen heights and does not travel. It only turns 0.1 rad,
            // from 0 to −0.1.
            lPD.mPos0.set(Game.mScreenX * 0.3f,Game.mScreenY * 1.17f);
            lPD.mPos1.set(Game.mScreenX * 0.3f,Game.mScreenY * 1.17f);
            lPD.mRot0 = 0;
            lPD.mRot1 = -0.1f;
            lPD.mLayer = RenderLayer.Layer8;
            lPD.mLockTime = 0.4f;
            lPD.mMoveBackTime = 0.6f;
            lPD.mAuto = true;
            BladeGame.mBladeGame.createBlade(108,BladeType.Cleaver,lPD);
        }
        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 0.8f;
            // Knife 102, at height 0.3, turns from 0 to −2.95. Knife 103, at height 0.7, starts at
            // π and turns to π + 2.95, the opposite direction, so the two turns mirror each other.
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.3f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.3f);
            lPD.mRot0 = 0;
            lPD.mRot1 = -2.95f;
            lPD.mLayer = RenderLayer.Layer2;
            lPD.mLockTime = 1;
            lPD.mMoveBackTime = 1;
            BladeGame.mBladeGame.createBlade(102,BladeType.TacticalKnife,lPD);
        }

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 0.8f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.7f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.7f);
            lPD.mRot0 = (float)Math.PI;
            lPD.mRot1 = lPD.mRot0 + 2.95f;
            lPD.mLayer = RenderLayer.Layer3;
            lPD.mLockTime = 1;
            lPD.mMoveBackTime = 1;
            BladeGame.mBladeGame.createBlade(103,BladeType.TacticalKnife,lPD);
        }

        StreamCreator.CloseCreatorStream();
    }
}
