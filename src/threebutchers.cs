/*
 * Builds the Normal "Three Butchers" stage with three auto bone knives, ids 103 to 105, on a
 * circle of radius 800 around the centre button. Start rows give timers 53 to 55 staggered values,
 * and each timer targets one knife. Each knife feeds its own counter, 23 to 25. Each counter sends
 * rows back to its knife (nine, six and three of them) and ends with a row pointing at itself.
 */
using UnityEngine;

public class Creator_ThreeButchers : StageCreator
{
    public Creator_ThreeButchers()
    {
    }


    public override string getName()
    {
        return "Three Butchers";
    }


    public override string getHint()
    {
        return "Be Fast.";
    }


    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }


    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc bladeDesc;

        // a_wait staggers the start values, so timers 53, 54 and 55 get 10, 40 and 70.
        int a_wait = 30;
        {
            // Counter 23 sends last values 0, 1 and 2 in groups of three over third-column values
            // 1 to 9. Counter 24 sends them in groups of two over 1 to 6, and counter 25 sends one
            // each over 1 to 3. Each counter's final row, at its top value, targets the counter
            // itself.
            int[] nums = new int[]
            {
                  1, 1, 0, 53, 25, 10,
                  1, 1, 0, 54, 25, 10 + a_wait,
                  1, 1, 0, 55, 25, 10 + a_wait * 2,

                 53, 4, 0, 103, 19, 0,
                 54, 4, 0, 104, 19, 0,
                 55, 4, 0, 105, 19, 0,

                 103, 13, 0, 23, 5, 0,
                 104, 13, 0, 24, 5, 0,
                 105, 13, 0, 25, 5, 0,
                 

                  23, 14, 1, 103, 19,  0,
                  23, 14, 2, 103, 19,  0,
                  23, 14, 3, 103, 19,  0,
                  23, 14, 4, 103, 19,  1,
                  23, 14, 5, 103, 19,  1,
                  23, 14, 6, 103, 19,  1,
                  23, 14, 7, 103, 19,  2,
                  23, 14, 8, 103, 19,  2,
                  23, 14, 9, 103, 19,  2,
                  23, 14, 9, 23, 3, 0,
    
                  24, 14, 1, 104, 19,  0,
                  24, 14, 2, 104, 19,  0,
                  24, 14, 3, 104, 19,  1,
                  24, 14, 4, 104, 19,  1,
                  24, 14, 5, 104, 19,  2,
                  24, 14, 6, 104, 19,  2,
                  24, 14, 6, 24, 3, 0,
    
                  25, 14, 1, 105, 19,  0,
                  25, 14, 2, 105, 19,  1,
                  25, 14, 3, 105, 19,  2,
                  25, 14, 3, 25, 3, 0
        };

            // The 180 ints give 30 rows.
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }

        new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);


        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));


        float rot = 0.0f;
        float r = 800;

        for (int i = 0; i < 3; i++)
        {
            bladeDesc = new BladeDesc();

            if (bladeDesc != null)
            {

                bladeDesc.mScale = 0.6f;

                // Knives sit at angles 0, 2PI/3 and 4PI/3 (about 0, 2.094 and 4.189 radians), 800
                // raw units from the screen-scaled centre.
                bladeDesc.mPos0.set(Game.mScreenX * 0.5f + r * Mathf.Cos(rot), Game.mScreenY * 0.5f + r * Mathf.Sin(rot));
                // mPos1 copies mPos0, so the knife does not change place. Only its rotation
                // changes, by +0.5 from 1.48 - rot, which is 1.48, -0.614 and -2.709 for the three
                // knives.
                bladeDesc.mPos1.set(bladeDesc.mPos0.mX, bladeDesc.mPos0.mY);

                bladeDesc.mRot0 = (float)1.48 - rot;
                bladeDesc.mRot1 = bladeDesc.mRot0 + 0.5f;
                bladeDesc.mLayer = (RenderLayer)(3 + i);
                // Lock 0.1 and return 0.4 for all three knives, on layers 3 to 5.
                bladeDesc.mLockTime = 0.1f;
                bladeDesc.mMoveBackTime = 0.4f;
                bladeDesc.mAuto = true;

                BladeGame.mBladeGame.createBlade(103 + i, BladeType.BoneKnife, bladeDesc);
            }

            // A third of a turn per pass spaces the three knives evenly around the circle.
            rot += Mathf.PI * 2 / 3;
        }

        StreamCreator.CloseCreatorStream();
    }
}
