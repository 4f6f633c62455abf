/*
 * Sets up the "Speed One Button" stage. createStage opens the creator stream, loads a rule table
 * and places final button 10 at the centre fractions (0.5, 0.5). It creates four Base blades
 * 101–104 around that button and two saws 105 and 106 with mAuto set, then closes the stream. The
 * getters supply the names, hint and LevelDifficulty value.
 */
using System;
using UnityEngine;

public class Creator_SpeedOneButton : StageCreator
{
    public Creator_SpeedOneButton()
    {
    }

    public override string getName()
    {
        return "Speed One Button";
    }

    public override string getDispName()
    {
        return "GO! GO! GO!";
    }

    public override string getHint()
    {
        return "Remember, the handle might not always be the safest place to touch a knife.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rows of six values. All six rows contain 105 or 106, the numbers given to the two saws,
        // and none contain 101–104.
        int[] ruleTableL = new int[]
        {
            1,
            1,
            0,
            105,
            19,
            0,
            1,
            1,
            0,
            106,
            19,
            0,
            105,
            4,
            0,
            105,
            31,
            0,
            105,
            13,
            0,
            105,
            19,
            0,
            106,
            4,
            0,
            106,
            31,
            0,
            106,
            13,
            0,
            106,
            19,
            0
        };
        // 36 values give a count of 6 rows.
        RouteManager.mRouteManager.loadRuleTableL(ruleTableL.Length / 6, ruleTableL);


        // (0.5, 0.5) of the screen size, which is (500, 400) for a 1000 by 800 size.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        var fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            // Blades 101–104 share scale 0.7 and mMoveBackTime 5.5. They sit at x 0.42 or 0.58 and
            // y 0.2 or 0.8, which is (420 or 580, 160 or 640) for a 1000 by 800 size.
            fooBladeDesc.mScale = 0.7f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * 0.8f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * 0.8f);
            fooBladeDesc.mRot0 = 0;
            // From 0 to π/2, about 1.5708 radians. Each Base blade here spans a quarter turn: 102
            // goes from 0 to -π/2, 103 from π to π/2 and 104 from π to 3π/2.
            fooBladeDesc.mRot1 = (float)(90 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.7f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.58f, Game.mScreenY * 0.8f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.58f, Game.mScreenY * 0.8f);
            fooBladeDesc.mRot0 = 0;
            fooBladeDesc.mRot1 = (float)(-90 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            // mFlip is set on blades 102 and 103 only, so 101 and 104 keep BladeDesc's default for
            // it.
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.7f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * 0.2f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.42f, Game.mScreenY * 0.2f);
            fooBladeDesc.mRot0 = (float)(180 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(90 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.7f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.58f, Game.mScreenY * 0.2f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.58f, Game.mScreenY * 0.2f);
            fooBladeDesc.mRot0 = (float)(180 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(270 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer5;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.8f;
            // Saw 105 sits at y -0.15 (-120 for a height of 800) and moves x from 1.05 to -0.2.
            // That span is 1.25 of mScreenX, or 1250 for a width of 1000, with rotation held at π.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * -0.15f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * -0.15f);
            fooBladeDesc.mRot0 = (float)Math.PI;
            fooBladeDesc.mRot1 = (float)Math.PI;
            fooBladeDesc.mLayer = RenderLayer.Layer6;
            fooBladeDesc.mMoveBackTime = 3;
            // The two saws are the only blades in this stage with mAuto set.
            fooBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Saw, fooBladeDesc);
        }
        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.8f;
            // Saw 106 mirrors 105 at y 1.15 (920 for a height of 800). It moves x the opposite
            // way, from -0.05 to 1.2, over the same 1.25 span with rotation held at 0. Its 5.0
            // mMoveBackTime is longer than the 3 used by saw 105.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 1.15f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 1.15f);
            fooBladeDesc.mRot0 = 0;
            fooBladeDesc.mRot1 = 0;
            fooBladeDesc.mLayer = RenderLayer.Layer7;
            fooBladeDesc.mMoveBackTime = 5.0f;
            fooBladeDesc.mAuto = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Saw, fooBladeDesc);
        }

        // Closes the stream opened at the top of createStage, after both saws exist.
        StreamCreator.CloseCreatorStream();
    }
}
