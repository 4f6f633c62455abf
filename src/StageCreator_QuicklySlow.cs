/*
 * Builds the Axis of Rotation stage. The constant getters give the names, hint and Hard
 * difficulty. createStage opens a creator stream, loads three rules, places eight FinalButtons and
 * registers three blades, then closes the stream. All three blades share the screen centre as
 * their position. Two cleavers have different start and end angles, while a silent, auto-flagged
 * bone knife keeps one angle.
 */
using System;
using UnityEngine;


public class Creator_Quickly : StageCreator
{
	public Creator_Quickly():base()
	{
	}

	public override string getName()
	{
		return "Quickly";
	}

	public override string getDispName()
	{
		return "Axis of Rotation";
	}

	public override string getHint()
	{
		return "It's like a complicated game of jump-rope, with a stabby ending.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		BladeDesc blade_desc;
	
		// Three rows of six ints give loadRuleTableL a count of 18 / 6 = 3. The first two rows
		// share 1024 as their last value, and the third uses 0.
		int[] rules = new int[]
		{
			1, 1, 0, 101, 26, 1024,	
			1, 1, 0, 102, 26, 1024,
			1, 1, 0, 103, 26, 0,
		};
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		// Four buttons sit on the corners of the 0.3–0.7 square. The other four are on the centre
		// lines: y 0.15 and 0.85, each 0.35 from centre, and x 0.2 and 0.8, each 0.3 from centre.
		new FinalButton(Stage.BttnMid, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY *0.85f));
		new FinalButton(Stage.BttnLeftUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.3f, Game.mScreenY *0.3f));
		new FinalButton(Stage.BttnLeftDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.3f, Game.mScreenY *0.7f));
		new FinalButton(Stage.BttnRightUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.7f, Game.mScreenY *0.3f));
		new FinalButton(Stage.BttnRightDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.7f, Game.mScreenY *0.7f));

		new FinalButton(Stage.BttnU, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY *0.15f));
		new FinalButton(Stage.BttnL, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.19999999f, Game.mScreenY *0.5f));
		new FinalButton(Stage.BttnR, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.8f, Game.mScreenY *0.5f));
		// Cleavers
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.9f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			// The first cleaver goes from π/3 (60°) to 5π/4 (225°), a 165° span. The second goes
			// from −π/5 (−36°) to 3π/4 (135°), a 171° span.
			blade_desc.mRot0 = (float)(Math.PI*1/3);
			blade_desc.mRot1 = (float)(Math.PI*5/4);
			blade_desc.mLayer = RenderLayer.Layer2;
			blade_desc.mLockTime = 0.2f;
			blade_desc.mMoveBackTime = 5.0f;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverRightUp, BladeType.Cleaver, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 0.9f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = (float)(Math.PI*-1/5);
			blade_desc.mRot1 = (float)(Math.PI*3/4);
			blade_desc.mLayer = RenderLayer.Layer1;
			blade_desc.mLockTime = 0.2f;
			blade_desc.mMoveBackTime = 5.0f;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverRightDown, BladeType.Cleaver, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(Math.PI);
			blade_desc.mLayer = RenderLayer.Layer6;
			// Both angles are π here. Unlike the cleavers, this blade sets mJustRot, mAuto and
			// mSilent, and it leaves lock and move-back times unset.
			blade_desc.mJustRot = 0.025f;
			blade_desc.mAuto = true;
			blade_desc.mSilent = true;
			BladeGame.mBladeGame.createBlade(Stage.BladeCleaverLeftUp, BladeType.BoneKnife, blade_desc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
