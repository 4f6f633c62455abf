/*
 * Builds the "Shark Attack" stage. createStage opens the creator stream with this creator, loads a
 * rule table into RouteManager, creates one timer, two clear buttons and six Base blades, and
 * closes the stream last. The first value of each row triple is an id that matches an object made
 * below: 50 is the StageTimer and 101 to 106 are the ids passed to createBlade. The six blades
 * differ only in positions, rotations, mFlip, render layer and mMoveBackTime.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public class Creator_AlrovanA : StageCreator
{
	public Creator_AlrovanA() { }
	public override string getName()
	{
		return "Sharks";
	}

	public override string getDispName()
	{
		return "Shark Attack";
	}

	public override string getHint()
	{
		return "The blades are all the same, but the speeds are oh, so different.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Easy;
	}

	public override void createStage()
	{
		// Every rule, timer, button and blade below is created after this call and before
		// CloseCreatorStream, which stays as the last step.
		StreamCreator.OpenCreatorStream (this);

		//このステージの移動ルール
		int[] route = new int[]{
			1, 1, 0,	50, 3, 4,
			1, 1, 0,	101, 19, 0,
			1, 1, 0,	102, 19, 0,
			1, 1, 0,	103, 19, 0,
			1, 1, 0,	105, 19, 0,
			50, 4, 0,	104, 19, 0,
			50, 4, 0,	106, 19, 0,
			101, 4, 0,	101, 31, 0,
			101, 13, 0,	101, 19, 0,
			102, 4, 0,	102, 31, 0,
			102, 13, 0,	102, 19, 0,
			103, 4, 0,	103, 31, 0,
			103, 13, 0,	103, 19, 0,
			104, 4, 0,	104, 31, 0,
			104, 13, 0,	104, 19, 0,
			105, 4, 0,	105, 31, 0,
			105, 13, 0,	105, 19, 0,
			106, 4, 0,	106, 31, 0,
			106, 13, 0,	106, 19, 0,
		};
		// The row count is the array length over six: 19 rows give 114 ints and 114 / 6 = 19. The
		// table must stay a multiple of six long, because a remainder would be dropped by the
		// integer division.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);

		//制限時間表示
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

		//クリアボタン-下
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.9f));
		//クリアボタン-上
		new FinalButton(
			11, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f));

		//ブレード制作
		//--左
		BladeDesc desc1 = new BladeDesc();
		if (desc1 != null) {
			desc1.mScale = 1.0f;
			// Positions are fractions of Game.mScreenX and Game.mScreenY, so values below 0 or
			// above 1 lie off-screen. With mScreenX = 1000 this blade goes from x = -100 to x =
			// 1100, a 1200-pixel stroke, at y = -0.7 heights, outside the screen on the negative
			// side.
			desc1.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * -0.7f);
			desc1.mPos1 = new VectF(Game.mScreenX *  1.1f, Game.mScreenY * -0.7f);
			desc1.mRot0 = Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mFlip = true;
			desc1.mAuto = true;
			desc1.mMoveBackTime = 2.1f;

			desc1.mLayer = RenderLayer.Layer1;

			BladeGame.mBladeGame.createBlade (101, BladeType.Base, desc1);
		}

		//2ブレード
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.0f;
			// Blade 102 covers 1.8 widths (-0.4 to 1.4) against 1.2 widths for blade 101, and its
			// mMoveBackTime is 1.1 instead of 2.1.
			desc1.mPos0 = new VectF (Game.mScreenX * -0.4f, Game.mScreenY * -0.7f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.4f, Game.mScreenY * -0.7f);
			desc1.mRot0 = Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mFlip = true;
			desc1.mAuto = true;
			desc1.mMoveBackTime = 1.1f;

			desc1.mLayer = RenderLayer.Layer2;

			BladeGame.mBladeGame.createBlade (102, BladeType.Base, desc1);
		}

		// Blades 103 and 104 use the same descriptor apart from render layer. 103 appears in a row
		// keyed on 1, while 104 appears in a row keyed on timer 50, so the same track is tied to
		// two different triggers.
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.0f;

			desc1.mPos0 = new VectF (Game.mScreenX * -0.1f, Game.mScreenY * 1.7f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 1.7f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mAuto = true;
			desc1.mMoveBackTime = 1.5f;

			desc1.mLayer = RenderLayer.Layer3;

			BladeGame.mBladeGame.createBlade (103, BladeType.Base, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.0f;

			desc1.mPos0 = new VectF (Game.mScreenX * -0.1f, Game.mScreenY * 1.7f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 1.7f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mAuto = true;
			desc1.mMoveBackTime = 1.5f;

			desc1.mLayer = RenderLayer.Layer4;

			BladeGame.mBladeGame.createBlade (104, BladeType.Base, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.0f;

			// Blades 105 and 106 swap mPos0 and mPos1 relative to 103 and 104 and set mFlip, so
			// they cross the same line at 1.7 heights in the opposite direction.
			desc1.mPos0 = new VectF (Game.mScreenX * 1.1f, Game.mScreenY * 1.7f);
			desc1.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 1.7f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mFlip = true;
			desc1.mAuto = true;
			desc1.mMoveBackTime = 1.5f;

			desc1.mLayer = RenderLayer.Layer5;

			BladeGame.mBladeGame.createBlade (105, BladeType.Base, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 1.0f;

			desc1.mPos0 = new VectF (Game.mScreenX * 1.1f, Game.mScreenY * 1.7f);
			desc1.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 1.7f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mFlip = true;
			desc1.mAuto = true;
			desc1.mMoveBackTime = 1.5f;

			desc1.mLayer = RenderLayer.Layer6;

			BladeGame.mBladeGame.createBlade (106, BladeType.Base, desc1);
		}

		//最後に
		StreamCreator.CloseCreatorStream();
	}
}
