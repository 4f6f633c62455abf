/*
 * Builds one stage at Nightmare difficulty; the accessors supply its name, display title and hint
 * text, and createStage lays out the stage. createStage does all of its work between
 * OpenCreatorStream(this) and CloseCreatorStream(). It first loads a flat table of six-int rules
 * into the shared RouteManager, then places FinalButton 10, and then creates nine blades with ids
 * 101 to 109 through the BladeGame singleton. The rule table refers to those blades by the same
 * ids that are passed to createBlade.
 */
using UnityEngine;
using System;

public class Creator_CanBeEasy : StageCreator
{
	public Creator_CanBeEasy ()
	{
	}
	
	public override string getName ()
	{
		return "Can Be Easy";
	}
	public override string getDispName ()
	{
		return "Duck and Weave";
	}
	public override string getHint ()
	{
		return "You're going to need to work with both saw-blades to solve this one.";
	}
	public override int getDifficulty ()
	{
		return LevelDifficulty.Nightmare;
	}
	
	public override void createStage ()
	{
		StreamCreator.OpenCreatorStream(this);
		// The table is read in groups of six ints, however the lines are broken. The first nine
		// rows have six ints each. The sixteen three-int lines that follow pair up into eight
		// rules, so 101,21,0 followed by 103,27,1 is one rule. The last two lines hold four rules
		// each. That makes 126 ints in all.
		int[] route = {
				1, 1, 0, 105, 33, 0x0003E865,
				1, 1, 0, 106, 33, 0x0003E965,
				1, 1, 0, 107, 33, 0x0003E865,
				1, 1, 0, 108, 33, 0x000BB866,
				1, 1, 0, 109, 33, 0x000BB866,
				
				1, 1, 0, 108, 19, 0,
				1, 1, 0, 109, 19, 0,
				
				1, 1, 0, 103, 27, 0,
				1, 1, 0, 104, 27, 0,
				
				101, 21, 0, 
				103, 27, 1, 
				101, 13, 0, 
				103, 27, 0,
				
				101, 21, 0, 
				103, 19, 0, 
				101, 13, 0,
				103, 31, 0,
				
				102, 21, 0, 
				104, 27, 1, 
				102, 13, 0, 
				104, 27, 0, 
				 
				102, 21, 0,
				104, 19, 0,
				102, 13, 0,
				104, 31, 0,
				
				108, 4, 0, 108, 31, 0, 108, 13, 0, 108, 19, 0,
				109, 4, 0, 109, 31, 0, 109, 13, 0, 109, 19, 0,
		};
		
		// Integer division gives the rule count: 126 / 6 = 21. If the table's length stops being a
		// multiple of six, the leftover ints fall outside that count.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);	
		// Positions are fractions of Game.mScreenX and Game.mScreenY, so the layout scales with
		// the screen. Here the button's x is 0.88 * mScreenX.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.88f, Game.mScreenY * 0.8f));	
		BladeDesc dsp;
		
		// Blades 101 and 102 are the two saws. Saw 101 sits 0.6 widths left of x = 0 and spans y
		// 0.1 to 0.99. Saw 102 sits at x = 1.7 and spans y 0.91 back to 0.01. Each saw has equal
		// mRot0 and mRot1: -π/2 for 101 and π/2 for 102.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.05f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.6f, Game.mScreenY  * 0.1f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.6f, Game.mScreenY  * 0.99f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = (float) -Math.PI * 0.5f;
			dsp.mLockTime = 0f;
			dsp.mMoveBackTime = 1f;
			dsp.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade (101, BladeType.Saw, dsp);
		}
		
