/*
 * Builds the "Don't Flinch" stage from one clear button and six blades, created between opening
 * and closing the creator stream. The layout is mirrored in pairs. Four rows keyed on saw 101
 * point at drill 103, and the same four-row pattern keyed on saw 102 points at drill 104. Bone
 * knives 105 and 106 each get one row keyed on 1 and one row keyed on themselves.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public class Creator_AlrovanD : StageCreator
{
	public Creator_AlrovanD() { }

	public override string getName()
	{
		return "Keep touching 2";
	}

	public override string getDispName()
	{
		return "Don't Flinch";
	}

	public override string getHint()
	{
		return "Persistence pays in the end, keep at this one, it's an easier nut to crack than you'd think.";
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
			1, 1, 0,	106, 19, 0,

			1, 1, 0,	105, 19, 0,
			1, 1, 0,	103, 27, 0,
			1, 1, 0,	104, 27, 0,

			101, 21, 0,	103, 19, 0,
			101, 13, 0,	103, 31, 0,
			101, 21, 0,	103, 27, 1,
			101, 13, 0,	103, 27, 0,
			102, 21, 0,	104, 19, 0,
			102, 13, 0,	104, 31, 0,
			102, 21, 0,	104, 27, 1,
			102, 13, 0,	104, 27, 0,
			105, 13, 0,	105, 19, 0,
			106, 13, 0,	106, 19, 0,

		};
		// Fourteen rows: the 84 values give 84 / 6 = 14.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);

		//クリアボタン
		new FinalButton(
			10, 
			ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.1f));

		//ブレード制作
		//のこぎりけん下
		BladeDesc desc1 = new BladeDesc();
		if (desc1 != null) {
			desc1.mScale = 0.9f;
			// Both ends are equal, so the saw only turns. Its x of -0.64 widths puts its anchor
			// left of the screen.
			desc1.mPos0 = new VectF(Game.mScreenX * -0.64f, Game.mScreenY * 0.85f);
			desc1.mPos1 = new VectF(Game.mScreenX * -0.64f, Game.mScreenY * 0.85f);
			desc1.mRot0 = -1.4279966f;
			desc1.mRot1 = -0.5f * Mathf.PI;
			desc1.mMoveBackTime = 0.1f;

			desc1.mLayer = RenderLayer.Layer1;

			BladeGame.mBladeGame.createBlade (101, BladeType.Saw, desc1);
		}

		//のこぎりけん上
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.9f;

			desc1.mPos0 = new VectF(Game.mScreenX * 1.64f, Game.mScreenY * 0.85f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.64f, Game.mScreenY * 0.85f);
			// Mirror of blade 101: the rotation signs are negated and mFlip is set. The x is
			// reflected about the screen width, 1 - (-0.64) = 1.64.
			desc1.mRot0 = 1.4279966f;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mMoveBackTime = 0.1f;
			desc1.mFlip = true;

			desc1.mLayer = RenderLayer.Layer2;

			BladeGame.mBladeGame.createBlade (102, BladeType.Saw, desc1);
		}

		//ドリル
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.8f;

			// Drills 103 and 104 differ only in y (0.13 against 0.07 heights) and render layer.
			// Each slides 0.95 widths with mMoveBackTime 28 and mLockTime 5.
			desc1.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * 0.13f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.95f, Game.mScreenY * 0.13f);
			desc1.mRot0 = 0.5f * Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mFlip = true;
			desc1.mMoveBackTime = 28.0f;
			desc1.mLockTime = 5.0f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer3;

			BladeGame.mBladeGame.createBlade (103, BladeType.Drill, desc1);
		}

		//ドリル
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.8f;

			desc1.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * 0.07f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.95f, Game.mScreenY * 0.07f);
			desc1.mRot0 = 0.5f * Mathf.PI;
			desc1.mRot1 = 0.5f * Mathf.PI;
			desc1.mFlip = true;
			desc1.mMoveBackTime = 28.0f;
			desc1.mLockTime = 5.0f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer4;

			BladeGame.mBladeGame.createBlade (104, BladeType.Drill, desc1);
		}

		//右
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.8f;

			// Knives 105 and 106 sit at y = 1.3 heights, outside the screen, and both move 1.2
			// widths. 106 starts 0.12 widths further left (-0.17 against -0.05) and sets mFlip.
			desc1.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 1.3f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.15f, Game.mScreenY * 1.3f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mMoveBackTime = 11.0f;
			desc1.mAuto = true;

			desc1.mLayer = RenderLayer.Layer5;

			BladeGame.mBladeGame.createBlade (105, BladeType.BoneKnife, desc1);
		}

		//左
		desc1 = new BladeDesc();
		if (desc1 != null)
		{
			desc1.mScale = 0.8f;

			desc1.mPos0 = new VectF(Game.mScreenX * -0.17f, Game.mScreenY * 1.3f);
			desc1.mPos1 = new VectF(Game.mScreenX * 1.03f, Game.mScreenY * 1.3f);
			desc1.mRot0 = 0.0f;
			desc1.mRot1 = 0.0f;
			desc1.mMoveBackTime = 11.0f;
			desc1.mAuto = true;
			desc1.mFlip = true;

			desc1.mLayer = RenderLayer.Layer6;

			BladeGame.mBladeGame.createBlade (106, BladeType.BoneKnife, desc1);
		}
		//最後に
		StreamCreator.CloseCreatorStream();
	}
}
