/*
 * Builds the Death Spiral stage. The constant getters report the names, hint and Hard difficulty.
 * createStage opens a creator stream, loads a 22-rule table into RouteManager.mRouteManager,
 * places five FinalButtons and registers nine blades with BladeGame.mBladeGame, then closes the
 * stream. Two saws pivot about the screen centre. Six auto-flagged knives share that centre, four
 * at scale 0.3 and two at 0.6, and a ninth silent blade is placed far outside the 0–1 fractions.
 * The rule table uses ids 101–109 and 11–12.
 */
using System;
using UnityEngine;


public class Creator_Circle : StageCreator
{
	public Creator_Circle():base()
	{
	}

	public override string getName()
	{
		return "Circle";
	}

	public override string getDispName()
	{
		return "Death Spiral";
	}

	public override string getHint()
	{
		return "Swing those saw blades around, one at a time.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		BladeDesc blade_desc;
	
		// There are six ints per row and 132 ints in all, so loadRuleTableL gets 22 rules; a
		// partial row would shift every later rule out of alignment. Most rows start with 1, 1, 0,
		// but the last five start with 109, 101 or 102 instead.
		int[] rules = new int[]
		{
			1, 1, 0, 101, 26, -300,	
			1, 1, 0, 102, 26, -300,	
			1, 1, 0, 103, 26, 1024,	
			1, 1, 0, 104, 26, 1024,	
			1, 1, 0, 105, 26, 1024,	
			1, 1, 0, 106, 26, 1024,	
			1, 1, 0, 107, 26, -1000,	
			1, 1, 0, 108, 26, -1000,	
		
			1, 1, 0, 11, 3, 0,
			1, 1, 0, 12, 3, 0,

			1, 1, 0, 103, 33, 404589,	
			1, 1, 0, 104, 33, 404589,	
			1, 1, 0, 105, 33, 404589,	
			1, 1, 0, 106, 33, 404589,	
			1, 1, 0, 107, 33, 202605,	
			1, 1, 0, 108, 33, 202605,	
		
			1, 1, 0, 109, 19, 0,

			109, 13, 0, 109, 19, 0,

			101, 17, 0, 11, 3, 1,	
			101, 17, 0, 101, 29, 262209,

			102, 17, 0, 12, 3, 1,	
			102, 17, 0, 102, 29, 262208,
		};
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		// The buttons form a cross. One sits at the centre (0.5, 0.5). Two are 0.32 of the height
		// away from it, at y 0.18 and 0.82, and two are 0.35 of the width away, at x 0.15 and
		// 0.85.
		new FinalButton(Stage.BttnMid, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY *0.82f));
		new FinalButton(Stage.BttnLeftUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.15f, Game.mScreenY *0.5f));
		new FinalButton(Stage.BttnLeftDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.85f, Game.mScreenY *0.5f));

		new FinalButton(Stage.BttnRightUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY *0.5f));
		new FinalButton(Stage.BttnRightDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY *0.18f));
	
		// Rotate saws
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.8f;
			// Both saws pivot at the centre. The first turns from 0 to −π + 0.2 ≈ −2.94 rad, and
			// the second from π ≈ 3.14 to 0.2. Each therefore covers the same 2.94 rad span, half
			// a turn apart at both ends.
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = 0.0f;
			blade_desc.mRot1 = (float)(-Math.PI + 0.2);
			blade_desc.mLayer = RenderLayer.Layer1;
			// Both saws use a lock time of 999, far above the 0.1 that every knife in this stage
			// uses.
			blade_desc.mLockTime = 999.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeSawLeftDown, BladeType.Saw, blade_desc);
		}
		blade_desc = new BladeDesc();			
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.8f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = (float)(Math.PI);
			blade_desc.mRot1 = 0.2f;
			blade_desc.mLayer = RenderLayer.Layer2;
			blade_desc.mLockTime = 999.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeSawLeftUp, BladeType.Saw, blade_desc);
		}

		// Kunai
		blade_desc = new BladeDesc();			
		if (blade_desc != null)
		{
			// The four 0.3-scale knives differ only in layer and in angle: −π/2, π, π/2 and 0. The
			// two 0.6-scale knives below repeat the angles 0 and π.
			blade_desc.mScale = 0.3f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = -(float)(Math.PI*0.5);
			blade_desc.mLayer = RenderLayer.Layer3;
			blade_desc.mLockTime = 0.1f;
			blade_desc.mMoveBackTime = 1.2f;
			blade_desc.mJustRot = 0.1f;
			blade_desc.mAuto = true;
			// createBlade takes the stage id and the BladeType separately, so a cleaver or
			// bone-knife id can be given a TacticalKnife blade, as here.
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverLeftUp, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.3f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI);
			blade_desc.mLayer = RenderLayer.Layer4;
			blade_desc.mLockTime = 0.1f;
			blade_desc.mMoveBackTime = 1.2f;
			blade_desc.mJustRot = 0.1f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverLeftDown, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.3f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI*0.5);
			blade_desc.mLayer = RenderLayer.Layer5;
			blade_desc.mLockTime = 0.1f;
			blade_desc.mMoveBackTime = 1.2f;
			blade_desc.mJustRot = 0.1f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeBoneKnifeUp, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.3f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = 0;
			blade_desc.mLayer = RenderLayer.Layer6;
			blade_desc.mLockTime = 0.1f;
			blade_desc.mMoveBackTime = 1.2f;
			blade_desc.mJustRot = 0.1f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeLeftDown, BladeType.TacticalKnife, blade_desc);
		}

		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.6f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = 0;
			blade_desc.mLayer = RenderLayer.Layer7;
			blade_desc.mLockTime = 0.1f;
			blade_desc.mMoveBackTime = 1.2f;
			blade_desc.mJustRot = 0.1f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeU, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.6f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI);
			blade_desc.mLayer = RenderLayer.Layer8;
			blade_desc.mLockTime = 0.1f;
			blade_desc.mMoveBackTime = 1.2f;
			blade_desc.mJustRot = 0.1f;
			blade_desc.mAuto = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeD, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.6f;
			// This blade is placed at 3 and 4 times the screen dimensions, far outside the 0–1
			// fractions used by every other object in this stage. It sets mSilent and leaves lock
			// time and mJustRot unset.
			blade_desc.mPos0.set(Game.mScreenX *3, Game.mScreenY *4);
			blade_desc.mPos1.set(Game.mScreenX *3, Game.mScreenY *3);
			blade_desc.mRot0 = blade_desc.mRot1 = 0;
			blade_desc.mLayer = RenderLayer.Layer9;
			blade_desc.mMoveBackTime = 7.6f;
			blade_desc.mAuto = true;
			blade_desc.mSilent = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeDummy, BladeType.TacticalKnife, blade_desc);
		}
		// This ends the stream opened at the top of createStage; the rule table, buttons and
		// blades are all set up in between.
		StreamCreator.CloseCreatorStream();
	}
}
