/*
 * Sets up "The Three Knifeers" stage. createStage opens the creator stream, loads an empty rule
 * table and places final buttons 10, 11 and 12. It then creates Base blade 101, BoneKnife 102 and
 * Base blade 103 and closes the stream. No counters or timers are built here. The getters supply
 * the names, hint and LevelDifficulty value.
 */
using System;
using UnityEngine;

public class Creator_TheThreeKnifeers : StageCreator
{
    public Creator_TheThreeKnifeers()
    {
    }

    public override string getName()
    {
        return "The Three Knifeers";
    }

    public override string getDispName()
    {
        return "Tryptich";
    }

    public override string getHint()
    {
        return "That bottom cleaver is probably the most important, that's when you're going to want to make your move.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // The table is empty, so Length is 0 and 0 / 6 passes a row count of 0.
        int[] ruleTableL = new int[]
        {
        };
        RouteManager.mRouteManager.loadRuleTableL(ruleTableL.Length / 6, ruleTableL);

        // Three buttons instead of one. With a 1000 by 800 size they sit at (320, 256), (120, 480)
        // and (680, 464).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.32f, Game.mScreenY * 0.32f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.6f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.68f, Game.mScreenY * 0.58f));

        var fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.8f;
            // mPos0 and mPos1 are equal for all three blades, so each keeps one position and
            // differs only between its two rotations.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.2f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.2f);
            // The unary minus applies to (float)Math.PI before the multiply and divide, which run
            // left to right. That gives -π·120/180, about -2.0944 radians. mRot1 is -π, about
            // -3.1416.
            fooBladeDesc.mRot0 = -(float)Math.PI * 120 / 180.0f;
            fooBladeDesc.mRot1 = -(float)Math.PI;
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            // All three blades use 1.0 here.
            fooBladeDesc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.74f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.8f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.8f);
            // -15° to -60°, about -0.2618 to -1.0472 radians.
            fooBladeDesc.mRot0 = -(float)Math.PI * 15 / 180.0f;
            fooBladeDesc.mRot1 = -(float)Math.PI * 60 / 180.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            fooBladeDesc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.8f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.5f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.5f);
            // 108° to 60°, about 1.8850 to 1.0472 radians. The unary plus leaves the value
            // unchanged.
            fooBladeDesc.mRot0 = +(float)Math.PI * 108 / 180.0f;
            fooBladeDesc.mRot1 = +(float)Math.PI * 60 / 180.0f;
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            fooBladeDesc.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, fooBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
