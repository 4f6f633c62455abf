/*
 * Builds the "Ominous Machinery" stage from a four-row rule table, three final buttons and four
 * tactical knives, all created between OpenCreatorStream and CloseCreatorStream. The table rows
 * name only blades 107 and 108, so knives 105 and 103 appear nowhere in it. Knife 108 alone sets
 * mAuto. Knives 105 and 107 compute their end points from a length and an angle, while 108 and 103
 * keep one position and change only their angle.
 */
using System;
using CoreAttribute;
using EternalRouteUtility;
using TransformAttribute;
using UnityEngine;
public class Creator_OminousMachinery : StageCreator
{
    public override String getName()
    {
        return "Ominous Machinery";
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
                            108, 43, 0,
                            108, 19, 0,
                            107, 17, 0,
                            108, 19, 0,
    	            };

            // The array holds four three-wide rows, 12 ints, so tab.Length / 6 passes 2.
            RouteManager.mRouteManager.loadRuleTableL(tab.Length / 6, tab);
        }

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.87f,
                                                                Game.mScreenY * 0.30f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.50f,
                                                                Game.mScreenY * 0.19f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.28f,
                                                                Game.mScreenY * 0.45f));

        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.93f;

            desc.mPos0.set(-Game.mScreenX * 0.05f, Game.mScreenY * 0.55f);
            desc.mPos1.set(-Game.mScreenX * 0.05f, Game.mScreenY * 0.55f);

            // rot1 = rot0 - 1.7 = -2.67079635, so this knife's poses differ by 1.7 radians about a
            // single point just left of the screen edge.
            desc.mRot0 = -0.97079635f;
            desc.mRot1 = desc.mRot0 - 1.7f;

            desc.mLayer = RenderLayer.Layer8;
            desc.mLockTime = 0.4f;
            desc.mMoveBackTime = 0.5f;
            desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, desc);
        }

        // up side
        float length1 = 700.0f;
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.6f;

            desc.mRot0 = desc.mRot1 = 0.2f;

            desc.mPos0.set(Game.mScreenX * 0.60f, Game.mScreenY * 0.60f);
            // The offset is length1 * (sin 0.2, cos 0.2), about (139.1, 686.0), so the end point
            // lies mostly along +y from (0.60, 0.60) of the screen.
            desc.mPos1.set(desc.mPos0.mX + length1 * (float)Math.Sin(desc.mRot0), desc.mPos0.mY + length1 * (float)Math.Cos(desc.mRot0));

            desc.mLayer = RenderLayer.Layer5;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 2.0f;
            desc.mFlip = true;

            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, desc);
        }

        // down side
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.6f;

            desc.mPos0.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.80f);
            desc.mPos1.set(Game.mScreenX * 0.50f, Game.mScreenY * 0.80f);

            desc.mRot0 = 0.7f;
            // The angle goes from 0.7 to -0.1 radians, a change of -0.8, about the fixed point
            // (0.50, 0.80) of the screen.
            desc.mRot1 = desc.mRot0 - 0.8f;

            desc.mLayer = RenderLayer.Layer3;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 2.0f;

            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, desc);
        }
        // bottom
        float length2 = 550.0f;
        desc = new BladeDesc();
        if (desc != null)
        {
            desc.mScale = 0.9f;

            desc.mRot0 = desc.mRot1 = -0.6f;

            desc.mPos0.set(Game.mScreenX * 0.42f, Game.mScreenY * 0.87f);
            // With rot0 = -0.6 the offset is 550 * (sin -0.6, cos -0.6), about (-310.6, 453.9).
            // This end point therefore lies left of its start, while blade 105's lies to the
            // right.
            desc.mPos1.set(desc.mPos0.mX + length2 * (float)Math.Sin(desc.mRot0), desc.mPos0.mY + length2 * (float)Math.Cos(desc.mRot0));

            desc.mLayer = RenderLayer.Layer7;
            desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 2.0f;

            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, desc);
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
