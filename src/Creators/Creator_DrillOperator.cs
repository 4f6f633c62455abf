/*
 * Sets up the "Drill Operator" stage. createStage opens the creator stream, loads a rule table,
 * builds counters 20–22, timers 50–51, final button 10 and three drill blades 101–103, then closes
 * the stream. The getters return the stage's two names, its hint and a LevelDifficulty value. The
 * table is loaded before any object is built, and every object is created before
 * CloseCreatorStream.
 */
using System;
using UnityEngine;

public class Creator_DrillOperator : StageCreator
{
    public Creator_DrillOperator()
    {
    }

    public override string getName()
    {
        return "Drill Operator";
    }

    public override string getDispName()
    {
        return "Swing and Miss";
    }

    public override string getHint()
    {
        return "Just because that drill's not moving doesn't mean it won't cut you.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Read as consecutive rows of six values. The rows contain 101–103, the same numbers
        // passed to createBlade below, and 20–22 and 50–51, the numbers given to the counters and
        // timers. The button's 10 does not appear.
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
            20,
            14,
            2,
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
            0
        };
        // The row count is Length / 6, so 90 values give 15 rows. Integer division leaves a
        // trailing partial row out of the count, so rows must stay whole when the table is edited.
        RouteManager.mRouteManager.loadRuleTableL(ruleTableL.Length / 6, ruleTableL);

        // None of the constructed objects is stored, so createStage keeps no reference to them
        // after this line.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Positions are fractions of Game.mScreenX and Game.mScreenY. With a 1000 by 800 size,
        // this button lands at (120, 656).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.82f));

        // Each blade gets a new BladeDesc, so one block's settings never carry into the next.
        // Fields a block leaves unset keep BladeDesc's own defaults, which is why only blade 101
        // gets the 999 mLockTime.
        var fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            // A factor of -0.1 puts x below zero, at -100 for an mScreenX of 1000. mPos0 and mPos1
            // are the same point.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.9f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 0.9f);
            // This is -π/2, about -1.5708 radians. mRot1 on the next line works out to 0 because
            // its numerator is 0.
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            fooBladeDesc.mRot1 = (float)(0 / 180.0f * Math.PI);
            fooBladeDesc.mMoveBackTime = 5;
            fooBladeDesc.mLockTime = 999;
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(101, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.65f, Game.mScreenY * 0.9f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.65f, Game.mScreenY * 0.9f);
            fooBladeDesc.mRot0 = -(float)Math.PI/2.0f;
            // The f suffix keeps -30 / 180.0f in floating point, giving -π/6, about -0.5236
            // radians. Written as -30 / 180, the integer division would give 0.
            fooBladeDesc.mRot1 = (float)(-30 / 180.0f * Math.PI);
            fooBladeDesc.mMoveBackTime = 5;
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 1.3f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.5f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.5f);
            fooBladeDesc.mRot0 = (float)(15 / 180.0f * Math.PI);
            // 12 / 13.0f * π is about 2.9000 radians, roughly 166°.
            fooBladeDesc.mRot1 = (float)(12 / 13.0f * Math.PI);
            // Blade 103 is the only blade in this stage with mFlip set.
            fooBladeDesc.mFlip = true;
            fooBladeDesc.mMoveBackTime = 5;
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, fooBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
