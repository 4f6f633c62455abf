/*
 * Sets up the "Drill Operator 3" stage. createStage opens the creator stream, loads a rule table,
 * builds counters 20–23, timers 50–52 and final button 10, then creates a large bone knife 101,
 * drills 102–104 and bone knife 105 before closing the stream. Drills 102 and 103 mirror each
 * other about x = 0.5 of mScreenX. Drill 104 sits at (0.5, 0). The getters supply the names, hint
 * and LevelDifficulty value.
 */
using System;
using UnityEngine;

public class Creator_DrillOperator3 : StageCreator
{
    public Creator_DrillOperator3()
    {
    }

    public override string getName()
    {
        return "Drill Operator 3";
    }

    public override string getDispName()
    {
        return "Pneumatic";
    }

    public override string getHint()
    {
        return "That blade's not going anywhere until you start those drills spinning.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rows of six values. They contain 101–105, 20–23 and 50–52, the same numbers given to the
        // blades, counters and timers below.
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
            27,
            0,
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
            1,
            1,
            0,
            101,
            25,
            10000,
            20,
            14,
            3,
            101,
            25,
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
            51,
            4,
            1,
            103,
            27,
            1,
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
        // 144 values give a count of 24 rows. Keep each row complete, since Length / 6 truncates.
        RouteManager.mRouteManager.loadRuleTableL(ruleTableL.Length / 6, ruleTableL);

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Same fractions as the Drill Operator 2 button, giving (120, 720) for a 1000 by 800 size.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.9f));

        var fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            // Scale 1.8 makes blade 101 the largest blade in this stage, and it is the only one
            // given mLockTime.
            fooBladeDesc.mScale = 1.8f;
            // Both positions use y = -1.15 of mScreenY. With a 1000 by 800 size, the blade goes
            // from (1050, -920) to (100, -920), on the negative side of y = 0.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * -1.15f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * -1.15f);
            // Both rotations are π, about 3.1416 radians, so only the position changes between the
            // two ends.
            fooBladeDesc.mRot0 = (float)Math.PI;
            fooBladeDesc.mRot1 = (float)Math.PI;
            fooBladeDesc.mMoveBackTime = 5;
            fooBladeDesc.mLockTime = 999;
            fooBladeDesc.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            // Blades 102 and 103 mirror each other. They sit at x 0.4 and 0.6 with the same y of
            // 1.1 (880 for a height of 800) and swap rotations of ±18°.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 1.1f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 1.1f);
            // 18 / 180.0f * π is about 0.3142 radians.
            fooBladeDesc.mRot0 = (float)(18 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(-18 / 180.0f * Math.PI);
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer5;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 1.1f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 1.1f);
            fooBladeDesc.mRot0 = (float)(-18 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(18 / 180.0f * Math.PI);
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.0f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.0f);
            // 160° is about 2.7925 radians, and 8 / 7.0f * π on the next line is about 3.5904
            // (roughly 205.7°). The two rotations are therefore about 45.7° apart.
            fooBladeDesc.mRot0 = (float)(160 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(8 / 7.0f * Math.PI);
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(104, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            // Blade 105 repeats every field set for blade 105 in Drill Operator 2: a BoneKnife
            // moving in x from -0.6 to -1.6 of mScreenX at y 0.9, drawn on Layer2.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.9f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -1.6f, Game.mScreenY * 0.9f);
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mMoveBackTime = 8.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, fooBladeDesc);
        }

        // Closes the stream after all five blades are created.
        StreamCreator.CloseCreatorStream();
    }
}
