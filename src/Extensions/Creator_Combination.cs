/*
 * Builds the "Combination" stage. A table of integer rows goes to the route manager, then three
 * stage counters, four final buttons, three saws and three drills are created inside the
 * creator-stream pair. The table links them through shared numbers: saws 107, 108 and 109 appear
 * alongside counters 27, 28 and 29. Each counter's block of rows steps through values 1 to 6 while
 * naming two of the drills 101, 102 and 103. Counter 27 is listed with drills 101 and 103, counter
 * 28 with 102 and 103, and counter 29 with 101 and 102, so each counter leaves out a different
 * drill.
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;
public class Creator_Combination : StageCreator
{
    public override String getName()
    {
        return "Combination";
    }
    public override String getHint()
    {
        return "Be Fast.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }


    // override these to publish stage.
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc desc;
        {
            // Rows are six or three ints wide and stored flat. After the three six-wide rows for
            // the drills, each saw gets three rows followed by a row holding its counter id (27,
            // 28 or 29) and 5. Each counter block then alternates a "counter, 14, n" row with a
            // drill row, twice for each n from 1 to 6. The drill rows end in 20704 for n up to 3
            // and 20705 from 4 on, and each block closes with "counter, 14, 6" and "counter, 3,
            // 0".
            int[] tab = { 
                            1,1,0, 101, 27, 0,
                            1,1,0, 102, 27, 0,
                            1,1,0, 103, 27, 0,
                            107, 43, 0,
                            107, 19, 0,
                            107, 4, 0,
                            27, 5, 0,
                            108, 43, 0,
                            108, 19, 0,
                            108, 4, 0,
                            28, 5, 0,
                            109, 43, 0,
                            109, 19, 0,
                            109, 4, 0,
                            29, 5, 0,
                            27, 14, 1,
                            101, 28, 20704, 
                            27, 14, 1,
                            103, 28, 20704, 
                            27, 14, 2,
                            101, 28, 20704, 
                            27, 14, 2,
                            103, 28, 20704, 
                            27, 14, 3,
                            101, 28, 20704, 
                            27, 14, 3,
                            103, 28, 20704, 
                            27, 14, 4,
                            101, 28, 20705, 
                            27, 14, 4,
                            103, 28, 20705, 
                            27, 14, 5,
                            101, 28, 20705, 
                            27, 14, 5,
                            103, 28, 20705, 
                            27, 14, 6,
                            101, 28, 20705, 
                            27, 14, 6,
                            103, 28, 20705, 
                            27, 14, 6,
                            27, 3, 0,
                            28, 14, 1,
                            102, 28, 20704, 
                            28, 14, 1,
                            103, 28, 20704, 
                            28, 14, 2,
                            102, 28, 20704, 
                            28, 14, 2,
                            103, 28, 20704, 
                            28, 14, 3,
                            102, 28, 20704, 
                            28, 14, 3,
                            103, 28, 20704, 
                            28, 14, 4,
                            102, 28, 20705, 
                            28, 14, 4,
                            103, 28, 20705, 
                            28, 14, 5,
                            102, 28, 20705, 
                            28, 14, 5,
                            103, 28, 20705, 
                            28, 14, 6,
                            102, 28, 20705, 
                            28, 14, 6,
                            103, 28, 20705, 
                            28, 14, 6,
                            28, 3, 0,
                            29, 14, 1,
                            101, 28, 20704, 
                            29, 14, 1,
                            102, 28, 20704, 
                            29, 14, 2,
                            101, 28, 20704, 
                            29, 14, 2,
                            102, 28, 20704, 
                            29, 14, 3,
                            101, 28, 20704, 
                            29, 14, 3,
                            102, 28, 20704, 
                            29, 14, 4,
                            101, 28, 20705, 
                            29, 14, 4,
                            102, 28, 20705, 
                            29, 14, 5,
                            101, 28, 20705, 
                            29, 14, 5,
                            102, 28, 20705, 
                            29, 14, 6,
                            101, 28, 20705, 
                            29, 14, 6,
                            102, 28, 20705, 
                            29, 14, 6,
                            29, 3, 0
    	            };

            // Three six-wide rows and 90 three-wide rows make 288 ints, so tab.Length / 6 passes
            // 48.
            RouteManager.mRouteManager.loadRuleTableL(tab.Length / 6, tab);
        }

        // Each counter id here matches the first value of one of the table's three counter blocks.
        new StageCounter(27, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(28, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(29, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Buttons 10 to 13 form two rows of two, at heights 0.39 and 0.57 of the screen. The 0.57
        // row is shifted 0.10 of screen width to the left of the 0.39 row.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.43f,
                                                                Game.mScreenY * 0.39f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.33f,
                                                                Game.mScreenY * 0.57f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.67f,
                                                                Game.mScreenY * 0.39f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.57f,
                                                                Game.mScreenY * 0.57f));


        // Each pass makes one saw and one drill, so i selects the column. Saw x is 0.30, 0.55 and
        // 0.80 of screen width, and drill x is 0.28, 0.50 and 0.72, for i = 0, 1 and 2.
        for (int i = 0; i < 3; ++i)
        {
            // up left
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.6f;

                // Saws start at 1.45 and end at 1.40 screen heights, both beyond mScreenY, a
                // change of 0.05 screen heights.
                desc.mPos0.set(Game.mScreenX * (0.30f + i * 0.25f), Game.mScreenY * 1.45f);
                desc.mPos1.set(Game.mScreenX * (0.30f + i * 0.25f), Game.mScreenY * 1.40f);

                desc.mRot0 = desc.mRot1 = 0;

                // Saws take layers 7 to 9 and ids 107 to 109, while drills take layers 1 to 3 and
                // ids 101 to 103, so the two sets share no id or layer.
                desc.mLayer = (RenderLayer)(7 + i);
                desc.mLockTime = 0.3f;
                desc.mMoveBackTime = 0.4f;
                desc.mAuto = true;

                BladeGame.mBladeGame.createBlade((ushort)(107 + i), BladeType.Saw, desc);
            }


            // down right
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;

                // Both drill poses are the same point, at -0.25 screen heights, with the same
                // rotation PI, so the two poses are identical.
                desc.mPos0.set(Game.mScreenX * (0.28f + i * 0.22f), -Game.mScreenY * 0.25f);
                desc.mPos1.set(Game.mScreenX * (0.28f + i * 0.22f), -Game.mScreenY * 0.25f);

                desc.mRot0 = desc.mRot1 = PI;

                desc.mLayer = (RenderLayer)(1 + i);
                desc.mAuto = true;

                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.Drill, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
