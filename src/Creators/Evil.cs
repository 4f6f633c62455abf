/*
 * Sets up the "Evil" stage. createStage opens the creator stream, loads a four-row rule table,
 * places final button 10, creates four Base blades 101–104 and two bone knives 107 and 108, then
 * closes the stream. The Base blades sit at x 0.08 or 0.92 and y 0.3 or 0.9 of the screen size,
 * each with rotations a quarter turn apart. The knives slide outward by 0.6 of mScreenX. The
 * getters supply the names, hint and LevelDifficulty value.
 */
using System;
using UnityEngine;

public class Creator_Evil : StageCreator
{
    public Creator_Evil()
    {
    }

    public override string getName()
    {
        return "Evil";
    }

    public override string getDispName()
    {
        return "Taking Turns";
    }

    public override string getHint()
    {
        return "This one's going to take both hands working together.  Don't be afraid to change your finger placement.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rows of six values. They pair 103 with 101, 102 with 104, 108 with 101 and 107 with 104,
        // the same numbers used for the blades created below.
        int[] ruleTableL =
        {
           1,
           1,
           0,
           103,
           23,
           101,
           1,
           1,
           0,
           102,
           23,
           104,
           1,
           1,
           0,
           108,
           23,
           101,
           1,
           1,
           0,
           107,
           23,
           104
         };
        // 24 values give a count of 4 rows.
        RouteManager.mRouteManager.loadRuleTableL(ruleTableL.Length / 6, ruleTableL);


        // (0.5, 0.12) of the screen size, which is (500, 96) for a 1000 by 800 size.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.12f));

        var fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            // The four Base blades share scale 0.72, mMoveBackTime 5.5 and mFlip, and differ only
            // in position, layer and rotations.
            fooBladeDesc.mScale = 0.72f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.9f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.9f);
            // From 0 to 90°, or 0 to about 1.5708 radians.
            fooBladeDesc.mRot0 = 0;
            fooBladeDesc.mRot1 = (float)(90 / 180.0f * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            fooBladeDesc.mMoveBackTime = 5.5f;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.72f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.9f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.9f);
            // From -π/2 to 0, again a 90° span.
            fooBladeDesc.mRot0 = -(float)Math.PI / 2;
            fooBladeDesc.mRot1 = 0;
            fooBladeDesc.mLayer = RenderLayer.Layer5;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.72f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.3f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.3f);
            // From π/2 to π, about 1.5708 to 3.1416 radians.
            fooBladeDesc.mRot0 = (float)(90 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(180 / 180.0f * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.72f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.3f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.3f);
            fooBladeDesc.mRot0 = (float)(180 / 180.0f * Math.PI);
            // 270 / 180.0 is double division giving 1.5, so mRot1 is about 4.7124 radians before
            // the cast to float. The span from π is 90°, like the other three.
            fooBladeDesc.mRot1 = (float)(270 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.7f;
            // Knife 107 moves x from 0.08 to -0.52 of mScreenX (80 to -520 for a width of 1000) at
            // a fixed -π/2.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.08f, Game.mScreenY * 0.12f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.52f, Game.mScreenY * 0.12f);
            fooBladeDesc.mRot0 = -(float)Math.PI / 2;
            fooBladeDesc.mRot1 = -(float)Math.PI / 2;
            fooBladeDesc.mLayer = RenderLayer.Layer7;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.7f;
            // Knife 108 mirrors 107, moving x from 0.92 to 1.52 at a fixed π/2.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.12f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 1.52f, Game.mScreenY * 0.12f);
            fooBladeDesc.mRot0 = (float)(90 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(90 / 180.0f * Math.PI);
            // Layer8 is the highest layer used in this stage, with Layer7 on the other knife.
            fooBladeDesc.mLayer = RenderLayer.Layer8;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.BoneKnife, fooBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
