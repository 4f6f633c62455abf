/*
 * Builds the "Perfect Pull" stage. It loads four rule rows, one for each of ids 104–107, which are
 * the four tactical knives spun at the screen centre. It adds three final buttons at top, left and
 * right, a base blade below the screen, and two angled base blades from the upper corners.
 */
using UnityEngine;
using System;

public class Creator_PerfectPull : StageCreator
{
	public Creator_PerfectPull()
    {

    }

    public override string getName()
    {
        return "Perfect Pull";
    }

    public override string getHint()
    {
        return "Be Fast.";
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
            1, 1, 0,  104, 48, 105973,

            1, 1, 0,  105, 48, 105973,

            1, 1, 0,  106, 48, 105973,

            1, 1, 0,  107, 48, 105973
        };

        // Here 24 ints / 6 gives 4 rows.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        // Button 10 is at the top centre (25% height). Buttons 11 and 12 sit symmetrically at 13%
        // and 87% of the width, halfway down.
        FinalButton fb = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.25f));

        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.13f, Game.mScreenY * 0.5f));

        FinalButton fb2 = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.87f, Game.mScreenY * 0.5f));

        BladeDesc bd;

        // The four knives share one centre point and only rotate, at i·π/2 (0°, 90°, 180°, 270°),
        // with mJustRot 0.025 and layers Layer4+i.
        for (int i = 0; i < 4; ++i)
        {
            bd = new BladeDesc();
            if (bd != null)
            {
                bd.mScale = 0.57f;
                bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bd.mRot1 = bd.mRot0 = i * 2.0f * (float)Math.PI / 4.0f;
                bd.mLayer = RenderLayer.Layer4 + i;
                bd.mJustRot = 0.025f;
                BladeGame.mBladeGame.createBlade(104 + i, BladeType.TacticalKnife, bd);
            }
        }

        // This base starts below the screen (170% height) and moves up to 145%, so it stays out of
        // view at both ends.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.0f;
            bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.7f);
            bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.45f);
            bd.mRot1 = bd.mRot0 = 0.0f;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
        }

        // With bl = 1000 and a1 = -1.25, cos ≈ 0.315 and sin ≈ -0.949. The offset is about (315,
        // -949) and the rotation is π/2 + 1.25 ≈ 2.821.
        float bl = 1000.0f;
        float a1 = -1.25f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.2f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer1;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, bd);
        }
        
        // For a1 = 4.391593 the offset is about (-315, -949) and the rotation about -2.821, a
        // left-right mirror of the previous blade from 75% width.
        a1 = 4.391593f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 0.75f, Game.mScreenY * 0.2f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer1;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, bd);
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
