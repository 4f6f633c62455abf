/*
 * Builds the "Control Point" stage from one clear button and four blades, created between opening
 * and closing the creator stream, with no timer. In the four-row rule table, the rows for blades
 * 102 and 103 both carry 101 as their third value, which ties them to the first blade.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public class Creator_AlrovanB : StageCreator
{
	public Creator_AlrovanB() { }
	public override string getName()
	{
		return "Control Handle";
	}

	public override string getDispName()
	{
		return "Control Point";
	}

	public override string getHint()
	{
		return "That bottom blade is very sensitive, hard to position just right.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Easy;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream (this);

		//このステージの移動ルール
		int[] route = new int[]{
			1, 1, 0,	102, 23, 101,
			1, 1, 0,	103, 23, 101,
			1, 1, 0,	104, 19, 0,
			104, 13, 0,	104, 19, 0,
		};
		// Four rows of six ints: 24 / 6 = 4.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);

		//クリアボタン
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.25f));

		//ブレード制作
		//--左
		BladeDesc desc1 = new BladeDesc();
		if (desc1 != null) {
			desc1.mScale = 0.6f;
			desc1.mPos0 = new VectF(Game.mScreenX * 0.05f, Game.mScreenY * 0.95f);
			// mPos1 equals mPos0, so this blade keeps its place and only its rotation range, 0 to
			// -0.5 pi radians (a quarter turn), can change.
			desc1.mPos1 = new VectF(Game.mScreenX * 0.05f, Game.mScreenY * 0.95f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = -0.5f * Mathf.PI;
			desc1.mMoveBackTime = 1.0f;

			desc1.mLayer = RenderLayer.Layer2;

			BladeGame.mBladeGame.createBlade (101, BladeType.Base, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.4f;

			desc1.mPos0 = new VectF(Game.mScreenX * 0.41f, Game.mScreenY * 0.0f);
			// Blades 102 and 103 share one anchor on the edge at y = 0. Their rotation ranges are
			// reversed (pi to -0.5 pi, and -0.5 pi to pi), and only 102 sets mFlip.
			desc1.mPos1 = desc1.mPos0;
			desc1.mRot0 = Mathf.PI;
			desc1.mRot1 = -0.5f * Mathf.PI;
			desc1.mFlip = true;

			desc1.mLayer = RenderLayer.Layer3;

			BladeGame.mBladeGame.createBlade (102, BladeType.Base, desc1);
		}

		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.4f;

			desc1.mPos0 = new VectF(Game.mScreenX * 0.41f, Game.mScreenY * 0.0f);
			desc1.mPos1 = desc1.mPos0;
			desc1.mRot0 = -0.5f * Mathf.PI;
			desc1.mRot1 = Mathf.PI;

			desc1.mLayer = RenderLayer.Layer4;

			BladeGame.mBladeGame.createBlade (103, BladeType.Base, desc1);
		}

		//のこぎり大
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.8f;

			desc1.mPos0 = new VectF(Game.mScreenX * -0.38f, Game.mScreenY * 0.45f);
			// The saw moves straight along y by half the screen height, from 0.45 to 0.95, at an x
			// that lies left of the screen edge; it is the only blade here with mAuto.
			desc1.mPos1 = new VectF(Game.mScreenX * -0.38f, Game.mScreenY * 0.95f);
			desc1.mRot0 = -0.5f * Mathf.PI;
			desc1.mRot1 = -0.5f * Mathf.PI;
			desc1.mMoveBackTime = 1.8f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer5;

			BladeGame.mBladeGame.createBlade (104, BladeType.Saw, desc1);
		}

		//最後に
		StreamCreator.CloseCreatorStream();
	}
}
