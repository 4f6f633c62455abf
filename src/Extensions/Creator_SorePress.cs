/*
 * Builds the "Sore Press" stage from a rule table, four stage timers, seven final buttons, three
 * base blades and four drills, all inside the creator-stream pair. Timers 60, 59, 58 and 57 each
 * get a value in the table (1, 40, 25 and 15). Each timer's row is followed by a row naming one
 * drill, 110, 109, 108 and 107 in turn. Each drill then has a further pair of rows with 13 and 19.
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;
public class Creator_SorePress : StageCreator
{
    public override String getName()
    {
        return "Sore Press";
    }
    public override String getHint()
    {
        return "Be Fast.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }


    // override these to publish stage.
    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc desc;
        {
            int[] tab = { 
                            1, 1, 0, 60, 25, 1,
                            1, 1, 0, 59, 25, 40,
                            1, 1, 0, 58, 25, 25,
                            1, 1, 0, 57, 25, 15,
                            60, 4, 0,
                            110, 19, 0, 
                            59, 4, 0,
                            109, 19, 0, 
                            58, 4, 0,
                            108, 19, 0, 
                            57, 4, 0,
                            107, 19, 0, 
                            110, 13, 0,
                            110, 19, 0, 
                            109, 13, 0,
                            109, 19, 0, 
                            108, 13, 0,
                            108, 19, 0, 
                            107, 13, 0,
                            107, 19, 0
    	            };

            // Four six-wide rows and sixteen three-wide rows make 72 ints, so tab.Length / 6
            // passes 12.
            RouteManager.mRouteManager.loadRuleTableL(tab.Length / 6, tab);
        }

        // The timer ids match the first values of the table's three-wide timer rows and the fourth
        // values of its opening six-wide rows.
        new StageTimer(60, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(59, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(58, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.15f,
                                            Game.mScreenY * 0.89f));


        // Each pass builds one row at height 0.55, 0.35 or 0.15 for i = 0, 1 or 2. The row holds
        // two buttons (ids 11/12, 13/14 or 15/16) at x 0.45 and 0.80, and one base blade at the
        // same height.
        for (int i = 0; i < 3; ++i)
        {
            new FinalButton((ushort)(11 + i * 2), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.45f,
                                                                Game.mScreenY * (0.55f - i * 0.2f)));
            new FinalButton((ushort)(12 + i * 2), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.80f,
                                                                Game.mScreenY * (0.55f - i * 0.2f)));
            // left default
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.89f;

                desc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * (0.55f - i * 0.2f));
                // The end point keeps the start's height and moves from -0.1 to -0.8 screen
                // widths, both left of the screen's zero x.
                desc.mPos1.set(-Game.mScreenX * 0.8f, desc.mPos0.mY);

                desc.mRot0 = desc.mRot1 = -PIh;

                desc.mLayer = (RenderLayer)(1 + i);
                // For i = 0, 1 and 2, lock time is 4.0, 2.5 and 1.0, and move-back time is 2.5,
                // 2.0 and 1.5.
                desc.mLockTime = 4.0f - i * 1.5f;
                desc.mMoveBackTime = 2.5f - i * 0.5f;

                BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.Base, desc);
            }
        }


        for (int i = 0; i < 4; ++i)
        {
            // left down
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;

                desc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.97f);
                // All four drills start at 0.97 screen heights and end at 0.65, 0.45, 0.25 and
                // 0.05 for i = 0 to 3, paired with ids 110 to 107 and layers 10 to 7.
                desc.mPos1.set(-Game.mScreenX * 0.1f, Game.mScreenY * (0.65f - i * 0.2f));

                desc.mRot0 = desc.mRot1 = -PIh;

                desc.mLayer = (RenderLayer)(10 - i);
                // Lock time rises by 0.1 per drill (0.1 to 0.4), and move-back time rises by 0.35
                // per drill (1.2 to 2.25).
                desc.mLockTime = 0.1f + i * 0.1f;
                desc.mMoveBackTime = 1.2f + i * 0.35f;
                desc.mAuto = true;

                BladeGame.mBladeGame.createBlade((ushort)(110 - i), BladeType.Drill, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
