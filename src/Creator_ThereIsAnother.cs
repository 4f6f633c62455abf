/*
 * Builds a Hard stage where five flipped tactical knives are placed below the screen, next to two
 * final buttons on the left. createStage loads a 32-row rule table and creates four stage counters
 * with ids 20 to 23, then the buttons and the knives. All of it happens between opening and
 * closing the creator stream.
 */
using System;
using UnityEngine;
public class Creator_ThereIsAnother : StageCreator {
    public Creator_ThereIsAnother() {
    }

    public override String getName() {
        return ("There is Another");
    }

    public override String getDispName() {
        return ("Repeating Patterns");
    }

    public override String getHint() {
        return ("They say the definition of crazy is doing the same thing over and over and expecting a different result each time.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Hard);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // The 192 entries give 32 rows. After four opening rows, a block of seven rows repeats
        // four times. Each repeat uses blade ids one lower (108/107, then 107/106, 106/105 and
        // 105/104) and the next counter id from 20 to 23. Editing one block without the others
        // breaks that symmetry.
        int[] rule_table = { 1, 1, 0, 108, 3, 180, 1, 1, 0, 107, 3, 180, 1, 1, 0, 106, 3, 180, 1, 1, 0, 105, 3, 180, 108, 22, 0, 107, 29, 471281, 108, 22, 0, 20, 3, 2, 108, 13, 0, 20, 5, 0, 108, 13, 0, 108, 3, 180, 20, 14, 1, 20, 3, 0, 20, 14, 3, 107, 29, 471280, 20, 14, 3, 20, 3, 0, 107, 22, 0, 106, 29, 471281, 107, 22, 0, 21, 3, 2, 107, 13, 0, 21, 5, 0, 107, 13, 0, 107, 3, 180, 21, 14, 1, 21, 3, 0, 21, 14, 3, 106, 29, 471280, 21, 14, 3, 21, 3, 0, 106, 22, 0, 105, 29, 471281, 106, 22, 0, 22, 3, 2, 106, 13, 0, 22, 5, 0, 106, 13, 0, 106, 3, 180, 22, 14, 1, 22, 3, 0, 22, 14, 3, 105, 29, 471280, 22, 14, 3, 22, 3, 0, 105, 22, 0, 104, 29, 471281, 105, 22, 0, 23, 3, 2, 105, 13, 0, 23, 5, 471280, 105, 13, 0, 105, 3, 180, 23, 14, 1, 23, 3, 0, 23, 14, 3, 104, 29, 471280, 23, 14, 3, 23, 3, 0 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        // These counter ids, 20 to 23, are the ones the four repeating blocks of the rule table
        // use, one per block.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new Creator_ThereIsAnother();
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.21f, Game.mScreenY * 0.6f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.21f, Game.mScreenY * 0.4f));
        BladeDesc a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            // Only knife 108 starts on the bottom edge. The other four share a point at 1.9 screen
            // heights, further below.
            a.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 1f);
            a.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 1f);
            // mRot1 is set here and then replaced on the next line, so it ends at -1.1.
            a.mRot1 = (a.mRot0 = 0f);
            a.mRot1 = a.mRot0 - 1.1f;
            a.mLayer = RenderLayer.Layer8;
            // All five knives share lock time 0.01 and move-back time 0.7, so they differ only in
            // start height, rotation range and layer.
            a.mLockTime = 0.01f;
            a.mMoveBackTime = 0.7f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            a.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mRot1 = (a.mRot0 = 0f);
            // The rotation ranges shrink by 0.1 per knife: 1.1, 1.0, 0.9, 0.8 and 0.7 radians for
            // ids 108 down to 104, with render layers falling from 8 to 4 alongside.
            a.mRot1 = a.mRot0 - 1f;
            a.mLayer = RenderLayer.Layer7;
            a.mLockTime = 0.01f;
            a.mMoveBackTime = 0.7f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            a.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mRot1 = a.mRot0 - 0.9f;
            a.mLayer = RenderLayer.Layer6;
            a.mLockTime = 0.01f;
            a.mMoveBackTime = 0.7f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            a.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mRot1 = a.mRot0 - 0.8f;
            a.mLayer = RenderLayer.Layer5;
            a.mLockTime = 0.01f;
            a.mMoveBackTime = 0.7f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            a.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.9f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mRot1 = a.mRot0 - 0.7f;
            a.mLayer = RenderLayer.Layer4;
            a.mLockTime = 0.01f;
            a.mMoveBackTime = 0.7f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, a);
        }

        StreamCreator.CloseCreatorStream();
    }
}
