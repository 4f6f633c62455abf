/// <summary>
/// Builds the "Rise and Fall" stage. It places five final buttons (10–14) on a descending diagonal,
/// each with a drill (102–106) set 0.82 heights above it, plus timer 50 and counters 20, 21 and 22.
/// All are created between opening and closing the creator stream. In the rule table, counter 20
/// rows name all five drills, the drill rows name counter 21, one counter 21 row names counter 22,
/// and counter 22 rows name buttons 14 down to 11.
/// </summary>
public class Creator_Stairs : StageCreator
{
    public Creator_Stairs()
    {

    }

    public override string getName()
    {
        return "Stairs";
    }

    public override string getDispName()
    {
        return "Rise and Fall";
    }

    public override string getHint()
    {
        return "You'll want to lock all those drills into place before going after the buttons.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // There are 33 six-int rows. Each drill from 102 to 106 has the same two rows,
            // differing only in its ID.
            int[] data = {
                1,1,0,50, 3, 1,       1,1,0,11,3,0,       1,1,0,12,3,0,       1,1,0,13,3,0,   1,1,0,14,3,0,
                50,4,0,         50, 25,250,     50,4,0,         20,5,0,
                20,14,1,102,27,0,       20,14,1,103,27,0,  20,14,1,104,27,0,  20,14,1,105,27,0,  20,14,1,106,27,0,
                20,14,2,102,27,1,       20,14,2,103,27,1,  20,14,2,104,27,1,  20,14,2,105,27,1,  20,14,2,106,27,1,
                20,14,2,20,3,0,
                102,17,0,21,5,0,       102,4,0,21,6,0,
                103,17,0,21,5,0,       103,4,0,21,6,0,
                104,17,0,21,5,0,       104,4,0,21,6,0,
                105,17,0,21,5,0,       105,4,0,21,6,0,
                106,17,0,21,5,0,       106,4,0,21,6,0,
                21,14,5,22,5,0,
                22,14,1,14,3,1,        22,14,2,13,3,1,  22,14,3,12,3,1,         22,14,4,11,3,1
                };

            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }        

        /* BEGIN STAGE DATA */
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);

        float bTop = 0.7f;

        for (int i = 0; i < 5; ++i)
        {
            // The column x is 0.14 + 0.18i: 0.14, 0.32, 0.50, 0.68 and 0.86 widths.
            float x = Game.mScreenX * (0.14f + i * 0.18f);

            // Button y is 0.7 − 0.12i, running from 0.70 down to 0.22 heights.
            new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0,
                new VectF(x, Game.mScreenY * (bTop - i * 0.12f)));

            BladeDesc BD = new BladeDesc();
            if (BD != null)
            {
                BD.mScale = 1.0f;
                // Drill 102+i starts at 1.52 − 0.12i heights (1.52 to 1.04), always 0.82 above its
                // button, and its mPos1 is 0.21 heights further out.
                BD.mPos0 = new VectF(x, Game.mScreenY * 1.52f
                    - Game.mScreenY * (i * 0.12f));
                BD.mPos1 = new VectF(x, BD.mPos0.mY + Game.mScreenY * 0.21f);
                BD.mRot1 = BD.mRot0 = 0;
                BD.mLayer = RenderLayer.Layer2 + i;
                // Lock time falls as i rises: 1.5 + 0.5·(5 − i) gives 4.0 for drill 102 and 2.0
                // for drill 106.
                BD.mLockTime = 1.5f + (5 - i) * 0.5f;
                BD.mMoveBackTime = 0.5f;
                BladeGame.mBladeGame.createBlade((ushort)(102 + i), BladeType.Drill, BD);
            }
        }

        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
