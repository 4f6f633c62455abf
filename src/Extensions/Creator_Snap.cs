/*
 * Builds the "Snap" stage from a rule table for blades 108 and 109, four final buttons, two large
 * cleavers near the left edge and two base blades that start beyond the right edge, all inside the
 * creator-stream pair. The cleavers form a mirrored pair about mid-height and turn 0.7 radians in
 * opposite directions. The two base blades are mirrored top and bottom and move along lines
 * computed from a shared length. One table row for 109 carries 108 as its last value, so both
 * cleaver ids appear in a single row.
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;
public class Creator_Snap : StageCreator
{
    public override String getName()
    {
        return "Snap";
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
            int[] tab = { 
                            1, 1, 0, 108, 25, 700, 
                            1, 1, 0, 108, 26, 10, 
                            1,1,0, 109, 25, 700, 
                            1,1,0, 109, 26, 10, 
                            1,1,0, 109, 23, 108, 
                            1, 1, 0, 108, 19, 0,
                            108, 13, 0,
                            108, 19, 0
    	            };

            // Six six-wide rows and two three-wide rows make 42 ints, so tab.Length / 6 passes 7.
            RouteManager.mRouteManager.loadRuleTableL(tab.Length / 6, tab);
        }

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f,
                                            Game.mScreenY * 0.50f));

        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.54f,
                                            Game.mScreenY * 0.50f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.77f,
                                            Game.mScreenY * 0.40f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.77f,
                                            Game.mScreenY * 0.60f));


        // randomness offsets the two cleavers by 0.01 screen heights from the centre: 0.51 for
        // blade 108 and 0.49 for blade 109.
        float randomness = 0.01f;

        // up side
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.33f;

            desc.mPos0.set(Game.mScreenX * 0.01f, Game.mScreenY * (0.5f + randomness));
            desc.mPos1.set(Game.mScreenX * 0.01f, Game.mScreenY * (0.5f + randomness));

            desc.mRot0 = PIh;
            // Blade 108 goes from PIh to PIh - 0.7, and blade 109 from PIh to PIh + 0.7, so the
            // pair open in opposite directions from the same angle.
            desc.mRot1 = desc.mRot0 - 0.7f;

            desc.mLayer = RenderLayer.Layer8;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 2.0f;
            desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, desc);
        }


        // down side
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.33f;

            desc.mPos0.set(Game.mScreenX * 0.01f, Game.mScreenY * (0.5f - randomness));
            desc.mPos1.set(Game.mScreenX * 0.01f, Game.mScreenY * (0.5f - randomness));

            desc.mRot0 = PIh;
            desc.mRot1 = desc.mRot0 + 0.7f;

            desc.mLayer = RenderLayer.Layer9;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 2.0f;
            desc.mFlip = true;
            desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, desc);
        }

        float length = 1100.0f;
        // up
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;

            desc.mRot0 = desc.mRot1 = 2.0707965f;

            // The start is at 1.35 screen widths, beyond mScreenX, and the end point computed next
            // lies further right still.
            desc.mPos0.set(Game.mScreenX * 1.35f, Game.mScreenY * 0.18f);
            // With rot0 = 2.0707965, sin is about 0.8776 and cos about -0.4794, so the end point
            // is the start plus about (965.3, -527.4).
            desc.mPos1.set(desc.mPos0.mX + length * (float)Math.Sin(desc.mRot0), desc.mPos0.mY + length * (float)Math.Cos(desc.mRot0));

            desc.mLayer = RenderLayer.Layer5;
            desc.mLockTime = 0.2f;
            desc.mMoveBackTime = 2.0f;

            BladeGame.mBladeGame.createBlade(105, BladeType.Base, desc);
        }

        // down
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.0f;

            desc.mRot0 = desc.mRot1 = 1.0707963267948966192313216916398f;

            desc.mPos0.set(Game.mScreenX * 1.35f, Game.mScreenY * 0.82f);
            // Here sin is about 0.8776 and cos about 0.4794, giving an offset of about (965.3,
            // 527.4). That is the same x travel as blade 105 with y mirrored, matching the
            // mirrored start heights 0.18 and 0.82.
            desc.mPos1.set(desc.mPos0.mX + length * (float)Math.Sin(desc.mRot0), desc.mPos0.mY + length * (float)Math.Cos(desc.mRot0));

            desc.mLayer = RenderLayer.Layer4;
            desc.mLockTime = 0.2f;
            desc.mMoveBackTime = 2.0f;
            desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(104, BladeType.Base, desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
