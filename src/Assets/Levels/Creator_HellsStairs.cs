/*
 * Builds the "Hair Trigger" stage as four steps. Each loop pass places a final button (10–13), a
 * vertical tactical knife (101–104) and a flipped side knife (105–108) starting past the right
 * edge. One auto knife (109) is added after the loop. The rule table names these blade IDs along
 * with timer 50 and counters 20 and 21, so IDs computed from the loop index must keep matching it.
 * Everything is created between opening and closing the creator stream, and Mathf comes from
 * UnityEngine.
 */
using UnityEngine;

public class Creator_HellsStairs : StageCreator
{
    public Creator_HellsStairs()
    {

    }

    public override string getName()
    {
        return "Hell's Stairs";
    }

    public override string getDispName()
    {
        return "Hair Trigger";
    }

    public override string getHint()
    {
        return "Figure out what's triggering that trap blade.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // There are 37 six-int rows. The rows starting 20, 14 carry the values 1 to 16 in
            // their third column, each naming one of knives 105–108 and one of 101–104.
            int[] data = {
                1,1,0,106, 23, 101,   1,1,0,105,23,102,   1,1,0,108,23,107,       1,1,0,20,3,7,
                101,13,0,20,5,0,             101,13,0,21,6,0,        101,21,0,21,5,0,
                102, 13,0,20,5,0,       102, 13,0,21,6,0,       102,21,0,21,5,0,
                103, 13,0,20,5,0,       103, 13,0,21,6,0,       103,21,0,21,5,0,
                104, 13,0,20,5,0,       104, 13,0,21,6,0,       104,21,0,21,5,0,
                20, 14, 1, 105, 23, 101, 20, 14, 2, 106, 23, 102, 20, 14, 3, 107, 23, 103, 20, 14, 4, 108, 23, 104,
                20, 14, 5, 105, 23, 102, 20, 14, 6, 106, 23, 103, 20, 14, 7, 107, 23, 104, 20, 14, 8, 108, 23, 101,
                20, 14, 9, 105, 23, 103, 20, 14, 10, 106, 23, 104,
                20, 14, 11, 107, 23, 101, 20, 14, 12, 108, 23, 102, 20, 14, 13, 105, 23, 104, 20, 14, 14, 106, 23, 101,
                20, 14, 15, 107, 23, 102, 20, 14, 16, 108, 23, 103, 20, 14, 16, 20, 3, 0,
                21, 14, 2,50, 25, 5, 21, 14, 3, 50, 25, 5, 21, 14, 4, 50, 25, 5,
                50, 4, 0, 109, 19, 0
                };

            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }

        /* BEGIN STAGE DATA */
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // This is the top step's height in screen heights; each later step sits 0.15 lower.
        float bTop = 0.650f;

        for (int i = 0; i < 4; ++i)
        {
            // The column x is 0.14, 0.38, 0.62 and 0.86 screen widths for i = 0 to 3.
            float x = Game.mScreenX * (0.14f + i * 0.24f);

            // Button y is bTop − 0.15i − 0.02, giving 0.63, 0.48, 0.33 and 0.18. Its x sits 0.01
            // widths left of the knife column.
            new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0,
                new VectF(x - Game.mScreenX * 0.01f, Game.mScreenY * (bTop - i * 0.15f - 0.02f)));

            BladeDesc BD = new BladeDesc();
            if (BD != null)
            {
                BD.mScale = 1.0f;
                // Knife 101+i starts at 1.42 − 0.15i heights (1.42, 1.27, 1.12, 0.97), and its
                // mPos1 is 0.25 heights larger in y.
                BD.mPos0 = new VectF(x, Game.mScreenY * 1.42f
                    - Game.mScreenY * (i * 0.15f));
                BD.mPos1 = new VectF(x, BD.mPos0.mY + Game.mScreenY * 0.25f);
                BD.mRot1 = BD.mRot0 = 0;
                BD.mLayer = RenderLayer.Layer1 + i;
                BD.mLockTime = 1.0f;
                BD.mMoveBackTime = 0.7f;
                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.TacticalKnife, BD);
            }

            BD = new BladeDesc();
            if (BD != null)
            {
                BD.mScale = 1.0f;
                // Side knife 105+i starts past the right edge at 1.22 + 0.21i widths, level with
                // its step at bTop + 0.02 − 0.15i (0.67 for i = 0). Its mPos1 lies 0.47 widths
                // further right.
                BD.mPos0 = new VectF(Game.mScreenX * (1.22f + i * 0.21f), Game.mScreenY * (bTop + 0.02f
                    - i * 0.15f));
                BD.mPos1 = new VectF(Game.mScreenX * (1.22f + i * 0.21f + 0.47f), BD.mPos0.mY);
                BD.mRot1 = BD.mRot0 = (Mathf.PI * 0.5f);
                // Side knives use Layer5 to Layer8, separate from the Layer1 to Layer4 used by the
                // vertical knives.
                BD.mLayer = RenderLayer.Layer5 + i;
                BD.mLockTime = 1.0f;
                BD.mMoveBackTime = 0.7f;
                BD.mFlip = true;
                BladeGame.mBladeGame.createBlade((ushort)(105 + i), BladeType.TacticalKnife, BD);
            }
        }


        {
            // Knife 109 travels from 1.15 to 0.2 heights at x = 1.05 widths, just right of x = 1.
            // It is the only blade in this stage with mAuto set, and the table's last row names it
            // together with timer 50.
            BladeDesc BD = new BladeDesc();
            if (BD != null)
            {
                BD.mScale = 1.0f;
                BD.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 1.15f);
                BD.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.2f);
                BD.mRot1 = BD.mRot0 = (Mathf.PI * 0.5f);
                BD.mLayer = RenderLayer.Layer9;
                BD.mLockTime = 0.5f;
                BD.mMoveBackTime = 0.4f;
                BD.mAuto = true;
                BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, BD);
            }
        }

        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
