/*
 * Builds a stage with two drills that spin in opposite directions on the screen centre, above a
 * vertical column of four final buttons. A third drill is placed at heights past mScreenY. Stage
 * timer 50 and a rule table tie these together by id: the rows name drills 107 and 108, drill 102
 * and timer 50. Everything is created between opening and closing the creator stream.
 */
using UnityEngine;

public class Creator_DrillKit : StageCreator
{
    public Creator_DrillKit()
    {
    }

    public override string getName()
    {
        return "Drill Kit";
    }

    public override string getDispName()
    {
        return "Centerpoint";
    }

    public override string getHint()
    {
        return "Pay close attention to where the drill bits cross.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        // Rows are read six ints at a time. Each lone three-int piece fills out a row together
        // with its neighbour, for 66 ints and 11 rows.
        int[] lPer0 = 
        {
            1,1,0,107,25,350,
            1,1,0,107,26,1024,
            1,1,0,108,25,350,
            1,1,0,108,26,1024,
        
            1,1,0,108,23,107,		//Succeed blade
            1,1,0,107,32,89963,	//Arc Death
            1,1,0,108,32,89964,
            1,1,0,102,27,0,		//Pass, hide path
            1,1,0,107,19,0,		//Init, show Left Blade
            107,13,0,

            50,25,30,50,4,0,		//Every spin, flash in blade
            107,19,0
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);

        // The buttons line up at x = 0.5 and y = 0.2, 0.4, 0.6 and 0.8 of the screen, so two sit
        // on each side of the centre, where the drills turn.
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.2f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.4f));
        new FinalButton(12,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.6f));
        new FinalButton(13,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.8f));

        // Drills 107 and 108 share position, scale and timing but swap mRot0 and mRot1 (0 and
        // 3.1), so they turn in opposite directions. They sit on layers 7 and 8.
        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.1f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mRot0 = 0;
            lPD.mRot1 = 3.1f;
            lPD.mLayer = RenderLayer.Layer7;
            lPD.mLockTime = 3;
            lPD.mMoveBackTime = 3;
            // mAuto is set on both centre drills but not on drill 102.
            lPD.mAuto = true;

            BladeGame.mBladeGame.createBlade(107,BladeType.Drill,lPD);
        }
        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.1f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mRot0 = 3.1f;
            lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer8;
            lPD.mLockTime = 3;
            lPD.mMoveBackTime = 3;
            lPD.mAuto = true;

            BladeGame.mBladeGame.createBlade(108,BladeType.Drill,lPD);
        }

        // Drill 102 does not turn. It moves straight along y from 1.45 to 2.3 screen heights, is
        // larger (scale 1.5), and has a shorter move-back time (1.5 against 3).
        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.5f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 1.45f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 2.3f);
            lPD.mRot0 = lPD.mRot1 = 0f;
            lPD.mLayer = RenderLayer.Layer2;
            lPD.mLockTime = 3;
            lPD.mMoveBackTime = 1.5f;

            BladeGame.mBladeGame.createBlade(102,BladeType.Drill,lPD);
        }

        StreamCreator.CloseCreatorStream();
    }
}
