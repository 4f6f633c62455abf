/*
 * Builds a Nightmare-rated stage: createStage opens the creator stream, loads a rule table, places
 * a timer, three final buttons and four blades, then closes the stream. Every object is
 * constructed between OpenCreatorStream and CloseCreatorStream. Two tactical knives share the
 * screen centre, and two drills start from the bottom corners on mirrored angles.
 */
using System;
using UnityEngine;
public class Creator_Cross_of_Suffer : StageCreator {
    public Creator_Cross_of_Suffer() {
    }

    public override String getName() {
        return ("Cross of Suffer");
    }

    public override String getDispName() {
        return ("X-Factor");
    }

    public override String getHint() {
        return ("Those drill bits are giving you the hint you need.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Nightmare);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // The table is read as rows of six ints. Its 30 entries give loadRuleTableL a count of 5
        // rows, so its length must stay a multiple of six.
        int[] rule_table = { 1, 1, 0, 107, 26, -320, 1, 1, 0, 108, 26, -320, 1, 1, 0, 50, 3, 1, 50, 4, 0, 102, 27, 0, 50, 4, 0, 103, 27, 0 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.8f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.8f));
        BladeDesc a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.6f;
            // Start and end positions are the same, so this knife does not travel. It differs from
            // blade 108 only in its starting rotation (0 versus PI) and its render layer.
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = 0f);
            a.mLayer = RenderLayer.Layer7;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mJustRot = 0.035f;
            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, a);
        }

        a = new BladeDesc();
        if (a != null) {
            a.mScale = 0.6f;
            a.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            a.mRot1 = (a.mRot0 = PI);
            a.mLayer = RenderLayer.Layer8;
            a.mLockTime = 0.1f;
            a.mMoveBackTime = 1.2f;
            a.mJustRot = 0.035f;
            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, a);
        }

        // The two drills share beta and the reach l. The first uses angle -PIh + beta and the
        // second PIh - beta, which is its exact negation, so their paths mirror each other left to
        // right.
        float beta = 0.9273f;
        float angle = ((float)(-PIh) + beta);
        float l = -2200f;
        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1.3f;
            a.mRot1 = (a.mRot0 = angle);
            a.mPos0.set(Game.mScreenX * 0f, Game.mScreenY * 1f);
            // Because l is negative, subtracting l * sin and l * cos puts the end point 2200 units
            // from the start along (sin, cos) of the rotation.
            a.mPos1.set(a.mPos0.mX - (l * Mathf.Sin(a.mRot0)), a.mPos0.mY - (l * Mathf.Cos(a.mRot0)));
            a.mLayer = RenderLayer.Layer2;
            a.mLockTime = 3f;
            a.mMoveBackTime = 2f;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, a);
        }

        angle = (PIh - beta);
        a = new BladeDesc();
        if (a != null) {
            a.mScale = 1.3f;
            a.mRot1 = (a.mRot0 = angle);
            a.mPos0.set(Game.mScreenX * 1f, Game.mScreenY * 1f);
            // With the negated angle, sin flips sign while cos keeps it. From the bottom-right
            // corner this drill therefore travels the left-right mirror of drill 102's direction.
            a.mPos1.set(a.mPos0.mX - (l * Mathf.Sin(a.mRot0)), a.mPos0.mY - (l * Mathf.Cos(a.mRot0)));
            a.mLayer = RenderLayer.Layer3;
            a.mLockTime = 3f;
            a.mMoveBackTime = 2f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, a);
        }

        StreamCreator.CloseCreatorStream();
    }
}
