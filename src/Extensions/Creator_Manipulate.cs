/*
 * Builds the "Manipulate" stage from a rule table, three stage counters (20, 21, 22), one final
 * button and three blades: a large cleaver (109), a long tactical knife (107) and a tiny tactical
 * knife labelled as a button (103). The table links them by number: counter 20 steps through
 * values 1 to 6, and for each value there are rows naming blade 103, blade 107 and counter 22.
 * Blade 107's rows with 3 in the middle carry 150, 300, 450, 600, 750 and 900, rising by 150 per
 * step, and then 0. All creation happens between OpenCreatorStream and CloseCreatorStream.
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;

public class Creator_Manipulate : StageCreator
{
    public override String getName()
    {
        return "Manipulate";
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
            // The first three rows are six wide and name blades 103 and 107. Later rows are three
            // wide, with rows like "20, 14, n" grouping the rows for each value n.
            int[] tab = { 
                            1, 1, 0, 103, 35, 36,
                            1, 1, 0, 103, 10, 0,
                            1, 1, 0, 107, 3, 150,
                            109, 43, 0,
                            107, 19, 0,
                            107, 22, 0,
                            20, 5, 0,
                            107, 13, 0,
                            20, 3, 0,
                            107, 13, 0,
                            107, 3, 150,
                            107, 13, 0,
                            21, 5, 0,
                            // action = 1
                            20, 14, 1,
                            103, 9, 0,
                            20, 14, 1,
                            107, 3, 300,
                            20, 14, 1,
                            22, 5, 0,
                            //action = 2
                            20, 14, 2,
                            103, 9, 0,
                            20, 14, 2,
                            107, 3, 450,
                            20, 14, 2,
                            22, 5, 0,
                            //action = 3
                            20, 14, 3,
                            103, 9, 0,
                            20, 14, 3,
                            107, 3, 600,
                            20, 14, 3,
                            22, 5, 0,
                            //action = 4
                            20, 14, 4,
                            103, 9, 0,
                            20, 14, 4,
                            107, 3, 750,
                            20, 14, 4,
                            22, 6, 0,
                            20, 14, 4,
                            21, 3, 100,
                            //action = 5
                            20, 14, 5,
                            103, 9, 0,
                            20, 14, 5,
                            107, 3, 900,
                            20, 14, 5,
                            22, 6, 0,
                            //action = 6
                            20, 14, 6,
                            103, 9, 0,
                            20, 14, 6,
                            107, 3, 0,
                            20, 14, 6,
                            22, 6, 0,
                            21, 14, 1,
                            21, 3, 0,
                            21, 14, 100,
                            103, 11, -1,
                            21, 14, 101,
                            103, 11, -1,
                            21, 14, 101,
                            21, 3, 0,
                            22, 14,
                            21, 109, 19, 0,
    	            };

            // The array holds 192 ints, so tab.Length / 6 passes 32.
            RouteManager.mRouteManager.loadRuleTableL(tab.Length / 6, tab);
        }



        // Counter ids 20, 21 and 22 are the first values of the table's counter rows.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.16f,
                                                                Game.mScreenY * 0.56f));
        // left up
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.1f;

            // The cleaver sits off the left edge, at -0.05 screen width and 1.3 screen heights.
            // Its two poses differ only by 0.5 radians of rotation.
            desc.mPos0.set(-Game.mScreenX * 0.05f, Game.mScreenY * 1.3f);
            desc.mPos1.set(-Game.mScreenX * 0.05f, Game.mScreenY * 1.3f);

            desc.mRot0 = 0f;
            desc.mRot1 = 0.5f;

            desc.mLayer = RenderLayer.Layer9;
            // This lock time of 999999 is far above the 0.1 used by blade 107 in this stage.
            desc.mLockTime = 999999.0f;
            desc.mMoveBackTime = 4.0f;
            desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, desc);
        }

        // up side
        float length = 1500.0f;
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;

            desc.mRot0 = desc.mRot1 = 0f;

            desc.mPos0.set(Game.mScreenX * 0.85f, Game.mScreenY * 0.95f);
            // The end point is the start plus length along (sin rot0, cos rot0). With rot0 = 0
            // that is (0, 1500), so the end lies 1500 units along +y from 0.95 screen heights.
            desc.mPos1.set(desc.mPos0.mX + length * (float)Math.Sin(desc.mRot0), desc.mPos0.mY + length * (float)Math.Cos(desc.mRot0));

            desc.mLayer = RenderLayer.Layer7;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 2.0f;

            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, desc);
        }

        //button
        desc = new BladeDesc();
        if (desc != null)
        {
            // Scale 0.17 is the smallest in this stage, and this blade alone sets mJustRot. Its
            // two poses match in both position and angle.
            desc.mScale = 0.17f;

            desc.mPos0.set(Game.mScreenX * 0.55f, Game.mScreenY * 0.18f);
            desc.mPos1.set(Game.mScreenX * 0.55f, Game.mScreenY * 0.18f);

            desc.mRot0 = 0f;
            desc.mRot1 = 0f;

            desc.mLayer = RenderLayer.Layer3;
            desc.mFlip = true;
            desc.mJustRot = -0.04f;

            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, desc);
        }

        
        StreamCreator.CloseCreatorStream();
    }
}
