/*
 * Builds the Slow Churn stage. The four getters return a fixed name, display name, hint and
 * difficulty, and createStage assembles the stage. Construction is bracketed by
 * StreamCreator.OpenCreatorStream(this) and CloseCreatorStream. In between it loads a rule table
 * into the shared RouteManager.mRouteManager, places four FinalButtons and registers six blades
 * with the shared BladeGame.mBladeGame. Every position is a multiple of Game.mScreenX or
 * Game.mScreenY, so the layout scales with those two values.
 */
using System;
using UnityEngine;

public class Creator_CentrifugeControl : StageCreator
{
	public Creator_CentrifugeControl():base()
	{
	}

	public override string getName()
	{
		return "Centrifuge Control";
	}
	public override string getDispName()
	{
		return "Slow Churn";
	}
	public override string getHint()
	{
		return "Just get one of those saw blades out of the way.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		BladeDesc blade_desc;
		// This one variable supplies the last value of the first four rules, so changing it
		// changes all four rows at once.
		int hit_param = 0;
	
		// The table is flat, with six ints per rule, so its length must stay a multiple of six;
		// loadRuleTableL is given rules.Length / 6, here 72 / 6 = 12 rules. In the last eight
		// rows, each of 106–109 appears once with 170597 and once with 170598, and the 32/33
		// choice is swapped between the two halves.
		int[] rules = new int[]
		{
			1, 1, 0, 106, 26, hit_param,  
			1, 1, 0, 107, 26, hit_param,  
			1, 1, 0, 108, 26, hit_param,  
			1, 1, 0, 109, 26, hit_param,
			1, 1, 0, 106, 32, 170597,
			1, 1, 0, 107, 32, 170597,
			1, 1, 0, 108, 33, 170597,
			1, 1, 0, 109, 33, 170597,
			1, 1, 0, 106, 33, 170598,
			1, 1, 0, 107, 33, 170598,
			1, 1, 0, 108, 32, 170598,
			1, 1, 0, 109, 32, 170598,
		};
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		// The four buttons sit on the corners of a box at 0.37 or 0.63 of mScreenX and 0.405 or
		// 0.595 of mScreenY; on a 1000×600 screen that is x 370 or 630 and y 243 or 357.
		new FinalButton(Stage.BttnMid, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.37f, Game.mScreenY *0.405f));
		new FinalButton(Stage.BttnLeftUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.37f, Game.mScreenY *0.595f));
		new FinalButton(Stage.BttnLeftDown, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.63f, Game.mScreenY *0.595f));
		new FinalButton(Stage.BttnRightUp, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.63f, Game.mScreenY *0.405f));

		// Saw blades
		blade_desc = new BladeDesc();			
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.3f;
			// The two positions differ only in x, at −0.64 and −1.32 times mScreenX (−640 and
			// −1320 on a 1000-wide screen), and both keep y at 0.09.
			blade_desc.mPos0 = new VectF (Game.mScreenX * -0.64f, Game.mScreenY * 0.09f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * -1.32f, Game.mScreenY * 0.09f);
			blade_desc.mRot0 = (float)(-Math.PI*0.5);
			blade_desc.mRot1 = (float)(-Math.PI*0.5);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(Stage.BladeSawLeftDown, BladeType.Saw, blade_desc);
		}
		blade_desc = new BladeDesc();			
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.3f;
			// This mirrors the first saw in height, with y 0.91 instead of 0.09; it also sets
			// mFlip and uses its own render layer.
			blade_desc.mPos0 = new VectF (Game.mScreenX * -0.64f, Game.mScreenY * 0.91f);
			blade_desc.mPos1 = new VectF (Game.mScreenX * -1.32f, Game.mScreenY * 0.91f);
			blade_desc.mRot0 = (float)(-Math.PI*0.5);
			blade_desc.mRot1 = (float)(-Math.PI*0.5);
			blade_desc.mLockTime = 0.0f;
			blade_desc.mMoveBackTime = 1.0f;
			blade_desc.mFlip = true;
			blade_desc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(Stage.BladeSawLeftUp, BladeType.Saw, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			// The four knives below share the centre point and the same lock, move-back and
			// mJustRot values. They differ only in render layer and in angle: 0, −π, −π/2 and
			// −3π/2, a quarter turn apart.
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = 0;
			blade_desc.mLayer = RenderLayer.Layer8;
			blade_desc.mLockTime = 0.3f;
			blade_desc.mMoveBackTime = 0.4f;
			blade_desc.mJustRot = 0.0056f;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeRightDown, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 = (float)(-Math.PI);
			blade_desc.mLayer = RenderLayer.Layer9;
			blade_desc.mLockTime = 0.3f;
			blade_desc.mMoveBackTime = 0.4f;
			blade_desc.mJustRot = 0.0056f;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeRightUp, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mRot0 = blade_desc.mRot1 =  (float)(-Math.PI*0.5);
			blade_desc.mLayer = RenderLayer.Layer6;
			blade_desc.mLockTime = 0.3f;
			blade_desc.mMoveBackTime = 0.4f;
			blade_desc.mJustRot = 0.0056f;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeLeftDown, BladeType.TacticalKnife, blade_desc);
		}
		blade_desc = new BladeDesc();
		if (blade_desc != null)
		{
			blade_desc.mScale = 1.0f;
			blade_desc.mPos0.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			blade_desc.mPos1.set(Game.mScreenX *0.5f, Game.mScreenY *0.5f);
			// −3·(π/2) is −3π/2, which points the same way as +π/2 modulo 2π. This completes the
			// set of four quarter-turn angles.
			blade_desc.mRot0 = blade_desc.mRot1 = -3*(float)(Math.PI*0.5);
			blade_desc.mLayer = RenderLayer.Layer7;
			blade_desc.mLockTime = 0.3f;
			blade_desc.mMoveBackTime = 0.4f;
			blade_desc.mJustRot = 0.0056f;
			BladeGame.mBladeGame.createBlade(Stage.BladeTacticalKnifeLeftUp, BladeType.TacticalKnife, blade_desc);
		}
		// Every stage object above is created between this call and the OpenCreatorStream call at
		// the top.
		StreamCreator.CloseCreatorStream();
	}
}
