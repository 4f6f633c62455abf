/*
 * Builds a stage with a two-row rule table, one FinalButton at the top right, two large cleavers
 * that move vertically at the same x, and a small Base blade that only rotates. All objects are
 * created between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_AlrovanThird : StageCreator
{
	public override string getName()
	{
		return "Axe Clever Sandwich";
	}

	public override string getDispName()
	{
		return "Cleaver Sandwich";
	}

	public override string getHint()
	{
		return "Slowly. Those cleavers don't give you a lot of room to rotate that slimmer knife.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// These 12 ints make 2 rows. The rows differ only in their fourth value (101 or 102), and
		// both end with 103.
		int[] arr = new int[]
		{
			1,
			1,
			0,
			101,
			23,
			103,
			1,
			1,
			0,
			102,
			23,
			103
		};
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 0.12f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 2f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 1.68f);
			// Cleavers 101 and 102 both sit at x = 2.3 × mScreenX and share an mMoveBackTime of
			// 2.5. Their y paths are 1.68→0.78 and 0.25→-0.55 of mScreenY, spans of 0.9 and 0.8,
			// and only 102 is flipped.
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.78f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mMoveBackTime = 2.5f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 2f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.25f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * -0.55f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mMoveBackTime = 2.5f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.7f;
			// Blade 103 has identical start and end positions, so only its angle changes, from -PI
			// to -0.01. Its mLockTime is 0.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 0.282f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 0.282f, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = -PI;
			bladeDesc.mRot1 = -0.01f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mLockTime = 0f;
			bladeDesc.mMoveBackTime = 0.6f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
