/*
 * Defines two stages built the same way: ten drills stacked in a column right of the screen, a
 * cleaver and a bone knife, plus nine timers with ids 50 to 58. Drill 101 is named directly in a
 * row keyed on 1. Timer 50+k is paired with drill 102+k for k = 0 to 8, so ten drills need only
 * nine timers. Creator_TheCurtain2 adds a slim moving knife as 112, moves the large knife to id
 * 113, staggers the drill start positions and uses a shorter drill mMoveBackTime.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public class Creator_AlrovanE : StageCreator
{
	public Creator_AlrovanE() { }
	public override string getName()
	{
		return "The Curtain 1";
	}

	public override string getDispName()
	{
		return "Steady Hand";
	}

	public override string getHint()
	{
		return "Careful, this one's going to take some concentration.";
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
			1, 1, 0,	51, 3, 2,
			1, 1, 0,	52, 3, 3,
			1, 1, 0,	53, 3, 4,
			1, 1, 0,	54, 3, 5,
			1, 1, 0,	55, 3, 6,
			1, 1, 0,	56, 3, 7,
			1, 1, 0,	57, 3, 8,
			1, 1, 0,	58, 3, 9,
			1, 1, 0,	101, 19, 0,

			1, 1, 0,	112, 23, 111,

			50, 4, 0,	102, 19, 0,
			51, 4, 0,	103, 19, 0,
			52, 4, 0,	104, 19, 0,
			53, 4, 0,	105, 19, 0,
			54, 4, 0,	106, 19, 0,
			55, 4, 0,	107, 19, 0,
			56, 4, 0,	108, 19, 0,
			57, 4, 0,	109, 19, 0,
			58, 4, 0,	110, 19, 0,

			101, 13, 0,	101, 19, 0,
			102, 13, 0,	102, 19, 0,
			103, 13, 0,	103, 19, 0,
			104, 13, 0,	104, 19, 0,
			105, 13, 0,	105, 19, 0,
			106, 13, 0,	106, 19, 0,
			107, 13, 0,	107, 19, 0,
			108, 13, 0,	108, 19, 0,
			109, 13, 0,	109, 19, 0,
			110, 13, 0,	110, 19, 0,

		};
		// Thirty rows: 11 keyed on 1, 9 keyed on timers and 10 self-keyed drill rows, so 180 / 6 =
		// 30.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);

		//制限時間表示
		for (ushort i = 50; i < 50 + 9; ++i) {
			new StageTimer(i, ExecuteLayer.Layer0, RenderLayer.Layer0);
		}

		//クリアボタン
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.9f));

		// i runs from 0 to 9 and gives ids 101 to 110, the ids the table names.
		for (int i = 0; i < 10; ++i) {
			BladeDesc desc1 = new BladeDesc();
			if (desc1 != null)
			{
				desc1.mScale = 0.8f;

				// Each drill sits 0.08 heights below the previous one: i = 0 gives y 0.12, and i =
				// 9 gives 0.12 + 0.72 = 0.84. x starts at 1.5 widths, right of the screen.
				desc1.mPos0 = new VectF(Game.mScreenX * 1.5f, Game.mScreenY * 0.12f + Game.mScreenY * 0.08f * i);
				// Reusing mPos0.mY keeps each path horizontal, from 1.5 to 2.0 widths.
				desc1.mPos1 = new VectF(Game.mScreenX * 2.0f, desc1.mPos0.mY);
				desc1.mRot0 = 0.5f * Mathf.PI;
				desc1.mRot1 = 0.5f * Mathf.PI;
				desc1.mFlip = true;
				desc1.mMoveBackTime = 5.0f;
				desc1.mLockTime = 0.0f;
				desc1.mAuto = true;

				desc1.mLayer = RenderLayer.Layer3;

				BladeGame.mBladeGame.createBlade (101 + i, BladeType.Drill, desc1);
			}
		}

		//切断
		BladeDesc desc2 = new BladeDesc();
		if (desc2 != null)
		{
			desc2.mScale = 0.5f;

			// The cleaver moves along y at x 1.46 widths, from -0.07 to 0.8 heights. Its id 111 is
			// the third value in the table row for knife 112.
			desc2.mPos0 = new VectF(Game.mScreenX * 1.46f, Game.mScreenY * -0.07f);
			desc2.mPos1 = new VectF(Game.mScreenX * 1.46f, Game.mScreenY * 0.8f);
			desc2.mRot0 = 0.5f * Mathf.PI;
			desc2.mRot1 = 0.5f * Mathf.PI;
			desc2.mFlip = true;
			desc2.mMoveBackTime = 5.0f;
			desc2.mLockTime = 999.0f;

			desc2.mLayer = RenderLayer.Layer1;

			BladeGame.mBladeGame.createBlade (111, BladeType.Cleaver, desc2);
		}

		//骨ナイフ
		BladeDesc desc3 = new BladeDesc();
		if (desc3 != null)
		{
			desc3.mScale = 1.9f;

			// A large knife (scale 1.9) whose whole path, from 1.9 to 2.8 heights, lies outside
			// the screen. Unlike the drills, it does not set mAuto.
			desc3.mPos0 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 1.9f);
			desc3.mPos1 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 2.8f);
			desc3.mRot0 = 0.0f;
			desc3.mRot1 = 0.0f;
			desc3.mMoveBackTime = 5.0f;
			desc3.mLockTime = 0.0f;

			desc3.mLayer = RenderLayer.Layer2;

			BladeGame.mBladeGame.createBlade (112, BladeType.BoneKnife, desc3);
		}

		//最後に
		StreamCreator.CloseCreatorStream();
	}
}


/// <summary>
/// Rated Nightmare. Its table adds a row keyed on 1 and a self-keyed row for knife 112, and names
/// cleaver 111 in the row for knife 113.
/// </summary>
public class Creator_TheCurtain2 : StageCreator
{
	public Creator_TheCurtain2() { }
	public override string getName()
	{
		return "The Curtain 2";
	}

	public override string getDispName()
	{
		return "Bladewall";
	}

	public override string getHint()
	{
		return "That slim knife's not easy to see, keep an eye on it.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream (this);

		//このステージの移動ルール
		int[] route = new int[]{
			1, 1, 0,	50, 3, 1,
			1, 1, 0,	51, 3, 2,
			1, 1, 0,	52, 3, 3,
			1, 1, 0,	53, 3, 4,
			1, 1, 0,	54, 3, 5,
			1, 1, 0,	55, 3, 6,
			1, 1, 0,	56, 3, 7,
			1, 1, 0,	57, 3, 8,
			1, 1, 0,	58, 3, 9,
			1, 1, 0,	101, 19, 0,
			1, 1, 0,	113, 23, 111,

			1, 1, 0,	112, 19, 0,
			112, 13, 0,	112, 19, 0,

			50, 4, 0,	102, 19, 0,
			51, 4, 0,	103, 19, 0,
			52, 4, 0,	104, 19, 0,
			53, 4, 0,	105, 19, 0,
			54, 4, 0,	106, 19, 0,
			55, 4, 0,	107, 19, 0,
			56, 4, 0,	108, 19, 0,
			57, 4, 0,	109, 19, 0,
			58, 4, 0,	110, 19, 0,
			101, 13, 0,	101, 19, 0,
			102, 13, 0,	102, 19, 0,
			103, 13, 0,	103, 19, 0,
			104, 13, 0,	104, 19, 0,
			105, 13, 0,	105, 19, 0,
			106, 13, 0,	106, 19, 0,
			107, 13, 0,	107, 19, 0,
			108, 13, 0,	108, 19, 0,
			109, 13, 0,	109, 19, 0,
			110, 13, 0,	110, 19, 0,
		};
		// Thirty-two rows: the thirty of Creator_AlrovanE's layout plus two for knife 112, so 192
		// / 6 = 32.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);

		//制限時間表示
		for (ushort i = 50; i < 50 + 9; ++i) {
			new StageTimer(i, ExecuteLayer.Layer0, RenderLayer.Layer0);
		}

		//クリアボタン
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.9f));

		for (int i = 0; i < 10; ++i) {
			BladeDesc desc1 = new BladeDesc();
			if (desc1 != null)
			{
				desc1.mScale = 0.8f;

				// x now steps left by 0.05 widths per drill: i = 0 starts at 1.6, and i = 9 at 1.6
				// - 0.45 = 1.15. Every drill still ends at 2.0 widths.
				desc1.mPos0 = new VectF(Game.mScreenX * (1.6f - 0.05f * i), Game.mScreenY * 0.12f + Game.mScreenY * 0.08f * i);
				desc1.mPos1 = new VectF(Game.mScreenX * 2.0f, desc1.mPos0.mY);
				desc1.mRot0 = 0.5f * Mathf.PI;
				desc1.mRot1 = 0.5f * Mathf.PI;
				desc1.mFlip = true;
				// The drill cycle is shorter than the 5.0 used in Creator_AlrovanE.
				desc1.mMoveBackTime = 2.3f;
				desc1.mLockTime = 0.0f;
				desc1.mAuto = true;

				desc1.mLayer = RenderLayer.Layer2;

				BladeGame.mBladeGame.createBlade (101 + i, BladeType.Drill, desc1);
			}
		}

		//切断
		BladeDesc desc2 = new BladeDesc();
		if (desc2 != null)
		{
			desc2.mScale = 0.7f;

			desc2.mPos0 = new VectF(Game.mScreenX * 1.56f, Game.mScreenY * -0.07f);
			desc2.mPos1 = new VectF(Game.mScreenX * 1.56f, Game.mScreenY * 0.9f);
			desc2.mRot0 = 0.5f * Mathf.PI;
			desc2.mRot1 = 0.5f * Mathf.PI;
			desc2.mFlip = true;
			desc2.mMoveBackTime = 5.0f;
			desc2.mLockTime = 999.0f;

			desc2.mLayer = RenderLayer.Layer1;

			BladeGame.mBladeGame.createBlade (111, BladeType.Cleaver, desc2);
		}

		//骨ナイフ
		BladeDesc desc3 = new BladeDesc();
		if (desc3 != null)
		{
			desc3.mScale = 0.5f;

			// The slim knife moves along y at x 1.3 widths, from 0.3 to 0.85 heights, and sets
			// mAuto.
			desc3.mPos0 = new VectF(Game.mScreenX * 1.3f, Game.mScreenY * 0.3f);
			desc3.mPos1 = new VectF(Game.mScreenX * 1.3f, Game.mScreenY * 0.85f);
			desc3.mRot0 = 0.5f * Mathf.PI;
			desc3.mRot1 = 0.5f * Mathf.PI;
			desc3.mMoveBackTime = 6.3f;
			desc3.mAuto = true;

			desc3.mLayer = RenderLayer.Layer3;

			BladeGame.mBladeGame.createBlade (112, BladeType.BoneKnife, desc3);
		}

		BladeDesc desc4 = new BladeDesc();
		if (desc4 != null)
		{
			desc4.mScale = 1.9f;

			// Same descriptor as knife 112 in Creator_AlrovanE, now with id 113 and layer 4. This
			// is the id that the table row naming cleaver 111 uses.
			desc4.mPos0 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 1.9f);
			desc4.mPos1 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 2.8f);
			desc4.mRot0 = 0.0f;
			desc4.mRot1 = 0.0f;
			desc4.mMoveBackTime = 5.0f;
			desc4.mLockTime = 0.0f;

			desc4.mLayer = RenderLayer.Layer4;

			BladeGame.mBladeGame.createBlade (113, BladeType.BoneKnife, desc4);
		}
		//最後に
		StreamCreator.CloseCreatorStream();
	}
}
