/*
 * Builds a Hard stage around one central final button. A six-row rule table is loaded, then six
 * blades are created between opening and closing the creator stream. Two bone knives sit
 * off-screen at the sides and two auto tactical knives just past the right edge. Two small
 * tactical knives share a point near the left quarter, facing opposite ways.
 */
using System;
using UnityEngine;
public class Creator_Noxious_Clockwork : StageCreator {
    public Creator_Noxious_Clockwork() {
    }

    public override String getName() {
        return ("Noxious Clockwork");
    }

    public override String getDispName() {
        return ("Blade Time");
    }

    public override String getHint() {
        return ("Don\'t forget about that boning-knife, it\'s likely to mess up your timing.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Hard);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // Thirty-six entries give loadRuleTableL 6 rows of six ints, so the length must stay a
        // multiple of six.
        int[] rule_table = { 1, 1, 0, 108, 23, 107, 1, 1, 0, 107, 26, 2045, 1, 1, 0, 108, 26, 2045, 1, 1, 0, 104, 19, 0, 104, 13, 0, 104, 19, 0, 103, 17, 0, 104, 39, 51231 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        BladeDesc a = new BladeDesc();
        if (a != null) {
            a.mScale = 1.2f;
            // At 1.7 screen widths this bone knife starts well past the right edge. Its position
            // stays fixed while its rotation runs from mRot0 to mRot1, a difference of 1.0.
            a.mPos0.set(Game.mScreenX * 1.7f, Game.mScreenY * 0.55f);
            a.mPos1.set(Game.mScreenX * 1.7f, Game.mScreenY * 0.55f);
            a.mRot0 = 1.0707964f;
            a.mRot1 = 2.0707965f;
            a.mLayer = RenderLayer.Layer3;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.8f;
            // Knives 105 and 106 match in scale, position, timing and mAuto. They differ only in
            // rotation, layer and mFlip, so they form a pair at 1.05 screen widths, just past the
            // right edge.
            a.mPos0.set(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 0.8707964f);
            a.mLayer = RenderLayer.Layer5;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mAuto = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.8f;
            a.mPos0.set(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 2.2707963f);
            a.mLayer = RenderLayer.Layer6;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mAuto = true;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            // Scale 0.34 makes 107 and 108 the smallest blades here. They share a point at 0.25
            // screen widths with rotations 0 and PI, and both carry mJustRot 0.03 and mFlip.
            a.mScale = 0.34f;
            a.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer7;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mJustRot = 0.03f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.34f;
            a.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = PI);
            a.mLayer = RenderLayer.Layer8;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mJustRot = 0.03f;
            a.mFlip = true;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1f;
            // This bone knife starts 0.4 screen widths left of the screen and moves a further 0.4
            // outward. Its lock time of 0.2 against a move-back time of 5 is the most uneven pair
            // of timings in the stage.
            a.mPos0.set(-Game.mScreenX * 0.4f, Game.mScreenY * 0.5f);
            a.mPos1.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = -1.6207963f);
            a.mLayer = RenderLayer.Layer4;
            a.mLockTime = 0.2f;
            a.mMoveBackTime = 5f;
            a.mAuto = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, a);
        }

        StreamCreator.CloseCreatorStream();
    }
}
