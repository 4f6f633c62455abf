/*
 * Builds the Nightmare "IQ Test" stage, which has the largest rule table here. Four auto base
 * blades, ids 101 to 104, sit on a circle around the single final button, and each is tied to one
 * of timers 51 to 54. Four auto cleavers, ids 106 to 109, sit in a two-by-two grid. Each cleaver
 * feeds its own counter (36 to 39), shared counter 20 and one of counters 21 to 24. Timer 50,
 * reached from counter 20, has rows toward every cleaver, counters 36 to 39 and 20, and counter
 * 30. Timer 60, reached from counter 30, points back at counters 21 to 24 and 30.
 */
using UnityEngine;

public class Creator_IQTest : StageCreator
{
    public Creator_IQTest()
    {
    }


    public override string getName()
    {
        return "IQ Test";
    }


    public override string getHint()
    {
        return "Be Fast.";
    }


    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // a_wait is the step between the four rows each counter 21 to 24 sends to its timer. It
        // gives 63, 126, 189 and 252, paired with third-column values 11, 21, 31 and 41.
        int a_wait = 63;
        {
            // Each cleaver 106 to 109 has a row to its own counter 36 to 39, one to counter 20
            // with 10, and one to its own counter 21 to 24 with 20. Each of counters 36 to 39
            // points back at its cleaver at third-column value 1.
            int[] nums = new int[]
            {
                106, 43, 0, 36, 5, 0,
                106, 17, 0, 20, 15, 10,
                106, 17, 0, 21, 46, 20,
                36, 14, 1, 106, 19, 0,

                107, 43, 0, 37, 5, 0,
                107, 17, 0, 20, 15, 10,
                107, 17, 0, 22, 46, 20,
                37, 14, 1, 107, 19, 0,

                108, 43, 0, 38, 5, 0,
                108, 17, 0, 20, 15, 10,
                108, 17, 0, 23, 46, 20,
                38, 14, 1, 108, 19, 0,

                109, 43, 0, 39, 5, 0,
                109, 17, 0, 20, 15, 10,
                109, 17, 0, 24, 46, 20,
                39, 14, 1, 109, 19, 0,

                20, 14, 40, 50, 25, 30,

                50, 4, 40, 106, 18, 0,
                50, 4, 40, 107, 18, 0,
                50, 4, 40, 108, 18, 0,
                50, 4, 40, 109, 18, 0,

                50, 4, 40, 36, 3, 0,
                50, 4, 40, 37, 3, 0,
                50, 4, 40, 38, 3, 0,
                50, 4, 40, 39, 3, 0,
                50, 4, 40, 20, 3, 0,

                50, 4, 40, 30, 5, 0,

                30, 14, 1, 21, 5, 0,
                30, 14, 1, 22, 5, 0,
                30, 14, 1, 23, 5, 0,
                30, 14, 1, 24, 5, 0,

                30, 14, 1, 60, 3, 4,

                21, 14, 11, 51, 25, a_wait,
                21, 14, 21, 51, 25, a_wait * 2,
                21, 14, 31, 51, 25, a_wait * 3,
                21, 14, 41, 51, 25, a_wait * 4,
    
                22, 14, 11, 52, 25, a_wait,
                22, 14, 21, 52, 25, a_wait * 2,
                22, 14, 31, 52, 25, a_wait * 3,
                22, 14, 41, 52, 25, a_wait * 4,

                23, 14, 11, 53, 25, a_wait,
                23, 14, 21, 53, 25, a_wait * 2,
                23, 14, 31, 53, 25, a_wait * 3,
                23, 14, 41, 53, 25, a_wait * 4,

                24, 14, 11, 54, 25, a_wait,
                24, 14, 21, 54, 25, a_wait * 2,
                24, 14, 31, 54, 25, a_wait * 3,
                24, 14, 41, 54, 25, a_wait * 4,

                51, 4, 0, 101, 19, 0,
                52, 4, 0, 102, 19, 0,
                53, 4, 0, 103, 19, 0,
                54, 4, 0, 104, 19, 0,

                60, 4, 0, 30, 3, 0,
                60, 4, 0, 21, 3, 0,
                60, 4, 0, 22, 3, 0,
                60, 4, 0, 23, 3, 0,
                60, 4, 0, 24, 3, 0
            };

            // The 342 ints give 57 rows.
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }


