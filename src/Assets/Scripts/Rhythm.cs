/*
 * Builds a Hard stage. createStage loads seven rules and places FinalButton 10 at (0.7, 0.3). It
 * then creates five blades: saw 101, cleaver 102, drill 103, Base blade 104 and bone knife 105.
 * The rules tie saw 101 to cleaver 102 (21 with 31, and 13 with 19), refer to drill 103 in both
 * halves of one row, and pair knife 105 with Base 104 through code 23. All of this happens between
 * the creator-stream calls.
 */
using UnityEngine;
using System;

public class Creator_Rhythm : StageCreator
{
	public Creator_Rhythm ()
	{
	}
	
	public override string getName ()
	{
		return "Rhythm";
	}
	public override string getDispName ()
	{
		return "Finger Beats";
	}
	public override string getHint ()
	{
		return "Keep one finger on the board at all times and that cleaver will stay clear.";
	}
	public override int getDifficulty ()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage ()
	{
		StreamCreator.OpenCreatorStream(this);
		// The table has four full rows that start with 1,1,0, followed by three rules written as
		// pairs of triples. For example, 101,21,0 with 102,31,0 is one rule. That gives 42 ints,
		// or 7 rules.
		int[] route = {
				1, 1, 0, 102, 27, 0,
				1, 1, 0, 102, 19, 0,
				
				1, 1, 0, 103, 19, 0,
				
				1, 1, 0, 105, 23, 104,
				
				103, 13, 0, 103, 19, 0,
				
				101, 21, 0, 102, 31, 0,
				101, 13, 0, 102, 19, 0,
		};
		
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.7f, Game.mScreenY * 0.3f));	
		
		BladeDesc dsp;
		
		// Saw 101 has the same start and end position, at x = -0.22, so only its rotation differs.
		// mRot0 is -1.4959966 and mRot1 is -π/2 ≈ -1.5708, about 0.075 rad apart. Its
		// mMoveBackTime of 0.1 is the shortest in this stage.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.6f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.22f, Game.mScreenY  * 0.96f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.22f, Game.mScreenY  * 0.96f);
			dsp.mRot0 = -1.4959966f;
			dsp.mRot1 = (float) -Math.PI * 0.5f;
			dsp.mMoveBackTime = 0.1f;
			dsp.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade (101, BladeType.Saw, dsp);
		}
		
		// Cleaver 102 has scale 2, uses Layer10 (the highest layer in this stage), sets mAuto and
		// has mLockTime 999. It moves at x = 2.24 from y -0.55 to 0.2.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 2.24f, Game.mScreenY  * -0.55f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 2.24f, Game.mScreenY  * 0.2f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = (float) Math.PI * 0.5f;
			dsp.mFlip = true;
			dsp.mMoveBackTime = 1f;
			dsp.mLockTime = 999f;
			dsp.mAuto = true;
			dsp.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade (102, BladeType.Cleaver, dsp);
		}
		
		// Drill 103 runs along y = 1.77 from x = 0 to 0.54, with mAuto, mMoveBackTime 3.5 and
		// mLockTime 0.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0f, Game.mScreenY  * 1.77f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.54f, Game.mScreenY  * 1.77f);
			dsp.mRot0 = 0f;
			dsp.mRot1 = 0f;
			dsp.mAuto = true;
			dsp.mMoveBackTime = 3.5f;
			dsp.mLockTime = 0f;
			dsp.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (103, BladeType.Drill, dsp);
		}
		
		// Base 104 moves diagonally from (0.9, 0.15) to (2.2, -0.9) at a fixed rotation of 0.75π.
		// Knife 105 stays at (-0.1, 0) and turns from -π/2 to π. The rule 1,1,0,105,23,104 pairs
		// these two blades.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.05f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.9f, Game.mScreenY  * 0.15f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 2.2f, Game.mScreenY  * -0.9f);
			dsp.mRot0 = (float) Math.PI * 0.75f;
			dsp.mRot1 = (float) Math.PI * 0.75f;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade (104, BladeType.Base, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * 0f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * 0f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = (float) Math.PI;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (105, BladeType.BoneKnife, dsp);
		}
		
		// This call closes the stream after the button and all five blades are created.
		StreamCreator.CloseCreatorStream ();
	}
}
