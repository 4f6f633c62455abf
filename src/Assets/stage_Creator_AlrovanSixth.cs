/*
 * Builds a stage with a three-row rule table, one FinalButton at the top right, a cleaver and
 * three BoneKnives, two of which start at the same point. All objects are created between
 * OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_AlrovanSixth : StageCreator
{
	public override string getName()
	{
		return "Slide Under 2";
	}

	public override string getDispName()
	{
		return "Inch by Inch";
	}

	public override string getHint()
	{
		return "Slowly and carefully. Don't be afraid to use both hands to maneuver that cleaver to the bottom";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		int[] arr = new int[]
		{
			1,
			1,
			0,
			102,
			23,
			101,
			1,
			1,
			0,
			104,
			19,
			0,
			104,
			13,
			0,
			104,
			19,
			0
		};
		// This passes 18 / 6 = 3 rows. The first row holds 102 and 101, and the other two begin
		// with 104.
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 0.15f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.8f);
			bladeDesc.mRot0 = -PIh;
			bladeDesc.mRot1 = -PIh;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bladeDesc);
		}
		// No new BladeDesc is made here; the object used for blade 101 is written over. Every
		// field set for 101 (scale, both positions, both rotations, layer and mMoveBackTime) is
		// set again, so none of 101's values carry into 102's.
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.9f, Game.mScreenY * 0.1f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 2.2f, Game.mScreenY * 0.1f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			// Blades 103 and 104 both start at 1.85 × mScreenX, 0.3 × mScreenY, and both have
			// mLocked = 1. Blade 103's endpoints are equal, while 104 runs down to 0.8 with mAuto
			// set and an mMoveBackTime of 3.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.85f, Game.mScreenY * 0.3f);
			bladeDesc.mPos1 = bladeDesc.mPos0;
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = bladeDesc.mRot0;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLocked = 1f;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.85f, Game.mScreenY * 0.3f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 1.85f, Game.mScreenY * 0.8f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = bladeDesc.mRot0;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mMoveBackTime = 3f;
			bladeDesc.mLocked = 1f;
			BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
