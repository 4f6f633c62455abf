/*
 * Builds the Hard-rated "Chaos Circles Advanced" stage in the same order: open the creator stream,
 * load an eight-row rule table, place one final button, create five blades and close the stream.
 * Three tactical knives (102 to 104) line up along x = 0.5, and a saw (101) sits at a negative x.
 * An automatic drill (105) shares the final button's x of 0.88.
 */
using System;

public class Creator_ChaosCirclesAdvanced : StageCreator
{
    public override string getName()
    {
        return "Chaos Circles Advanced";
    }

    public override string getDispName()
    {
        return "Interlocking Rings";
    }

    public override string getHint()
    {
        return "It's tempting to slide that saw blade out of the way, but save that for the coup de gras.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // 48 values / 6 = 8 rows. The first three rows reference knives 102 to 104 in the fourth
        // column, and the last five all reference drill 105, with 1 or 101 in the first column.
        int[] bladeSet = { 1, 1, 0, 102, 33, 256101,
            1, 1, 0, 103, 33, 256101,
            1,1,0,104,33,256101,
            1,1,0,105,27,0,
            101,21,0,105,27,1,
            101,13,0,105,27,0,
            101,21,0,105,19,0,
            101,13,0,105,31,0
        };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.88f, Game.mScreenY * 0.8f));

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.1f;
            // Unlike Chaos Circles, this saw keeps its rotation at -PI/2 in both states and
            // changes only y, from 1.0 to 0.1 heights, at x = -0.3. Its lock time is 0.
            d.mPos0 = new VectF(Game.mScreenX * -0.3f, Game.mScreenY * 1f);
            d.mPos1 = new VectF(Game.mScreenX * -0.3f, Game.mScreenY * 0.1f);
            d.mRot0 = (float)-Math.PI*0.5f;
            d.mRot1 = d.mRot0;
            d.mLockTime = 0f;
            d.mMoveBackTime = 1f;
            d.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(101, BladeType.Saw, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.45f;
            // The knives sit at y = 0.2, 0.5 and 0.8, with starting rotations 0, PI/2 and PI. Only
            // the last one is unflipped and turns with +0.03.
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY *0.2f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY *0.2f);
            d.mRot0 = 0;
            d.mRot1 = d.mRot0;
            d.mFlip = true;
            d.mLayer = RenderLayer.Layer3;
            d.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.45f;
            d.mPos0 = new VectF(Game.mScreenX * 0.5f,Game.mScreenY *0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY *0.5f);
            d.mRot0 = (float)Math.PI/2;
            d.mRot1 = d.mRot0;
            d.mFlip = true;
            d.mLayer = RenderLayer.Layer4;
            d.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.45f;
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY*0.8f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY*0.8f);
            d.mRot0 = (float)Math.PI;
            d.mRot1 = d.mRot0;
            d.mLayer = RenderLayer.Layer5;
            d.mJustRot = 0.03f;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.1f;
            // The second position is one full screen height past the first (1.05 to 2.05). The
            // drill has mAuto set, a move-back time of 26 and a lock time of 3.
            d.mPos0 = new VectF(Game.mScreenX * 0.88f, Game.mScreenY * 1.05f);
            d.mPos1 = new VectF(Game.mScreenX * 0.88f, Game.mScreenY * 2.05f);
            d.mRot0 = 0;
            d.mRot1 = 0;
            d.mLayer = RenderLayer.Layer2;
            d.mMoveBackTime = 26f;
            d.mLockTime = 3f;
            d.mAuto = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, d);
        }


        StreamCreator.CloseCreatorStream();
                
    }
}
