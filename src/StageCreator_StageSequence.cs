/*
 * Builds the Sequences stage. The constant getters return the names, hint and Nightmare
 * difficulty. createStage opens a creator stream, loads a 20-rule table into
 * RouteManager.mRouteManager, places five FinalButtons and a StageCounter, then registers nine
 * blades with BladeGame.mBladeGame before closing the stream. Four cleavers sit in pairs at x 0.07
 * and 0.93, and a bone knife sits at negative y. Four auto-flagged drills each keep one coordinate
 * outside the 0–1 range. The rules are grouped by first column: 1, then 11–14, then 20, then
 * 106–109.
 */
using System;
using UnityEngine;


public class Creator_Sequence : StageCreator
{

	public Creator_Sequence():base()
	{
	}

	public override string getName()
	{
		return "Sequence";
	}

	public override string getDispName()
	{
		return "Sequences";
	}

	public override string getHint()
	{
		return "The first couple buttons are easy.  Then the drills come out to play.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		BladeDesc blade_desc;
	
		// Twenty rows of six ints give loadRuleTableL 120 / 6 = 20 rules. The four rows starting
		// with 20 hold the only nonzero third-column values, 1–4, and each is paired with one of
		// 106–109. Those ids then get two rows each further down, one with 4 and one with 13 in
		// the second column.
		int[] rules = new int[]
		{
			1, 1, 0, 101, 26, 1012,	
			1, 1, 0, 102, 26, 1012,	
			1, 1, 0, 103, 26, 1012,	
			1, 1, 0, 104, 26, 1012,
			11, 9, 0, 20, 5, 0,	
			12, 9, 0, 20, 5, 0,	
			13, 9, 0, 20, 5, 0,	
			14, 9, 0, 20, 5, 0,
			20, 14, 1, 106, 19, 0,	
			20, 14, 2, 107, 19, 0,	
			20, 14, 3, 108, 19, 0,
			20, 14, 4, 109, 19, 0,
			106, 4, 0, 106, 31, 0,	
			106, 13, 0, 106, 19, 0,	
			107, 4, 0, 107, 31, 0,	
			107, 13, 0, 107, 19, 0,	
			108, 4, 0, 108, 31, 0,	
			108, 13, 0, 108, 19, 0,	
			109, 4, 0, 109, 31, 0,	
			109, 13, 0, 109, 19, 0,	
		};
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		// One button sits at the centre, and four sit at the corners of a box spanning 0.13–0.87
		// of the width and 0.34–0.66 of the height.
		new FinalButton(Stage.BttnMid, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY *0.5f));
		new FinalButton(Stage.BttnLeftUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.13f, Game.mScreenY *0.34f));
		new FinalButton(Stage.BttnLeftDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.13f, Game.mScreenY *0.66f));
		new FinalButton(Stage.BttnRightUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.87f, Game.mScreenY *0.34f));
		new FinalButton(Stage.BttnRightDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.87f, Game.mScreenY *0.66f));

		// The counter is built like the buttons, on Layer0 for both execution and rendering, and
		// no reference to it is kept.
		new StageCounter(Stage.Counter, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// Cleavers
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			// Each cleaver turns a quarter turn between its two angles. At x 0.93 they go 0→π/2
			// and π→π/2; at x 0.07 they go π→3π/2 and 0→−π/2, which equals 3π/2 modulo 2π. So each
			// pair ends on one shared angle after starting from opposite sides.
			blade_desc.mScale = 1.05f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * 0.93f, Game.mScreenY * 0.5f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 0.93f, Game.mScreenY * 0.5f);
			blade_desc.mRot0 = 0.0f;
			blade_desc.mRot1 = (float)(Math.PI*0.5);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			// mFlip is set on one cleaver of each pair: the one starting at 0 on the right, and
			// the one starting at π on the left.
			blade_desc.mFlip = true;
			blade_desc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverRightUp, BladeType.Base, blade_desc);
		}
		blade_desc = new BladeDesc();			
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.05f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * 0.93f, Game.mScreenY * 0.5f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 0.93f, Game.mScreenY * 0.5f);
			blade_desc.mRot0 = (float)(Math.PI);
			blade_desc.mRot1 = (float)(Math.PI*0.5);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverRightDown, BladeType.Base, blade_desc);
		}
		blade_desc = new BladeDesc();	
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.05f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * 0.07f, Game.mScreenY * 0.5f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 0.07f, Game.mScreenY * 0.5f);
			blade_desc.mRot0 = (float)(Math.PI);
			blade_desc.mRot1 = (float)(Math.PI*1.5);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mFlip = true;
			blade_desc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverLeftUp, BladeType.Base, blade_desc);
		}
		blade_desc = new BladeDesc();			
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.05f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * 0.07f, Game.mScreenY * 0.5f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 0.07f, Game.mScreenY * 0.5f);
			blade_desc.mRot0 = 0.0f;
			blade_desc.mRot1 = (float)(-Math.PI*0.5);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverLeftDown, BladeType.Base, blade_desc);
		}

		// Bone knife
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.2f;
			// Only y changes, from −0.1 to −1.1 of mScreenY, a full screen height apart; on a
			// 600-high screen that is −60 to −660.
			blade_desc.mPos0 = new VectF (Game.mScreenX * 0.5f, Game.mScreenY * -0.1f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 0.5f, Game.mScreenY * -1.1f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(Stage.BladeBoneKnifeUp, BladeType.BoneKnife, blade_desc);
		}

		// Drills
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			// Each drill spans −0.1 to 1.1 along one axis, and its other coordinate stays at −0.6,
			// 1.6, −0.4 or 1.4 respectively. U and R run from −0.1 to 1.1, while D and L run the
			// reverse way. Their angles are −π/2, π/2, π and 0, in that order.
			blade_desc.mPos0 = new VectF (Game.mScreenX * -0.6f, Game.mScreenY * -0.1f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * -0.6f, Game.mScreenY * 1.1f);
			blade_desc.mRot0 = blade_desc.mRot1 = -(float)(Math.PI*0.5);
			blade_desc.mLayer = RenderLayer.Layer6;
			// The drills set no lock time and use mAuto. They share an mMoveBackTime of 8.0, eight
			// times the 1.0 used by the cleavers and the bone knife.
			blade_desc.mMoveBackTime = 8.0f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeDrillU, BladeType.Drill, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * 1.6f, Game.mScreenY * 1.1f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 1.6f, Game.mScreenY * -0.1f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI*0.5);
			blade_desc.mLayer = RenderLayer.Layer7;
			blade_desc.mMoveBackTime = 8.0f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeDrillD, BladeType.Drill, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * -0.1f, Game.mScreenY * -0.4f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * 1.1f, Game.mScreenY * -0.4f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI);
			blade_desc.mLayer = RenderLayer.Layer8;
			blade_desc.mMoveBackTime = 8.0f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeDrillR, BladeType.Drill, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0 = new VectF (Game.mScreenX * 1.1f, Game.mScreenY * 1.4f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * -0.1f, Game.mScreenY * 1.4f);
			blade_desc.mRot0 = blade_desc.mRot1 = 0;
			blade_desc.mLayer = RenderLayer.Layer9;
			blade_desc.mMoveBackTime = 8.0f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeDrillL, BladeType.Drill, blade_desc);
		}
		// This closes the stream; the counter, buttons and blades are all created between this
		// call and OpenCreatorStream.
		StreamCreator.CloseCreatorStream();
	}
}
