/*
 * Builds a Hard stage laid out as rings around the screen centre. One final button sits near the
 * top and seven more sit on a 560-unit ring. Three small tactical knives and seven larger ones
 * share a 70-unit ring. All of them are created between opening and closing the creator stream.
 */
using System;
using UnityEngine;
public class Creator_SinisterStar : StageCreator {
    public Creator_SinisterStar() {
    }

    public override String getName() {
        return ("Sinister Star");
    }

    public override String getDispName() {
        return ("Wicked");
    }

    public override String getHint() {
        return ("Just be careful and methodical, the solution is easy, but getting there means you have to get all your fingers in just the right place.");
    }

    public override int getDifficulty() {
        return (LevelDifficulty.Hard);
    }

    public override void createStage() {
        StreamCreator.OpenCreatorStream(this);
        // Thirty-six entries give 6 rows of six ints; the length must stay a multiple of six.
        int[] rule_table = { 1, 1, 0, 110, 33, 1024101, 1, 1, 0, 109, 33, 1024103, 1, 1, 0, 108, 33, 1024105, 1, 1, 0, 110, 32, 1024102, 1, 1, 0, 109, 32, 1024104, 1, 1, 0, 108, 32, 1024106 };
        RouteManager.mRouteManager.loadRuleTableL(rule_table.Length / 6, rule_table);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f));
        float l = 560f;
        for (int i = 0; i < 7; i++) {
            // Angles step by 2PI/7. For i = 0 the button lands 560 units straight along +y from
            // centre, at (0.5 * mScreenX, 0.5 * mScreenY + 560). Button ids run 11 to 17.
            float kLeafAngle = (float)(((float)(i) * 2 * PI) / 7f);
            new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + (l * Mathf.Sin(kLeafAngle)), Game.mScreenY * 0.5f + (l * Mathf.Cos(kLeafAngle))));
        }

        // l is reused by both blade loops below, so changing it moves all ten knives.
        l = 70f;
        for (int i = 0; i < 3; i++) {
            BladeDesc a = new BladeDesc();
            if (a != null) {
                a.mScale = 0.16f;
                // The three small knives get rotations 0, 2PI/3 and 4PI/3, ids 108 to 110 and
                // layers 8 to 10. Each sits 70 units from centre in the direction its rotation
                // points.
                a.mRot1 = (a.mRot0 = ((float)(i) * 2 * PI) / 3f);
                a.mPos0.set(Game.mScreenX * 0.5f + (l * Mathf.Sin(a.mRot0)), Game.mScreenY * 0.5f + (l * Mathf.Cos(a.mRot0)));
                a.mPos1.set(a.mPos0);
                a.mLayer = (RenderLayer)(8 + i);
                a.mJustRot = 0.06f;
                a.mFlip = true;
                BladeGame.mBladeGame.createBlade(108 + i, BladeType.TacticalKnife, a);
            }
        }

        for (int i = 0; i < 7; i++) {
            BladeDesc a = new BladeDesc();
            if (a != null) {
                a.mScale = 0.7f;
                a.mRot0 = ((float)(i) * 2 * PI) / 7f;
                a.mPos0.set(Game.mScreenX * 0.5f + (l * Mathf.Sin(a.mRot0)), Game.mScreenY * 0.5f + (l * Mathf.Cos(a.mRot0)));
                a.mPos1.set(a.mPos0);
                // Each of the seven larger knives turns through exactly 1 radian from its start
                // angle. Their ids run 101 to 107 on layers 1 to 7.
                a.mRot1 = a.mRot0 + 1f;
                a.mLayer = (RenderLayer)(1 + i);
                BladeGame.mBladeGame.createBlade(101 + i, BladeType.TacticalKnife, a);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
