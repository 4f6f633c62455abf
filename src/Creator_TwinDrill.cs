/*
 * Builds a Nightmare stage with one timer, one counter, eight final buttons and four blades. A
 * 13-row rule table is loaded and everything is created between opening and closing the creator
 * stream. Two drills are stacked at screen centre, and two cleavers sit below the bottom corners,
 * sliding outward.
 */
using System;
using UnityEngine;
public class Creator_TwinDrill : StageCreator {
    public Creator_TwinDrill() {
    }

    public override String getName() {
        return ("Twin Drill");
    }

    public override String getDispName() {
        return ("Fleeting Chance");
    }

    public override String getHint() {
        return ("Take it one side at a time, keep your fingers clear of those drills.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Nightmare);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // The 78 entries give 13 rows. The ids 50 and 20 in them match the timer and counter
        // created next, and 108 and 109 match the two drills.
        int[] rule_table = { 1, 1, 0, 108, 26, 1050, 1, 1, 0, 109, 26, 1050, 1, 1, 0, 108, 25, 310, 1, 1, 0, 109, 25, -190, 1, 1, 0, 108, 35, 13, 1, 1, 0, 109, 35, 13, 108, 36, 0, 50, 25, 60, 108, 36, 0, 20, 5, 0, 50, 4, 0, 108, 9, 0, 50, 4, 0, 109, 9, 0, 20, 14, 17, 108, 11, -1, 20, 14, 17, 109, 11, -1, 20, 14, 17, 20, 3, 0 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        // Button 10 sits at the exact centre, under the two drills, and the loop below adds
        // buttons 11 to 17 on a 410-unit ring.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        float l = 410f;
        for (int i = 0; i < 7; i++) {
            // The ring is rotated by 0.2 radians. For i = 0 the button sits at about (centre x +
            // 81.5, centre y + 401.8), since 410 * sin(0.2) ≈ 81.5 and 410 * cos(0.2) ≈ 401.8.
            float kLeafAngle = (float)((((float)(i) * 2 * PI) / 7f) + (0.2f));
            new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + (l * Mathf.Sin(kLeafAngle)), Game.mScreenY * 0.5f + (l * Mathf.Cos(kLeafAngle))));
        }

        BladeDesc a = new BladeDesc();
        if (a != null) {
            a.mScale = 1.25f;
            // Drills 108 and 109 are identical apart from id and layer. Both are fixed at centre
            // with rotation 0 and mJustRot -0.03, so they overlap exactly.
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer8;
            a.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Drill, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1.25f;
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer9;
            a.mJustRot = -0.03f;
            BladeGame.mBladeGame.createBlade(109, BladeType.Drill, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            // The cleavers start at 0.1 and 0.9 screen widths, 0.16 heights below the bottom edge,
            // and each moves 0.4 widths outward. Only 106 is flipped.
            a.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.16f);
            a.mPos1.set(-Game.mScreenX * 0.3f, Game.mScreenY * 1.16f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer5;
            a.mLockTime = 1f;
            a.mMoveBackTime = 1f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            a.mPos0.set(Game.mScreenX * 0.9f, Game.mScreenY * 1.16f);
            a.mPos1.set(Game.mScreenX * 1.3f, Game.mScreenY * 1.16f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer6;
            a.mLockTime = 1f;
            a.mMoveBackTime = 1f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, a);
        }

        StreamCreator.CloseCreatorStream();
    }
}
