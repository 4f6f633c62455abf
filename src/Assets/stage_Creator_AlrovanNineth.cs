/*
 * Builds a stage in a fixed order: it loads a rule table, places one FinalButton, then creates a
 * BoneKnife scaled by 4 (101) and eleven saws (102–112). The saws are two interleaved rows of four
 * small ones moving in opposite horizontal directions, plus three larger ones on their own paths.
 * The rule table is loaded before any blade is created, and everything happens between the open
 * and close stream calls.
 */
using UnityEngine;

public class Creator_AlrovanNineth : StageCreator
{
	public override string getName()
	{
		return "One Blade to Rule All 2";
	}

	public override string getDispName()
	{
		return "Just One Touch";
	}

	public override string getHint()
	{
		return "Everything's connected. This one is going to take both hands.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// The table is read in rows of six ints. These 11 rows are identical except for the fourth
		// value, which runs from 102 to 112.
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
			103,
			23,
			101,
			1,
			1,
			0,
			104,
			23,
			101,
			1,
			1,
			0,
			105,
			23,
			101,
			1,
			1,
			0,
			106,
			23,
			101,
			1,
			1,
			0,
			107,
			23,
			101,
			1,
			1,
			0,
			108,
			23,
			101,
			1,
			1,
			0,
			109,
			23,
			101,
			1,
			1,
			0,
			110,
			23,
			101,
			1,
			1,
			0,
			111,
			23,
			101,
			1,
			1,
			0,
			112,
			23,
			101
		};
		// The row count passed is arr.Length / 6 = 66 / 6 = 11, so edits must keep the array
		// length a multiple of six.
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.82f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 4f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 3.2f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 4.7f);
			bladeDesc.mRot0 = 0f;
			bladeDesc.mRot1 = 0f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bladeDesc);
		}
		for (int i = 0; i < 4; i++)
		{
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 0.5f;
				// For i = 0..3 these saws sit at y = 0.08, 0.33, 0.58 and 0.83 of mScreenY. Each
				// keeps its y at both ends, so it moves only horizontally, from -3.2 to 8.2 ×
				// mScreenX.
				bladeDesc.mPos0 = new VectF(Game.mScreenX * -3.2f, Game.mScreenY * 0.08f + i * 0.25f * Game.mScreenY);
				bladeDesc.mPos1 = new VectF(Game.mScreenX * 8.2f, Game.mScreenY * 0.08f + i * 0.25f * Game.mScreenY);
				bladeDesc.mRot0 = -PIh;
				bladeDesc.mRot1 = -PIh;
				bladeDesc.mLayer = RenderLayer.Layer5;
				BladeGame.mBladeGame.createBlade(102 + i, BladeType.Saw, bladeDesc);
			}
		}
		for (int j = 0; j < 4; j++)
		{
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 0.5f;
				// These flipped saws (IDs 106–109) run the opposite way, from 2.2 to -10.2 ×
				// mScreenX, at y = 0.205, 0.455, 0.705 and 0.955. Each sits 0.125 below one of the
				// first group, so the two groups alternate down the screen.
				bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.2f, Game.mScreenY * 0.205f + j * 0.25f * Game.mScreenY);
				bladeDesc.mPos1 = new VectF(Game.mScreenX * -10.2f, Game.mScreenY * 0.205f + j * 0.25f * Game.mScreenY);
				bladeDesc.mRot0 = PIh;
				bladeDesc.mRot1 = PIh;
				bladeDesc.mLayer = RenderLayer.Layer6;
				bladeDesc.mFlip = true;
				BladeGame.mBladeGame.createBlade(106 + j, BladeType.Saw, bladeDesc);
			}
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.8f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 4.2f, Game.mScreenY * -1f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -4.2f, Game.mScreenY * 6.7f);
			// 0.5235988 is π/6. Saw 110 uses it and saw 111 uses its negative, and each keeps one
			// angle along its diagonal path.
			bladeDesc.mRot0 = 0.5235988f;
			bladeDesc.mRot1 = 0.5235988f;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(110, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.8f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -1.2f, Game.mScreenY * 1.2f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 4.2f, Game.mScreenY * 2.9f);
			bladeDesc.mRot0 = -0.5235988f;
			bladeDesc.mRot1 = -0.5235988f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(111, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.5f, Game.mScreenY * -5.2f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -0.5f, Game.mScreenY * 3.9f);
			bladeDesc.mRot0 = -PIh;
			bladeDesc.mRot1 = -PIh;
			bladeDesc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(112, BladeType.Saw, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