        // Timer ids 50 to 54 and 60, and counter ids 20 to 24, 30 and 36 to 39, all match ids in
        // the table; none of these objects is kept in a variable.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(60, ExecuteLayer.Layer0, RenderLayer.Layer0);
   
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(30, ExecuteLayer.Layer0, RenderLayer.Layer0);


        new StageCounter(36, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(37, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(38, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(39, ExecuteLayer.Layer0, RenderLayer.Layer0);


        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);


        // The button at (0.31, 0.412) of the screen is also the centre of the blade circle below.
        float px = 0.31f;
        float py = 0.412f;

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * px, Game.mScreenY * py)); 


        float rot = 0.0f;
        // r and d are raw units added to the screen-scaled centre, not fractions of the screen.
        // Each blade's first position is 390 from the centre and its second is 590.
        float r = 390;
        float d = 200;

        float gx = 0.25f;
        float gy = 0.22f;

        for (int i = 0; i < 4; i++)
        {
            {
                BladeDesc bladeDesc = new BladeDesc();

                if (bladeDesc != null)
                {
                    float scale = 0.22f;

                    bladeDesc.mScale = scale;

                    // For rot = 0, PI/2, PI and 3PI/2, mRot = PI/2 - rot gives 1.571, 0, -1.571
                    // and -3.142, so each blade's angle follows its spoke.
                    bladeDesc.mPos0.set(Game.mScreenX * px + r * Mathf.Cos(rot), Game.mScreenY * py + r * Mathf.Sin(rot));
                    bladeDesc.mPos1.set(Game.mScreenX * px + (r + d) * Mathf.Cos(rot), Game.mScreenY * py + (r + d) * Mathf.Sin(rot));
                    bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI / 2 - rot;
                    bladeDesc.mLayer = (RenderLayer)(1 + i);
                    // Lock times rise by 0.7 per blade: 1.0, 1.7, 2.4 and 3.1.
                    bladeDesc.mLockTime = 1.0f + i * 0.7f;
                    bladeDesc.mMoveBackTime = 0.6f;
                    bladeDesc.mAuto = true;

                    // Ids 101 to 104 match the rows coming from timers 51 to 54.
                    BladeGame.mBladeGame.createBlade(101 + i, BladeType.Base, bladeDesc);
                }

                // Each pass adds a quarter turn, so four passes cover the full circle.
                rot += Mathf.PI / 2;
            }

            {
                BladeDesc bladeDesc = new BladeDesc();

                if (bladeDesc != null)
                {
                    float scale = 0.2f;

                    bladeDesc.mScale = scale;

                    // i / 2 is integer division, so the column index is 0, 0, 1, 1 and i % 2 is 0,
                    // 1, 0, 1. The cleavers land at (0.59, 0.76), (0.59, 0.98), (0.84, 0.76) and
                    // (0.84, 0.98).
                    bladeDesc.mPos0.set(Game.mScreenX * (0.59f + i / 2 * gx), Game.mScreenY * (0.76f + i % 2 * gy));
                    bladeDesc.mPos1.set(Game.mScreenX * (0.59f + i / 2 * gx), Game.mScreenY * (0.76f + i % 2 * gy));

                    bladeDesc.mRot0 = 0.0f;
                    bladeDesc.mRot1 = bladeDesc.mRot0 - 0.3f;
                    bladeDesc.mLayer = (RenderLayer)(6 + i);
                    // The 999999 lock time pairs with a 0.3 return time, and the rotation goes
                    // from 0 to -0.3.
                    bladeDesc.mLockTime = 999999;
                    bladeDesc.mMoveBackTime = 0.3f;
                    bladeDesc.mAuto = true;

                    // Ids 106 to 109 are the sources of the first sixteen table rows.
                    BladeGame.mBladeGame.createBlade(106 + i, BladeType.Cleaver, bladeDesc);


                }

             
            }
        }

       

        StreamCreator.CloseCreatorStream();
    }
}
