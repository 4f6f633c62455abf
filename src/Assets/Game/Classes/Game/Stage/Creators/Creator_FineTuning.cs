/*
 * Builds the "Fine Tuning" stage. It loads three rule rows, places eight final buttons on a ring,
 * and stacks six saws at the screen centre, spaced every 60° and turning by mJustRot. It also adds
 * one base blade off the left edge. The table rows name 107, 108 and 109, which are the ids of the
 * second saw in each loop pass.
 */
using UnityEngine;
using System;

public class Creator_FineTuning : StageCreator
{
	public Creator_FineTuning()
    {

    }

    public override string getName()
    {
        return "Fine Tuning";
    }

    public override string getHint()
    {
        return "Be Smart.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        int[] table = new int[]
        {
            1, 1, 0, 107, 48, 105672,

            1, 1, 0, 108, 48, 105672,

            1, 1, 0, 109, 48, 105672
        };

        // Here 18 ints / 6 gives 3 rows.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        float br = 500.0f;

        // Buttons 10–17 sit on a circle of radius br = 500 around the screen centre at angle
        // i·π/4. For example, i = 2 gives angle π/2 and the point (centre x, centre y + 500).
        for (int i = 0; i < 8; ++i)
        {
            float a = (i*2)*(float)Math.PI / 8;
            FinalButton fb = new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + br * Mathf.Cos(a), Game.mScreenY * 0.5f + br * Mathf.Sin(a)));
        }

        BladeDesc bd;

        // Each pass adds two saws with the same start and end point, so they only rotate. The
        // first is at i·120° and the second is 60° past it, giving 0°, 60°, …, 300° over the three
        // passes, with ids 104–106 and 107–109.
        for (int i = 0; i < 3; ++i)
        {
            bd = new BladeDesc();
            if (bd != null)
            {
                bd.mScale = 0.53f;
                bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bd.mRot1 = bd.mRot0 = i * 2.0f * (float)Math.PI / 3.0f;
                // The layers run Layer4+i for the first saw and Layer7+i for the second, so the
                // six saws use six different layers.
                bd.mLayer = RenderLayer.Layer4 + i;
                bd.mJustRot = 0.02f;
                bd.mFlip = true;
                BladeGame.mBladeGame.createBlade(104 + i, BladeType.Saw, bd);
            }

            bd = new BladeDesc();
            if (bd != null)
            {
                bd.mScale = 0.53f;
                bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bd.mRot1 = bd.mRot0 = (float)Math.PI/3.0f + i * 2.0f * (float)Math.PI / 3.0f;
                bd.mLayer = RenderLayer.Layer7 + i;
                bd.mJustRot = 0.02f;
                bd.mFlip = true;
                BladeGame.mBladeGame.createBlade(107 + i, BladeType.Saw, bd);
            }

        }

        // With bl = 400 and a1 = -2.0, cos ≈ -0.416 and sin ≈ -0.909. The end point is about
        // (-166, -364) from pos0 and the rotation is π/2 + 2 ≈ 3.571.
        float bl = 400.0f;
        float a1 = -2.0f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.6f;
            bd.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.4f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer3; 
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
        }

        StreamCreator.CloseCreatorStream();
    }
}
