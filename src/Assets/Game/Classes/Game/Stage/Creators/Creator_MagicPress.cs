/*
 * Builds the "Magic Press" stage. It loads an 18-row rule table and creates a stage counter with
 * id 20 and a single centred final button. Two large cleavers start off-screen on the left and
 * right, and four tactical knives sit in mirrored pairs at 5% and 95% of the width. The table
 * numbers 101–104, 108, 109 and 20 match the ids given to the knives, cleavers and counter below.
 */
using UnityEngine;
using System;

public class Creator_MagicPress : StageCreator
{
	public Creator_MagicPress()
    {

    }

    public override string getName()
    {
        return "Magic Press";
    }

    public override string getHint()
    {
        return "Be Fast.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Knives 101 to 104 each get the same two-row pattern paired with 20. The later rows keyed
        // on 20 step through values -1 to 5.
        int[] table = new int[]
        {
            1, 1, 0,  109, 23, 108,

            1, 1, 0,  108, 19, 0,

            108, 13, 0,  108, 19, 0,


            101, 21, 0,  20, 5, 0,

            101, 34, 0,  20, 6, 0,


            102, 21, 0,  20, 5, 0,

            102, 34, 0,  20, 6, 0,


            103, 21, 0,  20, 5, 0,

            103, 34, 0,  20, 6, 0,


            104, 21, 0,  20, 5, 0,

            104, 34, 0,  20, 6, 0,


            20, 14, -1,  20, 3, 0,


            20, 14, 0,  108, 49, 1000,

            20, 14, 1,  108, 49, 2000,

            20, 14, 2,  108, 49, 3500,

            20, 14, 3,  108, 49, 9000,

            20, 14, 4,  108, 49, 19000,

            20, 14, 5,  20, 3, 4
        };

        // Here 108 ints / 6 gives 18 rows.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        StageCounter sc = new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        FinalButton fb = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        BladeDesc bd;

        // Cleaver 108 starts left of the screen (x -0.7) and travels upward from 12% to -32% of
        // the height, rotated -π/2. It has mAuto set and a very short 0.05 lock.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.35f;
            bd.mPos0.set(-Game.mScreenX * 0.7f, Game.mScreenY * 0.12f);
            bd.mPos1.set(-Game.mScreenX * 0.7f, -Game.mScreenY * 0.32f);
            bd.mRot0 = bd.mRot1 = (float)-Math.PI/2.0f;
            bd.mLayer = RenderLayer.Layer8;
            bd.mLockTime = 0.05f;
            bd.mMoveBackTime = 0.9f;
            bd.mAuto = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, bd);
        }

        // Cleaver 109 mirrors 108: it is right of the screen (x 1.7), travels downward from 88% to
        // 132% and is rotated +π/2. It sets no lock or move-back time.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.35f;
            bd.mPos0.set(Game.mScreenX * 1.7f, Game.mScreenY * 0.88f);
            bd.mPos1.set(Game.mScreenX * 1.7f, Game.mScreenY * 1.32f);
            bd.mRot0 = bd.mRot1 = (float)Math.PI/2.0f;
            bd.mLayer = RenderLayer.Layer9;
            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, bd);
        }

        // The four knives use bl = 1000 with end point pos0 + bl·(cos a1, sin a1) and rotation π/2
        // − a1. For a1 = -0.25 the offset is about (969, -247) and the rotation about 1.821.
        float bl = 1000.0f;
        float a1 = -0.25f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 0.95f, Game.mScreenY * 0.395f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer1;
            bd.mLockTime = 0.05f;
            bd.mMoveBackTime = 1.0f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(101, BladeType.TacticalKnife, bd);
        }

        // For a1 = 0.25 the offset is about (969, 247) and the rotation about 1.321. Both
        // right-side knives set mFlip.
        a1 = 0.25f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 0.95f, Game.mScreenY * 0.57f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 0.05f;
            bd.mMoveBackTime = 1.0f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bd);
        }

        // For a1 = 2.8915927 the offset is about (-969, 247) and the rotation about -1.321, the
        // left-side mirror of knife 103 at the same height.
        a1 = 2.8915927f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 0.05f, Game.mScreenY * 0.57f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer2;
            bd.mLockTime = 0.05f;
            bd.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, bd);
        }

        // For a1 = 3.3915927 the offset is about (-969, -247) and the rotation about -1.821,
        // mirroring knife 101.
        a1 = 3.3915927f;

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 0.05f, Game.mScreenY * 0.395f);
            bd.mPos1.set(bd.mPos0.mX + bl * Mathf.Cos(a1), bd.mPos0.mY + bl * Mathf.Sin(a1));
            bd.mRot1 = bd.mRot0 = (float)Math.PI / 2.0f - a1;
            bd.mLayer = RenderLayer.Layer4;
            bd.mLockTime = 0.05f;
            bd.mMoveBackTime = 1.0f;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bd);
        }

        StreamCreator.CloseCreatorStream();
    }
}
