/*
 * Builds a stage with a four-row rule table, six FinalButtons on a zigzag, and two cleavers that
 * are auto-moving, locked and placed at the same x. It does not override getDispName, so the base
 * StageCreator version applies.
 */
using UnityEngine;

public class Creator_TwoCleaver : StageCreator
{
	public override string getName()
	{
		return "Two Axe Cleaver";
	}

	public override string getHint()
	{
		return "Be faster!";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Easy;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// These 24 ints are read as 24 / 6 = 4 rows. Rows two to four each begin with 101.
		int[] arr = new int[]
		{
			1,
			1,
			0,
			101,
			19,
			0,
			101,
			13,
			0,
			101,
			19,
			0,
			101,
			19,
			0,
			102,
			19,
			0,
			101,
			13,
			0,
			102,
			19,
			0
		};
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
		int column = 2;
		bool goingRight = true;
		// The turn happens only after column passes 5. Starting from 2, i = 1..6 therefore gives
		// columns 3, 4, 5, 6, 5, 4 for buttons 11–16.
		for (int i = 1; i < 7; i++)
		{
			if (goingRight)
			{
				column++;
			}
			else
			{
				column--;
			}
			if (column > 5 || column < 2)
			{
				goingRight = !goingRight;
			}
			new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.145f * column, Game.mScreenY * 0.145f * i));
		}
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 2f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 1.78f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.98f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mMoveBackTime = 2.5f;
			bladeDesc.mAuto = true;
			bladeDesc.mLocked = 1f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 2f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.35f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * -0.55f);
			// Cleaver 102 turns from 0 to PIh along its path, while 101 keeps PIh at both ends.
			// Cleaver 102 is also flipped and moves from 0.35 to -0.55 of mScreenY.
			bladeDesc.mRot0 = 0f;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mMoveBackTime = 2.5f;
			bladeDesc.mAuto = true;
			bladeDesc.mLocked = 1f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
