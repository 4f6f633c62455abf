/*
 * Builds the "Chaos Circles" stage inside one open/close pair of creator-stream calls. It loads a
 * three-row rule table, places one final button, then creates a saw (id 101) and three tactical
 * knives (ids 102 to 104). Each blade gets a fresh BladeDesc whose fields are set and then passed
 * to createBlade with an id. The knife ids are the same numbers that appear in the fourth column
 * of the rule table.
 */
using System;

public class Creator_ChaosCircles:StageCreator
{
    public override string getName()
    {
        return "Chaos Circles";
    }

    public override string getDispName()
    {
        return "Circles in Circles";
    }

    public override string getHint()
    {
        return "You're going to have to find a way to keep the pressure on.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Easy;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // Each row has six ints, so these 18 values give 18 / 6 = 3 rows, one for each of knives
        // 102, 103 and 104. Keep the length a multiple of six, because the integer division below
        // drops any leftover values.
        int[] bladeSet = { 1, 1, 0, 102, 33, 256101,
            1, 1, 0, 103, 33, 256101,
            1,1,0,104,33,256101
        };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        // Positions are fractions of Game.mScreenX and Game.mScreenY, so this button sits at 0.19
        // of the width and 0.82 of the height for any screen size.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.19f, Game.mScreenY * 0.82f));

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.1f;
            // The two positions are equal, so only the rotation differs between the two states,
            // from -PI/2 (about -1.571) to 0. An x of -0.2 widths puts the saw below zero.
            d.mPos0 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * 0.9f);
            d.mPos1 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * 0.9f);
            d.mRot0 = (float)-Math.PI/2;
            d.mRot1 = 0;
            d.mFlip = true;
            d.mLockTime = 10f;
            d.mMoveBackTime = 1f;
            d.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(101, BladeType.Saw, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.45f;
            // The knives form a triangle at (0.3, 0.3), (0.7, 0.3) and (0.5, 0.6), with starting
            // rotations of about -2.702, 1.571 and -0.440.
            d.mPos0 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.3f);
            d.mPos1 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.3f);
            d.mRot0 = (float)-Math.PI*0.86f;
            d.mRot1 = d.mRot0;
            d.mFlip = true;
            d.mLayer = RenderLayer.Layer2;
            d.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.45f;
            d.mPos0 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.3f);
            d.mPos1 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.3f);
            d.mRot0 = (float)Math.PI/2;
            d.mRot1 = d.mRot0;
            d.mFlip = true;
            d.mLayer = RenderLayer.Layer3;
            d.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.45f;
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.6f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.6f);
            // Unlike the two knives at y = 0.3, this one has no flip and turns with +0.03 instead
            // of -0.03.
            d.mRot0 = (float)-Math.PI*0.14f;
            d.mRot1 = d.mRot0;
            d.mLayer = RenderLayer.Layer4;
            d.mJustRot = 0.03f;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, d);
        }

        StreamCreator.CloseCreatorStream();
                
    }
}
