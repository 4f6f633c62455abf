/*
 * Builds a stage in this order: a six-row rule table, one FinalButton low in the center, a
 * BoneKnife scaled by 4 (101), and four Base blades (103–106). Each blade moves along a straight
 * horizontal or vertical path whose ends reach well past the 0–1 range of screen fractions.
 */
using UnityEngine;

public class Creator_AlrovanTenth : StageCreator
{
	public override string getName()
	{
		return "One Blade to Rule All 1";
	}

	public override string getDispName()
	{
		return "Long and Linked";
	}

	public override string getHint()
	{
		return "There's nothing like commitment. Take a stand and follow through, all or nothing.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// These 36 ints are read as 36 / 6 = 6 rows. The rows differ only in their fourth value,
		// 102 through 107.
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
			101
		};
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.82f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 4f;
			// Blade 101 moves only vertically, from 3.6 to 4.7 × mScreenY, at x = 0.6 × mScreenX.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 3.6f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 4.7f);
			bladeDesc.mRot0 = 0f;
			bladeDesc.mRot1 = 0f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// This flipped blade moves upward along x = -0.5 × mScreenX, from y = 2.9 to -3.2 ×
			// mScreenY.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.5f, Game.mScreenY * 2.9f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -0.5f, Game.mScreenY * -3.2f);
			bladeDesc.mRot0 = -PIh;
			bladeDesc.mRot1 = -PIh;
			bladeDesc.mFlip = true;
			bladeDesc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// Blades 104 and 105 move horizontally in opposite directions on rows 0.2 × mScreenY
			// apart (1.6 and 1.4). Blade 104 goes from -2.5 to 3.5 × mScreenX, 105 goes from 2.5
			// to -3.5, and 105 is also flipped.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -2.5f, Game.mScreenY * 1.6f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 3.5f, Game.mScreenY * 1.6f);
			bladeDesc.mRot0 = 0f;
			bladeDesc.mRot1 = 0f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.5f, Game.mScreenY * 1.4f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -3.5f, Game.mScreenY * 1.4f);
			bladeDesc.mRot0 = 0f;
			bladeDesc.mRot1 = 0f;
			bladeDesc.mFlip = true;
			bladeDesc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(105, BladeType.Base, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// Blade 106 is rotated by PI at both ends and flipped. It moves along y = -0.4 ×
			// mScreenY from x = -0.5 to 5.5 × mScreenX.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.5f, Game.mScreenY * -0.4f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 5.5f, Game.mScreenY * -0.4f);
			bladeDesc.mRot0 = PI;
			bladeDesc.mRot1 = PI;
			bladeDesc.mFlip = true;
			bladeDesc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
