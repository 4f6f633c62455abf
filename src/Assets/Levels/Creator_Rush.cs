/// <summary>
/// Builds the "What A Rush" stage. It creates a five-by-four grid of final buttons (IDs 10–29),
/// four timers (50–53), one counter (30) and three auto, silent tactical knives (101–103) that
/// share one path. The rule table ties timers 51, 52 and 53 to knives 101, 102 and 103, and counter
/// 30 rows name those timers with 1, 21 and 41 in the last column. All objects are created between
/// opening and closing the creator stream.
/// </summary>
public class Creator_Rush : StageCreator
{
    public Creator_Rush()
    {

    }

    public override string getName()
    {
        return "Rush";
    }

    public override string getDispName()
    {
        return "What A Rush";
    }

    public override string getHint()
    {
        return "Get on this one quickly!  Don't wait.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // There are 14 six-int rows (84 ints). Each knife from 101 to 103 gets the same pair
            // of rows differing only in its ID.
            int[] data = {
                 1,1,0,50,3,4,     50,4,0 ,       30,5,0,       30, 14, 1, 51, 25, 1,
                 30, 14, 1,52, 25, 21,  30, 14, 1, 53, 25, 41,  51,4,0,101,19,0, 52,4,0,102,19,0,   53, 4, 0, 103, 19, 0,
                 101,4,0,101,31,0,       101,13,0,101,19,0,       102,4,0,102,31,0,       102,13,0,102,19,0,
                 103,4,0,103,31,0,       103,13,0,103,19,0
                };

            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }

        /* BEGIN STAGE DATA */

        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(30, ExecuteLayer.Layer0, RenderLayer.Layer0);

        for (int j = 0; j < 5; ++j)
        {
            for (int i = 0; i < 4; ++i)
            {
                // The grid columns fall at 0.13, 0.375, 0.62 and 0.865 widths.
                float x = Game.mScreenX * 0.13f + i * Game.mScreenX * 0.245f;
                // The grid rows run from 0.87 heights downward in steps of 0.185: 0.87, 0.685,
                // 0.5, 0.315 and 0.13.
                float y = Game.mScreenY - 0.13f * Game.mScreenY - j * Game.mScreenY * 0.185f;

                // ID = 10 + i + 4j numbers the buttons row by row; for example, i = 3, j = 4 gives
                // 29, the last one.
                new FinalButton((ushort)(10 + i + j * 4), ExecuteLayer.Layer0, RenderLayer.Layer0,
                    new VectF(x, y));
            }
        }

        for (int i = 0; i < 3; ++i)
        {
            BladeDesc BD = new BladeDesc();
            if (BD != null)
            {
                BD.mScale = 1.0f;
                // All three knives share the same path, from −0.1 to 1.1 heights at x = −0.05
                // widths, just left of x = 0. Only their ID and layer differ.
                BD.mPos0 = new VectF(-Game.mScreenX * 0.05f, -Game.mScreenY * 0.1f);
                BD.mPos1 = new VectF(-Game.mScreenX * 0.05f, Game.mScreenY * 1.1f);
                BD.mRot1 = BD.mRot0 = -(float)(System.Math.PI * 0.5f);
                BD.mLayer = RenderLayer.Layer1 + i;
                BD.mLockTime = 0.05f;
                BD.mMoveBackTime = 1.2f;
                BD.mAuto = true;
                BD.mSilent = true;
                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.TacticalKnife, BD);
            }
        }

        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
