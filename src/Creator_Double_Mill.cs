/*
 * Builds a Nightmare stage of four auto cleavers and one tactical knife. createStage loads a
 * five-row rule table, lines three final buttons up the vertical centre line, then creates the
 * blades between opening and closing the creator stream. Cleavers 106 and 107 sit above the top
 * edge and 108 and 109 below the bottom edge. Each slides horizontally between its mPos0 and
 * mPos1.
 */
using System;
using UnityEngine;
public class Creator_Double_Mill : StageCreator {
    public Creator_Double_Mill() {
    }

    public override String getName() {
        return ("Double Mill");
    }

    public override String getDispName() {
        return ("Chop Chop");
    }

    public override String getHint() {
        return ("The timing on those cleavers is different for a reason.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Nightmare);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // Thirty entries read as rows of six, so loadRuleTableL receives a count of 5; the length
        // must stay a multiple of six.
        int[] rule_table = { 1, 1, 0, 107, 23, 106, 1, 1, 0, 108, 23, 106, 1, 1, 0, 109, 23, 106, 1, 1, 0, 106, 19, 0, 106, 13, 0, 106, 19, 0 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        // The buttons share x = 0.5 screen widths and step up the screen at 0.8, 0.6 and 0.4
        // screen heights.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.8f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.6f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));
        BladeDesc a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.9f;
            // Negative y places this cleaver 0.35 screen heights above the top edge. It moves from
            // 0.8 to 1.4 screen widths, outward to the right.
            a.mPos0.set(Game.mScreenX * 0.8f, -Game.mScreenY * 0.35f);
            a.mPos1.set(Game.mScreenX * 1.4f, -Game.mScreenY * 0.35f);
            a.mRot1 = (a.mRot0 = PI);
            a.mLayer = RenderLayer.Layer6;
            a.mLockTime = 2f;
            a.mMoveBackTime = 0.6f;
            a.mAuto = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.9f;
            a.mPos0.set(Game.mScreenX * 0.2f, -Game.mScreenY * 0.35f);
            // This is the left mirror of cleaver 106: it moves from 0.2 out to -0.4 screen widths,
            // and it is the flipped one of the top pair.
            a.mPos1.set(-Game.mScreenX * 0.4f, -Game.mScreenY * 0.35f);
            a.mRot1 = (a.mRot0 = PI);
            a.mLayer = RenderLayer.Layer7;
            a.mLockTime = 2f;
            // This cleaver's move-back time of 0.8 differs from the 0.6 used by the other three
            // cleavers, so its timing is not the same as theirs.
            a.mMoveBackTime = 0.8f;
            a.mFlip = true;
            a.mAuto = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.9f;
            // The bottom pair start beyond the sides, at -0.4 and 1.4 screen widths, and move
            // inward to 0.2 and 0.8. This is the reverse of the top pair's outward motion.
            a.mPos0.set(-Game.mScreenX * 0.4f, Game.mScreenY * 1.35f);
            a.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 1.35f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer8;
            a.mLockTime = 2f;
            a.mMoveBackTime = 0.6f;
            a.mAuto = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.9f;
            a.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 1.35f);
            a.mPos1.set(Game.mScreenX * 0.8f, Game.mScreenY * 1.35f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer9;
            a.mLockTime = 2f;
            a.mMoveBackTime = 0.6f;
            a.mAuto = true;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            // The knife starts on the top edge (y = 0) and ends 0.65 screen heights above it. Its
            // lock time of 5 is the longest in this stage.
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0f);
            a.mPos1.set(Game.mScreenX * 0.5f, -Game.mScreenY * 0.65f);
            a.mRot1 = (a.mRot0 = PI);
            a.mLayer = RenderLayer.Layer2;
            a.mLockTime = 5f;
            a.mMoveBackTime = 1.8f;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, a);
        }

        StreamCreator.CloseCreatorStream();
    }
}
