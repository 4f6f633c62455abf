/*
 * Builds a Hard stage. createStage loads three rules, places five FinalButtons with ids 10 to 14,
 * and creates six bone knives with ids 102 to 107, all between the creator-stream open and close
 * calls. Each rule pairs an odd knife with the even knife one below it through code 23: 103 with
 * 102, 105 with 104, and 107 with 106. The knives therefore act in three pairs.
 */
using UnityEngine;
using System;

public class Creator_LooksEasy : StageCreator
{
	public Creator_LooksEasy ()
	{
	}
	
	public override string getName ()
	{
		return "Looks Easy";
	}
	public override string getDispName ()
	{
		return "Room to Move";
	}
	
	public override string getHint ()
	{
		return "You can't tackle this one blade at a time, you're going to have to match those blades up.";
	}
	public override int getDifficulty ()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage ()
	{
		StreamCreator.OpenCreatorStream(this);
		// All three rules share the form 1,1,0,X,23,Y, where X is odd and Y = X - 1. The table
		// holds 18 ints, so 18 / 6 = 3 rules.
		int[] route = {
				1, 1, 0, 103, 23, 102,
				1, 1, 0, 105, 23, 104,
				1, 1, 0, 107, 23, 106
				
		};
		
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);
		
		// One button sits at the centre. The other four sit at the corners of a box spanning 0.3
		// to 0.7 of the width and 0.4 to 0.6 of the height.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));	
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.3f, Game.mScreenY * 0.6f));	
		new FinalButton (12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.7f, Game.mScreenY * 0.4f));	
		new FinalButton (13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.3f, Game.mScreenY * 0.4f));	
		new FinalButton (14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.7f, Game.mScreenY * 0.6f));	
		
		// The even knives (102, 104 and 106) all use mLockTime 1. They move horizontally through
		// the visible height, at y = 0.68, 0.3 and 0.49. Knife 102 moves right to left, from x 0.8
		// to -0.2.
		BladeDesc dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.8f, Game.mScreenY  * 0.68f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.2f, Game.mScreenY  * 0.68f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = (float) Math.PI * 0.5f;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 1f;
			dsp.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade (102, BladeType.BoneKnife, dsp);
		}
		
		// The odd knives (103, 105 and 107) all use mLockTime 4 and sit outside the 0 to 1 height
		// range. Knife 103 is at y = 1.4, knife 105 at y = -0.4 and knife 107 at y = -0.35. All
		// six knives share mMoveBackTime 2.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * 1.4f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.1f, Game.mScreenY  * 1.4f);
			dsp.mRot0 = 0f;
			dsp.mRot1 = 0f;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade (103, BladeType.BoneKnife, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.2f, Game.mScreenY  * 0.3f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.2f, Game.mScreenY  * 0.3f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = (float) -Math.PI * 0.5f;
			dsp.mFlip = true;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 1f;
			dsp.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (104, BladeType.BoneKnife, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 1.1f, Game.mScreenY  * -0.4f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * -0.4f);
			dsp.mRot0 = (float) Math.PI;
			dsp.mRot1 = (float) Math.PI;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (105, BladeType.BoneKnife, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.2f, Game.mScreenY  * 0.49f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.2f, Game.mScreenY  * 0.49f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = (float) -Math.PI * 0.5f;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 1f;
			dsp.mFlip = true;
			dsp.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade (106, BladeType.BoneKnife, dsp);
		}
		
		// Knife 107 keeps one position, (0.5, -0.35), and only its rotation differs between the
		// two ends: 1.25π against 0.75π, a span of π/2. It uses Layer6, the same layer as knife
		// 105.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * -0.35f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * -0.35f);
			dsp.mRot0 = (float) Math.PI * 1.25f;
			dsp.mRot1 = (float) Math.PI * 0.75f;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (107, BladeType.BoneKnife, dsp);
		}
		
		// This call closes the stream after the five buttons and six knives are created.
		StreamCreator.CloseCreatorStream ();
	}
}
