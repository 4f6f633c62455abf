/*
 * Sets up the "LessEvil" stage. createStage opens the creator stream, loads a four-row rule table
 * and places final button 10. It then creates drills 101 and 102, saws 103 and 104 and bone knives
 * 107 and 108, and closes the stream. Each drill or saw pair shares position, scale, rotations,
 * mMoveBackTime and mFlip, and the two blades in a pair differ only in layer. The knives use the
 * same settings as in the Evil stage. The getters supply the names, hint and LevelDifficulty
 * value.
 */
using System;
using UnityEngine;

public class Creator_LessEvil : StageCreator
{
    public Creator_LessEvil()
    {
    }

    public override string getName()
    {
        return "LessEvil";
    }

    public override string getDispName()
    {
        return "Almost Fair";
    }

    public override string getHint()
    {
        return "Those big blades look quite important, but they're all for show.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rows of six values. They pair 101 with 103, 102 with 104, 108 with 103 and 107 with 104,
        // the same numbers used for the blades created below.
        int[] ruleTableL =
        {
           1,
           1,
           0,
           101,
           23,
           103,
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
           103,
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
            fooBladeDesc.mScale = 0.74f;
            // x = -0.02 of mScreenX is -20 for a width of 1000, just below zero.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.02f, Game.mScreenY * 0.82f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.02f, Game.mScreenY * 0.82f);
            fooBladeDesc.mRot0 = -(float)Math.PI / 2;
            // 0 / 180.0 is 0 whatever the operand types, so mRot1 is 0 and the rotation runs from
            // -π/2 to 0.
            fooBladeDesc.mRot1 = (float)(0 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer4;
            // 2 here is shorter than the 5.5 used by the two knives in this stage.
            fooBladeDesc.mMoveBackTime = 2;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(101, BladeType.Drill, fooBladeDesc);
        }

        // Blade 102 repeats every field set for blade 101 except mLayer (Layer3 against Layer4).
        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.74f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * -0.02f, Game.mScreenY * 0.82f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * -0.02f, Game.mScreenY * 0.82f);
            fooBladeDesc.mRot0 = -(float)Math.PI / 2;
            fooBladeDesc.mRot1 = (float)(0 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer3;
            fooBladeDesc.mMoveBackTime = 2;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.6f;
            // At scale 0.6 the saws sit at (140, 240) for a 1000 by 800 size. They rotate from π
            // to 3π/2, about 3.1416 to 4.7124 radians.
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.14f, Game.mScreenY * 0.3f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.14f, Game.mScreenY * 0.3f);
            fooBladeDesc.mRot0 = (float)(180 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(270 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer2;
            fooBladeDesc.mMoveBackTime = 2;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Saw, fooBladeDesc);
        }

        // Blade 104 repeats every field set for blade 103 except mLayer, which is Layer1.
        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.6f;
            fooBladeDesc.mPos0 = new VectF(Game.mScreenX * 0.14f, Game.mScreenY * 0.3f);
            fooBladeDesc.mPos1 = new VectF(Game.mScreenX * 0.14f, Game.mScreenY * 0.3f);
            fooBladeDesc.mRot0 = (float)(180 / 180.0f * Math.PI);
            fooBladeDesc.mRot1 = (float)(270 / 180.0 * Math.PI);
            fooBladeDesc.mLayer = RenderLayer.Layer1;
            fooBladeDesc.mMoveBackTime = 2;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Saw, fooBladeDesc);
        }

        fooBladeDesc = new BladeDesc();
        if (fooBladeDesc != null)
        {
            fooBladeDesc.mScale = 0.7f;
            // Knife 107 moves x from 0.08 to -0.52 of mScreenX at a fixed -π/2, the same as knife
            // 107 in the Evil stage.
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
            fooBladeDesc.mLayer = RenderLayer.Layer8;
            fooBladeDesc.mMoveBackTime = (float)5.5;
            fooBladeDesc.mFlip = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.BoneKnife, fooBladeDesc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
