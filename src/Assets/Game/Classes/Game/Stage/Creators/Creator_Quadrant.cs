/*
 * Builds the "Quadrant" stage. It loads two rule rows naming ids 105 and 109, creates two final
 * buttons above and below the centre, and adds a centred spinning knife (105). Three base blades
 * come from the bottom, left and right edges. This file imports only UnityEngine, so π is reached
 * as System.Math.PI.
 */
using UnityEngine;

public class Creator_Quadrant : StageCreator
{
	public Creator_Quadrant()
    {

    }

    public override string getName()
    {
        return "Quadrant";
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

        int[] table = new int[]
        {
            1, 1, 0, 105, 48, 110590,

            1, 1, 0, 109, 23, 107
        };

        // Here 12 ints / 6 gives 2 rows.
        RouteManager.mRouteManager.loadRuleTableL(table.Length / 6, table);

        FinalButton fb = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.515f, Game.mScreenY * 0.27f));

        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.73f));

        BladeDesc bd;

        // The knife spins in place at first, since mJustRot is nonzero, and its end point is
        // straight below at 150% height. The negative mJustRot (-0.022) has the opposite sign to
        // the spinning blades in the other stages.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 0.55f;
            bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.5f);
            bd.mRot0 = bd.mRot1 = 0.0f;
            bd.mLayer = RenderLayer.Layer5;
            bd.mJustRot = -0.022f;
            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, bd);
        }

        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.0f;
            bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f);
            bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.75f);
            bd.mRot0 = bd.mRot1 = 0.0f;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 2.0f;
            bd.mMoveBackTime = 2.0f;
            // Base 107 travels straight down from 65% to 175% height, unrotated.
            BladeGame.mBladeGame.createBlade(107, BladeType.Base, bd);
        }
        
        // The left base moves from x -0.3 to -0.97 of the width at 72.5% height, rotated -π/2.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.0f;
            bd.mPos0.set(-Game.mScreenX * 0.3f, Game.mScreenY * 0.725f);
            bd.mPos1.set(-Game.mScreenX * 0.97f, Game.mScreenY * 0.725f);
            bd.mRot0 = bd.mRot1 = (float)-System.Math.PI/2.0f;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 0.5f;
            bd.mMoveBackTime = 1.2f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
        }


        // The right base moves from x 1.3 to 1.84, rotated +π/2 and flipped. It sets no lock or
        // move-back time.
        bd = new BladeDesc();
        if (bd != null)
        {
            bd.mScale = 1.0f;
            bd.mPos0.set(Game.mScreenX * 1.3f, Game.mScreenY * 0.725f);
            bd.mPos1.set(Game.mScreenX * 1.84f, Game.mScreenY * 0.725f);
            bd.mRot0 = bd.mRot1 = (float)System.Math.PI / 2.0f;
            bd.mLayer = RenderLayer.Layer9;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(109, BladeType.Base, bd);
        }

        StreamCreator.CloseCreatorStream();
    }
}
