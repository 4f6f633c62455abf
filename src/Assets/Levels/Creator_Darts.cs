/*
 * Builds the "Blow-dart" stage. A table of six-int rows is loaded into RouteManager, then the
 * stage creates a timer (50), a center final button (10), a ring of seven final buttons (11–17)
 * and ten auto, silent bone-knife blades (101–110) placed around the center. All of this happens
 * between opening and closing the creator stream. UnityEngine supplies Mathf for the circle
 * placement. Button and blade IDs come from loop indices, so the rule rows naming 11–17 and
 * 101–110 depend on the loop counts of 7 and 10.
 */
using UnityEngine;

public class Creator_Darts : StageCreator
{
    public Creator_Darts()
    {

    }

    public override string getName()
    {
        return "Darts";
    }

    public override string getDispName()
    {
        return "Blow-dart";
    }

    public override string getHint()
    {
        return "Wait until the blades start flying, then you can detect the pattern here.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // There are 45 six-int rows. Each blade from 101 to 110 gets the same pair of rows
            // that differ only in its ID, and the final seven rows pair timer 50 with buttons 11
            // to 17.
            int[] data = {
                 1,1,0,11,3,0,       1,1,0,12,3,0,  1,1,0,13,3,0,  1,1,0,14,3,0,  1,1,0,15,3,0,  1,1,0,16,3,0,  1,1,0,17,3,0,
                 1,1,0,50,3,4,        1,1,0,101,19,0, 1,1,0,102,19,0,        1,1,0,103,19,0,  1,1,0,104,19,0,
                 1,1,0,105,19,0,        1,1,0,106,19,0,         1,1,0,107,19,0,  1,1,0,108,19,0,  1,1,0,109,19,0,1,1,0,110,19,0,

                101,4,0,101,31,0,       101,13,0,101,19,0,       102,4,0,102,31,0,       102,13,0,102,19,0,
                103,4,0,103,31,0,       103,13,0,103,19,0,       104,4,0,104,31,0,       104,13,0,104,19,0,
                105,4,0,105,31,0,       105,13,0,105,19,0,       106,4,0,106,31,0,       106,13,0,106,19,0,
                107,4,0,107,31,0,       107,13,0,107,19,0,       108,4,0,108,31,0,       108,13,0,108,19,0,
                109,4,0,109,31,0,       109,13,0,109,19,0,       110,4,0,110,31,0,       110,13,0,110,19,0,

                 50,4,0,11,3,1,        50,4,0,12,3,1,  50,4,0,13,3,1,  50,4,0,14,3,1,  50,4,0,15,3,1,  50,4,0,16,3,1,  50,4,0,17,3,1
                };

            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }

        /* BEGIN STAGE DATA */
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        int numButtons = 7;
        // The start angle is PI/7/2 = PI/14 ≈ 0.224 rad, a quarter of the 2PI/7 step used below.
        float angle = Mathf.PI / numButtons / 2.0f;
        float bDist = Game.mScreenY * 0.2f;
        for (int i = 0; i < numButtons; ++i)
        {
            // Sin gives x and Cos gives y, so angles are measured from the +y axis at a radius of
            // 0.2 screen heights. For example, i = 0 gives x = center + 0.2H·0.222 and y = center
            // + 0.2H·0.975.
            new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0,
                new VectF(Game.mScreenX * 0.5f + bDist * Mathf.Sin(angle),
                 Game.mScreenY * 0.5f + bDist * Mathf.Cos(angle)));
            // A step of 2PI/7 ≈ 0.898 rad spaces the seven buttons evenly around the full circle.
            angle += Mathf.PI * 2.0f / numButtons;
        }

        int numBlades = 10;
        float bladeAngle = Mathf.PI * 2.0f / numBlades;
        // The distance is reused for the blades: a start radius of 1.1 screen heights from the
        // center.
        bDist = Game.mScreenY * 1.1f;
        // Moving a negative distance along the same direction carries mPos1 through the center to
        // 0.7 heights on the opposite side, since 1.1 − 1.8 = −0.7.
        float bladeMoveDist = -Game.mScreenY * 1.8f;
        for (int i = 0; i < numBlades; ++i)
        {
            BladeDesc BD = new BladeDesc();
            if (BD != null)
            {
                BD.mScale = 0.5f;

                // Blade i uses the angle i·0.628 + 0.1 rad. That same angle drives both its
                // rotation and its placement on the circle below.
                BD.mRot1 = BD.mRot0 = i * bladeAngle + 0.1f; ;
                BD.mPos0.set(Game.mScreenX / 2 + bDist * Mathf.Sin(BD.mRot0),
                    Game.mScreenY / 2 + bDist * Mathf.Cos(BD.mRot0));
                BD.mPos1.set(BD.mPos0.mX + bladeMoveDist * Mathf.Sin(BD.mRot0),
                    BD.mPos0.mY + bladeMoveDist * Mathf.Cos(BD.mRot0));
                // Layer1 + i gives each of the ten blades its own render layer.
                BD.mLayer = RenderLayer.Layer1 + i;
                // Lock times step by 0.5 per blade: blade 101 gets 0.01 and blade 110 gets 4.51.
                BD.mLockTime = 0.01f + 0.5f * i;
                BD.mMoveBackTime = 2.4f;
                BD.mAuto = true;
                BD.mSilent = true;
                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.BoneKnife, BD);
            }
        }
        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
