/*
 * Builds a Hard stage of two cleavers at centre and one drill from the bottom-right corner. It
 * also adds two timers, two counters and four final buttons on the diagonal. A 23-row rule table
 * is loaded first, and everything is created between opening and closing the creator stream.
 */
using System;
using UnityEngine;
public class Creator_UnpleasantStructure : StageCreator {
    public Creator_UnpleasantStructure() {
    }

    public override String getName() {
        return ("Unpleasant Structure");
    }

    public override String getHint() {
        return ("Be very careful.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Hard);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // The 138 entries give 23 rows. Nine consecutive rows pair counter 20 values 1 to 9 with
        // values 100 to 900 for id 105, one row per step of 100.
        int[] rule_table = { 1, 1, 0, 109, 35, 12, 1, 1, 0, 108, 35, 7, 1, 1, 0, 20, 3, 1, 1, 1, 0, 50, 25, 45, 50, 4, 0, 105, 27, 0, 109, 36, 0, 51, 25, 25, 109, 36, 0, 21, 5, 0, 51, 4, 0, 109, 9, 0, 20, 14, 1, 105, 3, 100, 20, 14, 2, 105, 3, 200, 20, 14, 3, 105, 3, 300, 20, 14, 4, 105, 3, 400, 20, 14, 5, 105, 3, 500, 20, 14, 6, 105, 3, 600, 20, 14, 7, 105, 3, 700, 20, 14, 8, 105, 3, 800, 20, 14, 9, 105, 3, 900, 105, 22, 0, 20, 5, 0, 105, 22, 0, 108, 9, 0, 105, 13, 0, 20, 3, 1, 21, 14, 6, 105, 27, 1, 21, 14, 12, 105, 27, 0, 21, 14, 12, 21, 3, 0 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        // The four buttons lie on the main diagonal at 0.15, 0.35, 0.65 and 0.85 of both screen
        // dimensions.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.15f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 0.35f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.65f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 0.85f));
        BladeDesc a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.48f;
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer9;
            // The two cleavers share the centre but start half a turn apart (0 and PI). Their
            // mJustRot values differ in size and sign: 0.04 here and -0.05 for blade 108.
            a.mJustRot = 0.04f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.48f;
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = PI);
            a.mLayer = RenderLayer.Layer8;
            a.mJustRot = -0.05f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, a);
        }

        // drillReach is used only in the drill's end-point calculation below.
        float drillReach = 2300f;
        a.mRot1 = (a.mRot0 = 0f);
        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1.3f;
            // sin(0.6434964) ≈ 0.6 and cos ≈ 0.8. The drill's end point is therefore about
            // (mScreenX + 1380, mScreenY + 1840), 2300 units beyond the bottom-right corner.
            a.mRot1 = (a.mRot0 = 0.6434964f);
            a.mPos0.set(Game.mScreenX * 1f, Game.mScreenY * 1f);
            a.mPos1.set(a.mPos0.mX + (drillReach * Mathf.Sin(a.mRot0)), a.mPos0.mY + (drillReach * Mathf.Cos(a.mRot0)));
            a.mLayer = RenderLayer.Layer5;
            a.mLockTime = 0.5f;
            a.mMoveBackTime = 0.9f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, a);
        }

        StreamCreator.CloseCreatorStream();
    }
}
