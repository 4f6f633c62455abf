/*
 * Builds the "Carousel" stage. createStage opens the creator stream and loads a flat table of
 * integer rows into the route manager. It then adds one stage counter and one final button,
 * creates a ring of eight bone knives around the screen centre and two smaller knives that swing
 * in opposite directions, and closes the stream. Every object is created between OpenCreatorStream
 * and CloseCreatorStream. Numbers in the table repeat ids used below: 101 to 110 for blades, 20
 * for the counter and 10 for the button.
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;
public class Creator_Carousel : StageCreator
{
    public override String getName()
    {
        return "Carousel";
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
            // it is the last value in the rows for blades 110 down to 103 whose fifth entry is 26.
            // Blades 102 and 101 get 1024 in that slot, so changing it affects only the ring
            // blades.
            int it = -700;
            // Rows are either six or three integers wide and are stored one after another, so
            // changing the width of any row moves every row after it.
            int[] tab = { // action program
                            1, 1, 0, 10, 3, 0,
                            1, 1, 0, 110, 25, 35,
                            1, 1, 0, 110, 26, it,
                            1, 1, 0, 109, 25, 35,
                            1, 1, 0, 109, 26, it,
                            1, 1, 0, 108, 25, 35,
                            1, 1, 0, 108, 26, it,
                            1, 1, 0, 107, 25, 35,
                            1, 1, 0, 107, 26, it,
                            1, 1, 0, 106, 25, 35,
                            1, 1, 0, 106, 26, it,
                            1, 1, 0, 105, 25, 35,
                            1, 1, 0, 105, 26, it,
                            1, 1, 0, 104, 25, 35,
                            1, 1, 0, 104, 26, it,
                            1, 1, 0, 103, 25, 35,
                            1, 1, 0, 103, 26, it,
                            1, 1, 0, 102, 25, 35,
                            1, 1, 0, 102, 26, 1024,
                            1, 1, 0, 101, 25, 35,
                            1, 1, 0, 101, 26, 1024,
                            1, 1, 0, 110, 33, 179301,
                            1, 1, 0, 109, 33, 179301,
                            1, 1, 0, 108, 33, 179301,
                            1, 1, 0, 107, 33, 179301,
                            1, 1, 0, 106, 33, 179302,
                            1, 1, 0, 105, 33, 179302,
                            1, 1, 0, 104, 33, 179302,
                            1, 1, 0, 103, 33, 179302,
                            101, 17, 0,
                            20, 5, 0,
                            101, 4, 0,
                            20, 6, 0,
                            102, 17, 0,
                            20, 5, 0,
                            102, 4, 0,
                            20, 6, 0,
                            20, 14, 2,
                            10, 3, 1
    	            };

            // The row count is tab.Length / 6 with integer division. This array holds 29 six-wide
            // rows and 10 three-wide rows, 204 ints in all, so 34 is passed along with the whole
            // array.
            RouteManager.mRouteManager.loadRuleTableL(tab.Length / 6, tab);
        }



        // Counter id 20 and button id 10 match the first-column values 20 and 10 in the table's
        // closing three-wide rows.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.50f,
                                            Game.mScreenY * 0.85f));

        // Ring ids run from 110 down to 103, which leaves 101 and 102 free for the two swinging
        // knives created after the loop. createBlade takes a ushort id, hence the cast.
        for (int i = 0; i < 8; ++i)
        {
            desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.6f;

                // Both poses sit at the screen centre, so the ring knives differ from one another
                // only in rotation and layer.
                desc.mPos0.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.5f);
                desc.mPos1.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.5f);

                // i * PI / 4 spaces the eight knives evenly over a full turn: 0, PI/4, PI/2 and so
                // on up to 7 PI/4 for i = 0 to 7.
                desc.mRot0 = desc.mRot1 = i * PI / 4.0f;

                // Layers run from 10 down to 3, so no ring knife shares a layer with the swinging
                // knives on Layer2 and Layer1.
                desc.mLayer = (RenderLayer)(10 - i);
                desc.mJustRot = 0.015f;

                BladeGame.mBladeGame.createBlade((ushort)(110 - i), BladeType.BoneKnife, desc);
            }
        }


        // counter clock wise
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.4f;

            desc.mPos0.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.5f);
            desc.mPos1.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.5f);

            // The angles straddle PI by 0.07 and sweep +2.8 radians, roughly from 3.2116 to
            // 6.0116. Blade 101 below uses -0.07 and -2.8 instead.
            desc.mRot0 = PI + 0.07f;
            desc.mRot1 = desc.mRot0 + 2.8f;

            desc.mLayer = RenderLayer.Layer2;
            desc.mLockTime = 10;
            desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, desc);
        }

        // clock wise
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.4f;

            desc.mPos0.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.5f);
            desc.mPos1.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.5f);

            desc.mRot0 = PI - 0.07f;
            desc.mRot1 = desc.mRot0 - 2.8f;

            desc.mLayer = RenderLayer.Layer1;
            desc.mLockTime = 10;
            // This value differs from the 1.0 used by blade 102, while both knives share a lock
            // time of 10.
            desc.mMoveBackTime = 2.0f;
            desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, desc);
        }
        // This is the matching close for the OpenCreatorStream call at the top of createStage.
        StreamCreator.CloseCreatorStream();
    }
}
