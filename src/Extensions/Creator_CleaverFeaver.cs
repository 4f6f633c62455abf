/*
 * Builds the "Cleaver Feaver" stage from six cleavers and one final button at the screen centre,
 * with no rule table. All creation happens between OpenCreatorStream and CloseCreatorStream. The
 * cleavers form three mirrored pairs: two large ones on the far left move vertically away from
 * mid-height, two small ones run along the bottom edge and two along the top edge. Within each
 * pair exactly one blade sets mFlip, and each of the six has its own id and layer (8, 7, 5, 4, 3,
 * 2).
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;
public class Creator_CleaverFeaver : StageCreator
{
    public override String getName()
    {
        return "Cleaver Feaver";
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

        // The single button sits at the exact centre, between the bottom and top horizontal pairs.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.50f,
                                            Game.mScreenY * 0.50f));

        BladeDesc desc;
        // left up
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.4f;

            // This cleaver starts at 0.58 of screen height and ends at -0.25. Blade 107 mirrors it
            // about 0.5, going from 0.42 to 1.25, so both cover 0.83 screen heights in opposite
            // directions.
            desc.mPos0.set(-Game.mScreenX * 0.73f, Game.mScreenY * 0.58f);
            desc.mPos1.set(-Game.mScreenX * 0.73f, -Game.mScreenY * 0.25f);

            desc.mRot0 = desc.mRot1 = -PIh;

            desc.mLayer = RenderLayer.Layer8;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 3.0f;

            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, desc);
        }

        // left down
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 1.4f;

            desc.mPos0.set(-Game.mScreenX * 0.73f, Game.mScreenY * 0.42f);
            desc.mPos1.set(-Game.mScreenX * 0.73f, Game.mScreenY * 1.25f);

            desc.mRot0 = desc.mRot1 = -PIh;

            desc.mLayer = RenderLayer.Layer7;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 3.0f;
            desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, desc);
        }
        // right left
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.5f;

            // This cleaver goes from 0.40 to 0.85 of screen width, while blade 104 goes from 0.60
            // to 0.15 on the same row at 0.98 of screen height. Their paths overlap between 0.40
            // and 0.60.
            desc.mPos0.set(Game.mScreenX * 0.40f, Game.mScreenY * 0.98f);
            desc.mPos1.set(Game.mScreenX * 0.85f, Game.mScreenY * 0.98f);

            desc.mRot0 = desc.mRot1 = 0;

            desc.mLayer = RenderLayer.Layer5;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 3.0f;
            desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, desc);
        }

        // right right
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.5f;

            desc.mPos0.set(Game.mScreenX * 0.60f, Game.mScreenY * 0.98f);
            desc.mPos1.set(Game.mScreenX * 0.15f, Game.mScreenY * 0.98f);

            desc.mRot0 = desc.mRot1 = 0;

            desc.mLayer = RenderLayer.Layer4;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 3.0f;

            BladeGame.mBladeGame.createBlade(104, BladeType.Cleaver, desc);
        }
        // right up
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.5f;

            // The top pair repeats the bottom pair's x paths at 0.02 of screen height, rotated by
            // PI, with a lock time of 2.0 instead of 0.1.
            desc.mPos0.set(Game.mScreenX * 0.40f, Game.mScreenY * 0.02f);
            desc.mPos1.set(Game.mScreenX * 0.85f, Game.mScreenY * 0.02f);

            desc.mRot0 = desc.mRot1 = PI;
            desc.mLayer = RenderLayer.Layer3;
            desc.mLockTime = 2.0f;
            desc.mMoveBackTime = 3.0f;

            BladeGame.mBladeGame.createBlade(103, BladeType.Cleaver, desc);
        }

        // right down
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.5f;

            desc.mPos0.set(Game.mScreenX * 0.60f, Game.mScreenY * 0.02f);
            desc.mPos1.set(Game.mScreenX * 0.15f, Game.mScreenY * 0.02f);

            desc.mRot0 = desc.mRot1 = PI;
            desc.mLayer = RenderLayer.Layer2;
            desc.mLockTime = 2.0f;
            desc.mMoveBackTime = 3.0f;
            desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
