/*
 * Builds the "Baton" stage. It loads a 17-row rule table, then creates two stage counters, two
 * final buttons, one automatic drill and five base blades, all placed by fractions of
 * Game.mScreenX and Game.mScreenY. The table numbers 29, 30 and 109 are the same numbers later
 * passed as ids to the two counters and the drill. All of it happens between
 * OpenCreatorStream(this) and CloseCreatorStream.
 */
using UnityEngine;
using System;

public class Creator_Baton : StageCreator
{
	public Creator_Baton()
    {

    }

    public override string getName()
    {
        return "Baton";
    }

    public override string getHint()
    {
        return "Be Fast.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    /// <summary>
    /// Keep the table load and every object creation inside the Open/Close stream bracket; anything
    /// placed after CloseCreatorStream falls outside it.
    /// </summary>
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // The rules form one flat array read six ints per row. Every row must keep all six values,
        // or each later row shifts by the missing count.
        int[] table = new int[]
        {
            1, 1, 0,  109, 19, 0,
            109, 13, 0,  29, 5, 0,
            109, 13, 0,  30, 5, 0,

            109, 13, 0,  109, 19, 0,

            29, 14, 1,  109, 44, 1500,

            29, 14, 1,  109, 45, 1500,


            29, 14, 2,  109, 44, 1000,

            29, 14, 2,  109, 45, -1000,


            29, 14, 3,  109, 44, 1500,
            
            29, 14, 3,  109, 45, -1500,


            29, 14, 4,  109, 44, 1000,

            29, 14, 4,  109, 45, 1000,

            29, 14, 4,  29, 3, 0,
            
            
            30, 14, 1,  109, 47, 2,

            30, 14, 2,  109, 47, 3,

            30, 14, 3,  109, 47, 1,

            30, 14, 3,  30, 3, 0
        };

        // The row count is Length / 6, so 102 ints give 17 rows. Integer division would quietly
        // drop a partial trailing row.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        StageCounter bc = new StageCounter(29, ExecuteLayer.Layer0, RenderLayer.Layer0);

        StageCounter bc1 = new StageCounter(30, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Buttons 10 and 11 share the horizontal centre and sit at 45% and 65% of the screen
        // height.
        FinalButton fb = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.45f));

        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f));

        BladeDesc bd;

        // This is the only blade here whose start and end rotations differ (0 to 0.35). It runs
        // from just above the bottom edge (0.975) to well below it (1.45), with mAuto set and a
        // short 0.1 lock.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.025f;
            bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.975f);
            bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.45f);
            bd.mRot0 = 0.0f;
            bd.mRot1 = 0.35f;
            bd.mLayer = RenderLayer.Layer9;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 1.0f;
            bd.mAuto = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.Drill, bd);
        }

        // Both end points lie left of the screen (x at -0.3 and -0.87 of width), so this base
        // slides horizontally off-screen, rotated -π/2.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.0f;
            bd.mPos0.set(-Game.mScreenX * 0.3f, Game.mScreenY * 0.54f);
            bd.mPos1.set(-Game.mScreenX * 0.87f, Game.mScreenY * 0.54f);
            bd.mRot1 = bd.mRot0 = (float)-Math.PI/2.0f;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 1.2f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
        }

        // The next four bases share length bl and an angle a1. The end point is pos0 + bl·(cos a1,
        // sin a1) and the rotation is π/2 − a1, so travel direction and facing change together.
        // For a1 = 2.8415928: cos ≈ -0.955 and sin ≈ 0.296, so the offset is about (-573, 177) and
        // the rotation about -1.271.
        float bl = 600.0f;
        float a1 = 2.8415928f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.78f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer4;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, bd);
        }

        // For a1 = 3.4415927 the offset is about (-573, -177) and the rotation about -1.871. This
        // mirrors the previous blade vertically from a start at 31% height.
        a1 = 3.4415927f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.31f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(107, BladeType.Base, bd);
        }

        // For a1 = 0.3 the offset is about (573, 177) and the rotation about 1.271. This start
        // lies right of the screen, so mFlip is set on this side.
        a1 = 0.3f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.78f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Base, bd);
        }

        // For a1 = -0.3 the offset is about (573, -177) and the rotation about 1.871, the
        // right-side mirror of the 31%-height left blade.
        a1 = -0.3f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.31f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Base, bd);
        }

        StreamCreator.CloseCreatorStream();
    }
}