		// Each blade gets a fresh BladeDesc rather than an edited copy of the previous one. Any
		// field a block leaves unset keeps whatever BladeDesc's constructor gives it.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.05f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 1.7f, Game.mScreenY  * 0.91f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.7f, Game.mScreenY  * 0.01f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = (float) Math.PI * 0.5f;
			dsp.mLockTime = 0f;
			dsp.mMoveBackTime = 1f;
			dsp.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade (102, BladeType.Saw, dsp);
		}
		
		// Drills 103 and 104 differ only in x (0.91 against 0.97 of the width) and in render
		// layer. Both set mAuto, mLockTime 30 and mMoveBackTime 36, and both start at 1.05 of the
		// height, just past mScreenY.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.1f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.91f, Game.mScreenY  * 1.05f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.91f, Game.mScreenY  * 1.95f);
			dsp.mRot0 = 0f;
			dsp.mRot1 = dsp.mRot0;
			dsp.mLayer = RenderLayer.Layer1;
			dsp.mMoveBackTime = 36f;
			dsp.mLockTime = 30f;
			dsp.mAuto = true;
			BladeGame.mBladeGame.createBlade (103, BladeType.Drill, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.1f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.97f, Game.mScreenY  * 1.05f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.97f, Game.mScreenY  * 1.95f);
			dsp.mRot0 = 0f;
			dsp.mRot1 = dsp.mRot0;
			dsp.mLayer = RenderLayer.Layer2;
			dsp.mMoveBackTime = 36f;
			dsp.mLockTime = 30f;
			dsp.mAuto = true;
			BladeGame.mBladeGame.createBlade (104, BladeType.Drill, dsp);
		}
		
		// Knives 105, 106 and 107 keep mPos0 equal to mPos1, at x = 0.5 and heights 0.2, 0.5 and
		// 0.8. They start at rotations 0, π/2 and π. They are the only blades here that set
		// mJustRot, with values -0.011, -0.015 and 0.011.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.4f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * 0.2f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * 0.2f);
			dsp.mRot0 = 0f;
			dsp.mRot1 = dsp.mRot0;
			dsp.mFlip = true;
			dsp.mLayer = RenderLayer.Layer5;
			dsp.mJustRot = -0.011f;
			BladeGame.mBladeGame.createBlade (105, BladeType.TacticalKnife, dsp);
		}
		
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.4f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * 0.5f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * 0.5f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = dsp.mRot0;
			dsp.mFlip = true;
			dsp.mLayer = RenderLayer.Layer6;
			dsp.mJustRot = -0.015f;
			BladeGame.mBladeGame.createBlade (106, BladeType.TacticalKnife, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.4f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * 0.8f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.5f, Game.mScreenY  * 0.8f);
			dsp.mRot0 = (float) Math.PI;
			dsp.mRot1 = dsp.mRot0;
			dsp.mLayer = RenderLayer.Layer7;
			dsp.mJustRot = 0.011f;
			BladeGame.mBladeGame.createBlade (107, BladeType.TacticalKnife, dsp);
		}
		
		// Knives 108 and 109 run along opposite sides just outside the width. Knife 108 moves at x
		// = -0.1 from y 1.1 to -0.1, and knife 109 moves at x = 1.1 from y -0.1 to 1.1. Both use
		// mMoveBackTime 11 and set mFlip.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.4f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * 1.1f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * -0.1f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = dsp.mRot0;
			dsp.mLayer = RenderLayer.Layer8;
			dsp.mMoveBackTime = 11f;
			dsp.mFlip = true;
			BladeGame.mBladeGame.createBlade (108, BladeType.TacticalKnife, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.4f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 1.1f, Game.mScreenY * -0.1f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.1f, Game.mScreenY * 1.1f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = dsp.mRot0;
			dsp.mLayer = RenderLayer.Layer9;
			dsp.mMoveBackTime = 11f;
			dsp.mFlip = true;
			BladeGame.mBladeGame.createBlade (109, BladeType.TacticalKnife, dsp);
		}
		
		// This call ends the creator stream opened at the top of createStage. The button and all
		// nine blades were created between the two calls.
		StreamCreator.CloseCreatorStream ();
	}
}
