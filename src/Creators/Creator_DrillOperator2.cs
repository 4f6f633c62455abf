/*
 * Sets up the "Drill Operator 2" stage. createStage opens the creator stream, loads a rule table,
 * builds counters 20–23, timers 50–52 and final button 10, creates blades 101–105, then closes the
 * stream. Blade 101 is a smaller drill with the only mLockTime. Drills 102–104 share one x
 * position and differ in starting height and layer. Blade 105 is a bone knife placed left of x =
 * 0. The getters supply the names, hint and LevelDifficulty value.
 */
using System;
using UnityEngine;

public class Creator_DrillOperator2 : StageCreator
{
    public Creator_DrillOperator2()
    {
    }

    public override string getName()
    {
        return "Drill Operator 2";
    }

    public override string getDispName()
    {
        return "The Right Tool";
    }

    public override string getHint()
    {
        return "Once you get them spinning you're going to have to be very nimble to move the blade into position.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rows of six values. They contain 101–105, the numbers passed to createBlade below, along
        // with 20–23 and 50–52, the numbers given to the counters and timers.
        int[] ruleTableL = new int[]
        {
            1,
            1,
            0,
            102,
            27,
            0,
            1,
            1,
            0,
            103,
            25,
            -100000,
            1,
            1,
            0,
            103,
            27,
            0,
            1,
            1,
            0,
            104,
            25,
            -100000,
            1,
            1,
            0,
            104,
            27,
            0,
            1,
            1,
            0,
            105,
            23,
            101,
            20,
            14,
            3,
            101,
            27,
            0,
            21,
            14,
            1,
            20,
            5,
            0,
            22,
            14,
            1,
            20,
            5,
            0,
            23,
            14,
            1,
            20,
            5,
            0,
            50,
            4,
            1,
            102,
            27,
            1,
            50,
            4,
            1,
            103,
            25,
            0,
            51,
            4,
            1,
            103,
            27,
            1,
            51,
            4,
            1,
            104,
            25,
            0,
            52,
            4,
            1,
            104,
            27,
            1,
            102,
            21,
            0,
            102,
            19,
            0,
            102,
            21,
            0,
            50,
            3,
            1,
            102,
            13,
            0,
            102,
            19,
            0,
            102,
            21,
            0,
            21,
            5,
            0,
            103,
            21,
            0,
            103,
            19,
            0,
            103,
            21,
            0,
            51,
            3,
            1,
            103,
            13,
            0,
            103,
            19,
            0,
            103,
            21,
            0,
            22,
            5,
            0,
            104,
            21,
            0,
            104,
            19,
            0,
            104,
            21,
            0,
            52,
            3,
            1,
            104,
            13,
            0,
            104,
            19,
            0,
            104,
            21,
            0,
            23,
            5,
            0
        };
        // 162 values divided by 6 pass a count of 27 rows. A partial row left after editing would
        // be dropped from the count by the integer division.
        RouteManager.mRouteManager.loadRuleTableL(ruleTableL.Length / 6, ruleTableL);

        // These objects are constructed for their effect only, and no references are kept here.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // (0.12, 0.9) of the screen size, which is (120, 720) for a 1000 by 800 size.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.9f));

        // Scale 0.8 is smaller than the 1.3 used for every other blade in this stage. The fresh
        // BladeDesc per block keeps this blade's mLockTime of 999 from reaching the others.
        var fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.8f;
            // An x factor of 1.1 gives 1100 when mScreenX is 1000, beyond that width.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.5f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.5f);
            // 15 / 180.0f * π is about 0.2618 radians, and 12 / 13.0f * π on the next line is
            // about 2.9000.
            fooBladeDesc.mRot0 = (float)(15 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(12 / 13.0f * Math.PI);
            fooBladeDesc.mMoveBackTime = 5;
            fooBladeDesc.mLockTime = 999;
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(101, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            // The two positions differ only in y, going from 0.05 to 0.8 of mScreenY. For a height
            // of 800 that is 40 to 640, at x = -600 for a width of 1000.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.05f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.8f);
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            // Blades 102–105 use 8.0 here, against 5 for blade 101.
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer6;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, fooBladeDesc);
        }

        // Blade 103 matches blade 104 in every field set here except mLayer (Layer5 against
        // Layer4). Blade 102 differs from both in its layer and in starting at y 0.05 rather than
        // 0.
        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.0f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.8f);
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer5;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.0f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.8f);
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            BladeGame.mBladeGame.createBlade(104, BladeType.Drill, fooBladeDesc);
        }

        // A BoneKnife whose positions differ only in x, from -0.6 to -1.6 of mScreenX. For a width
        // of 1000 that is -600 to -1600, both left of x = 0.
        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.9f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -1.6f, Game.mScreenY * 0.9f);
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, fooBladeDesc);
        }

        // Closes the stream opened at the top of createStage, after the last blade exists.
        StreamCreator.CloseCreatorStream();
    }
}
