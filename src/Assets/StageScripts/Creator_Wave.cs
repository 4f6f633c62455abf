/*
 * Builds the "Do the Wave" stage: one clear button (id 10), a bone knife (101) and three large
 * saws (103, 104, 105), created between opening and closing the creator stream; id 102 is not
 * used. Rows keyed on knife 101 act on all three saws and on button 10, so the knife is the one
 * blade tied to every other object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public class Creator_Wave : StageCreator
{
	public Creator_Wave() { }

	public override string getName()
	{
		return "Wave";
	}

	public override string getDispName()
	{
		return "Do the Wave";
	}

	public override string getHint()
	{
		return "All style, no substance. There are no secrets here, just time and consequences.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream (this);

		//このステージの移動ルール
		int[] route = new int[]{
			1, 1, 0,	10, 3, 0,
			1, 1, 0,	103, 19, 0,			//のこぎり

			1, 1, 0,	104, 19, 0,			//のこぎり
			1, 1, 0,	105, 19, 0,			//のこぎり

			101, 17, 0,	103, 25, 100000,			//骨1
			101, 17, 0,	104, 25, -100000,			//骨1
			101, 17, 0,	105, 25, 100000,			//骨1
			101, 17, 0,	103, 7, 0,			//骨1
			101, 17, 0,	104, 7, 0,			//骨1
			101, 17, 0,	105, 7, 0,			//骨1
			101, 17, 0,	10, 3, 1,			//骨1
			103, 13, 0,	103, 19, 0,			//のこぎり
			104, 13, 0,	104, 19, 0,			//のこぎり
			104, 13, 0,	105, 19, 0,			//のこぎり
		};
		// Fourteen rows: 84 values / 6 = 14.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);


		//クリアボタン
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.9f));

		//骨1
		BladeDesc desc1 = new BladeDesc();
		if (desc1 != null) {
			desc1.mScale = 1.7f;
			// The knife moves along y at x 2.0 widths, from -0.01 to 0.86 heights. It has
			// mLockTime 0.1 and no mAuto, unlike the saws.
			desc1.mPos0 = new VectF(Game.mScreenX * 2.0f, Game.mScreenY * -0.01f);
			desc1.mPos1 = new VectF(Game.mScreenX * 2.0f, Game.mScreenY * 0.86f);
			desc1.mRot0 = 0.5f * Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mMoveBackTime = 5.0f;
			desc1.mLockTime = 0.1f;

			desc1.mLayer = RenderLayer.Layer2;

			BladeGame.mBladeGame.createBlade (101, BladeType.BoneKnife, desc1);
		}

		//のこぎり
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 3.5f;

			// Saw 103, at scale 3.5, moves one full height (0.25 to 1.25) at x 2.5 widths, right
			// of the screen.
			desc1.mPos0 = new VectF(Game.mScreenX * 2.5f, Game.mScreenY * 0.25f);
			desc1.mPos1 = new VectF(Game.mScreenX * 2.5f, Game.mScreenY * 1.25f);
			desc1.mRot0 = 0.5f * Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mMoveBackTime = 7.0f;
			desc1.mLockTime = 0.0f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer3;

			BladeGame.mBladeGame.createBlade (103, BladeType.Saw, desc1);
		}

		//のこぎり
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 3.2f;

			// Saws 104 and 105 share scale 3.2, y 2.1 heights, a one-width stroke and
			// mMoveBackTime 3.5. They start 0.72 widths apart (-0.32 and 0.4), and only 105 sets
			// mFlip. In the table, rows keyed on 101 give 104 the value -100000 where 103 and 105
			// get 100000.
			desc1.mPos0 = new VectF(Game.mScreenX * -0.32f, Game.mScreenY * 2.1f);
			desc1.mPos1 = new VectF(Game.mScreenX * 0.68f, Game.mScreenY * 2.1f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mMoveBackTime = 3.5f;
			desc1.mLockTime = 0.0f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer4;

			BladeGame.mBladeGame.createBlade (104, BladeType.Saw, desc1);
		}

		//のこぎり
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 3.2f;

			desc1.mPos0 = new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 2.1f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.4f, Game.mScreenY * 2.1f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mMoveBackTime = 3.5f;
			desc1.mLockTime = 0.0f;
			desc1.mAuto = true;
			desc1.mFlip = true;

			desc1.mLayer = RenderLayer.Layer5;

			BladeGame.mBladeGame.createBlade (105, BladeType.Saw, desc1);
		}

		//最後に
		StreamCreator.CloseCreatorStream();
	}
}
