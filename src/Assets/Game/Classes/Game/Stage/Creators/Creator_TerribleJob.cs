/*
 * Builds the "Terrible Job" stage. It loads a 19-row rule table and creates two stage timers (52,
 * 53), two stage counters (22, 23) and five final buttons. It adds two knives rising from below,
 * one large centred drill that spins, and two drills above the screen. The table's 52/22/102 rows
 * and 53/23/103 rows follow the same pattern, tying each timer and counter to one upper drill.
 */
using UnityEngine;
using System;

public class Creator_TerribleJob : StageCreator
{
	public Creator_TerribleJob()
    {

    }

    public override string getName()
    {
        return "Terrible Job";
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

        // The first five rows all start with 1, 1, 0 and name 105, 107, 108 and 53. The two
        // five-row groups differ only in 22↔23, 52↔53 and 102↔103.
        int[] table = new int[]
        {
            1, 1, 0,  105, 26, 1024,

            1, 1, 0,  107, 19, 0,

            1, 1, 0,  108, 23, 107,

            1, 1, 0,  105, 48, 110369,

            1, 1, 0,  53, 3, 2,


            1, 1, 0,  52, 3, 5,

            52, 4, 0,  22, 5, 0,

            53, 4, 0,  23, 5, 0,


            22, 14, 1,  102, 27, 0,

            22, 14, 1,  52, 3, 7,

            22, 14, 2,  102, 27, 1,

            22, 14, 2,  52, 3, 2,

            22, 14, 2,  22, 3, 0,


            23, 14, 1,  103, 27, 0,

            23, 14, 1,  53, 3, 7,

            23, 14, 2,  103, 27, 1,

            23, 14, 2,  53, 3, 2,

            23, 14, 2,  23, 3, 0,


            107, 13, 0,  107, 19, 0
        };

        // Here 114 ints / 6 gives 19 rows.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        StageTimer bc = new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);

        StageTimer bc1 = new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);

        StageCounter tc = new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);

        StageCounter tc1 = new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Button 10 is at the centre, slightly low (60% height). Buttons 11–14 form a 2×2 grid at
        // 20% and 80% width, 30% and 50% height.
        FinalButton fb = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.6f));

        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.3f));

        FinalButton fb2 = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.5f));

        FinalButton fb3 = new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.3f));

        FinalButton fb4 = new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.5f));

        BladeDesc bd;

        // Knife 107 rises from 170% to 95% height at a quarter of the width, with mAuto set and a
        // 0.05 lock.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.05f;
            bd.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * 1.7f);
            bd.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.95f);
            bd.mRot0 = bd.mRot1 = 0.0f;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 0.05f;
            bd.mMoveBackTime = 2.2f;
            bd.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, bd);
        }

        // Knife 108 mirrors 107 at three quarters of the width and is flipped. It sets no lock or
        // move-back time.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.05f;
            bd.mPos0.set(Game.mScreenX * 0.75f, Game.mScreenY * 1.7f);
            bd.mPos1.set(Game.mScreenX * 0.75f, Game.mScreenY * 0.95f);
            bd.mRot0 = bd.mRot1 = 0.0f;
            bd.mLayer = RenderLayer.Layer8;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bd);
        }

        // This drill keeps the same start and end point at 40% height, so it only spins by
        // mJustRot 0.031.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.5f;
            bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
            bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
            bd.mRot0 = bd.mRot1 = 0.0f;
            bd.mLayer = RenderLayer.Layer5;
            bd.mJustRot = 0.031f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, bd);
        }

        // Drills 103 and 102 sit above the screen at 20% and 80% width, rotated π, and move
        // further up from -70% to -120% height. They have the longest lock here (5.0).
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.5f;
            bd.mPos0.set(Game.mScreenX * 0.2f, -Game.mScreenY * 0.7f);
            bd.mPos1.set(Game.mScreenX * 0.2f, -Game.mScreenY * 1.2f);
            bd.mRot0 = bd.mRot1 = (float)Math.PI;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 5.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, bd);
        }

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.5f;
            bd.mPos0.set(Game.mScreenX * 0.8f, -Game.mScreenY * 0.7f);
            bd.mPos1.set(Game.mScreenX * 0.8f, -Game.mScreenY * 1.2f);
            bd.mRot0 = bd.mRot1 = (float)Math.PI;
            bd.mLayer = RenderLayer.Layer2;
            bd.mLockTime = 5.0f;
            bd.mMoveBackTime = 2.0f;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, bd);
        }

        StreamCreator.CloseCreatorStream();
    }
}
