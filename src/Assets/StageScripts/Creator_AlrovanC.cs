/*
 * Builds the "Game of Chicken" stage: two timers (50, 51), one clear button and four blades are
 * created between opening and closing the creator stream, and the rule table links them by id.
 * Rows keyed on saw 101 all point at drill 102. Rows keyed on the timers point at bone knives 103
 * and 104. Rows keyed on knife 104 refer back to both timers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public class Creator_AlrovanC : StageCreator
{
	public Creator_AlrovanC() { }
	public override string getName()
	{
		return "Keep touching 1";
	}

	public override string getDispName()
	{
		return "Game of Chicken";
	}

	public override string getHint()
	{
		return "That center saw blade is the key, if you can hold that out of the way, the rest should become clear to you.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream (this);

		//このステージの移動ルール
		int[] route = new int[]{
			1, 1, 0,	50, 3, 1,
			1, 1, 0,	51, 3, 5,

			1, 1, 0,	102, 27, 0,

			50, 4, 0,	103, 19, 0,
			51, 4, 0,	104, 19, 0,

			104, 13, 0,	50, 3, 1,
			104, 13, 0,	51, 3, 5,
			101, 21, 0,	102, 27, 1,
			101, 13, 0,	102, 27, 0,
			101, 21, 0,	102, 19, 0,
			101, 13, 0,	102, 31, 0,
		};
		// Eleven rows of six ints: 66 / 6 = 11.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);

		//制限時間表示
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		// Timer 51 sits beside timer 50. The table's row for 51 carries the third value 5, where
		// the row for 50 carries 1.
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);

		//クリアボタン
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.1f));

		//ブレード制作
		//のこぎりけん下
		BladeDesc desc1 = new BladeDesc();
		if (desc1 != null) {
			desc1.mScale = 0.6f;
			desc1.mPos0 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.6f);
			// Both ends are the same point, so this saw only rotates.
			desc1.mPos1 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.6f);
			desc1.mRot0 = -1.4279966f;
			desc1.mRot1 = -0.5f * Mathf.PI;
			desc1.mMoveBackTime = 0.1f;

			desc1.mLayer = RenderLayer.Layer2;

			BladeGame.mBladeGame.createBlade (101, BladeType.Saw, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.8f;

			desc1.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * 0.1f);
			// The drill travels 0.95 widths along y = 0.1 heights. Its mMoveBackTime of 26 is
			// long, and its mLockTime of 3 is one that no other blade in this stage sets.
			desc1.mPos1 = new VectF(Game.mScreenX * 1.95f, Game.mScreenY * 0.1f);
			desc1.mRot0 = 0.5f * Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mFlip = true;
			desc1.mMoveBackTime = 26.0f;
			desc1.mLockTime = 3.0f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer3;

			BladeGame.mBladeGame.createBlade (102, BladeType.Drill, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.5f;

			// Knives 103 and 104 mirror each other. 103 moves from x 2.8 to 2.1 widths at rotation
			// 0.5 pi, and 104 from -1.8 to -1.1 at -0.5 pi, so each moves 0.7 widths toward the
			// screen from its own side.
			desc1.mPos0 = new VectF(Game.mScreenX * 2.8f, Game.mScreenY * 0.6f);
			desc1.mPos1 = new VectF(Game.mScreenX * 2.1f, Game.mScreenY * 0.4f);
			desc1.mRot0 = 0.5f * Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mMoveBackTime = 1.5f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer4;

			BladeGame.mBladeGame.createBlade (103, BladeType.BoneKnife, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.5f;

			desc1.mPos0 = new VectF(Game.mScreenX * -1.8f, Game.mScreenY * 0.5f);
			desc1.mPos1 = new VectF(Game.mScreenX * -1.1f, Game.mScreenY * 0.7f);
			desc1.mRot0 = -0.5f * Mathf.PI;
			desc1.mRot1 = -0.5f * Mathf.PI;
			desc1.mMoveBackTime = 1.5f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer5;

			BladeGame.mBladeGame.createBlade (104, BladeType.BoneKnife, desc1);
		}

		//最後に
		StreamCreator.CloseCreatorStream();
	}
}
