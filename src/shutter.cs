/*
 * Builds the Hard "Shutter" stage with three final buttons along y 0.8, a tactical knife over each
 * button, and three auto bone knives started one after another by timers. The start rows (source
 * id 1) target buttons 11 and 12, timer 50 and the staggered timers 57 to 59. Each of those timers
 * sends to one bone knife, and each bone knife has three rows back to itself. All three tactical
 * knives feed counter 20, whose row at 3 targets button 11.
 */
using UnityEngine;

public class Creator_Shutter : StageCreator
{
    public Creator_Shutter()
    {
    }


    public override string getName()
    {
        return "Shutter";
    }


    public override string getHint()
    {
        return "Be Fast.";
    }


    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }


    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc bladeDesc;

        // a_wait spaces the timer rows: timers 57, 58 and 59 get 1, 201 and 401.
        int a_wait = 200;
        
        {
            // Ids 11 and 12 are FinalButton ids created below, 102 to 104 are the tactical knives
            // and 107 to 109 are the bone knives. Timer 50 has one row to button 12 and one to
            // each tactical knife, all three with the same last value.
            int[] nums = new int[]
            {
                   1, 1, 0, 11, 3, 0,
                   1, 1, 0, 12, 3, 0,
    
                   1, 1, 0, 50, 3,  6,
                   1, 1, 0, 57, 25, 1,
                   1, 1, 0, 58, 25, 1 + a_wait,
                   1, 1, 0, 59, 25, 1 + a_wait * 2,
    
                  50, 4, 0, 12, 3, 1,
    
                  50, 4, 0, 102, 29, 90193,
                  50, 4, 0, 103, 29, 90193,
                  50, 4, 0, 104, 29, 90193,
    
                  57, 4, 0, 107, 19,  0,
                  58, 4, 0, 108, 19,  0,
                  59, 4, 0, 109, 19,  0,
    
                 102, 17, 0, 20, 5, 0,
                 103, 17, 0, 20, 5, 0,
                 104, 17, 0, 20, 5, 0,
    
                 107, 4, 0, 107, 31, 0,
                 107, 4, 0, 107, 13, 0,
                 107, 4, 0, 107, 19, 0,

                 108, 4, 0, 108, 31, 0,
                 108, 4, 0, 108, 13, 0,
                 108, 4, 0, 108, 19, 0,

                 109, 4, 0, 109, 31, 0,
                 109, 4, 0, 109, 13, 0,
                 109, 4, 0, 109, 19, 0,

                 20, 14, 3,  11, 3, 1,

        };

            // The trailing comma after the last row adds no element, so 156 ints give 26 rows.
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }


        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(58, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(59, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

   
        // Buttons sit at x 0.2, 0.5 and 0.8 of the width, at y 0.8.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.8f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.8f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.8f));


        for (int i = 0; i < 3; i++)
        {
            bladeDesc = new BladeDesc();

            if (bladeDesc != null)
            {
                bladeDesc.mScale = 1.4f;

                // All three bone knives get the same positions, from x -0.75 of the width and y
                // -0.1 to 1.1 of the height; they differ only in id 107 + i and layer 7 + i.
                bladeDesc.mPos0.set(-Game.mScreenX * 0.75f, -Game.mScreenY * 0.1f);
                bladeDesc.mPos1.set(-Game.mScreenX * 0.75f, Game.mScreenY * 1.1f);

                bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI / 2;
                bladeDesc.mLayer = (RenderLayer)(7 +  i);
                bladeDesc.mLockTime = 0.1f;
                bladeDesc.mMoveBackTime = 10.0f;
                bladeDesc.mAuto = true;

                BladeGame.mBladeGame.createBlade(107 + i, BladeType.BoneKnife, bladeDesc);
            }

        }

        for (int i = 0; i < 3; i++)
        {
            bladeDesc = new BladeDesc();

            if (bladeDesc != null)
            {
                bladeDesc.mScale = 0.69f;

                // Tactical knife x positions 0.2, 0.49 and 0.78 line up with buttons at 0.2, 0.5
                // and 0.8. Each goes from y 1.06 to 0.23 at rotation PI.
                bladeDesc.mPos0.set(Game.mScreenX * (0.2f + i * 0.29f), Game.mScreenY * 1.06f);
                bladeDesc.mPos1.set(Game.mScreenX * (0.2f + i * 0.29f), Game.mScreenY * 0.23f);

                bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI;
                bladeDesc.mLayer = (RenderLayer)(2 + i);
                // The lock time is 9999999 against a 4.0 return time, and unlike the bone knives
                // these have no mAuto.
                bladeDesc.mLockTime = 9999999.0f;
                bladeDesc.mMoveBackTime = 4.0f;

                // Ids 102 to 104 match the table rows to counter 20 and from timer 50.
                BladeGame.mBladeGame.createBlade(102 + i, BladeType.TacticalKnife, bladeDesc);
            }

        }

        StreamCreator.CloseCreatorStream();
    }
}
