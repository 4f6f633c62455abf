/*
 * Builds a Hard stage shaped like the Rhythm stage, but with two paired knife setups. createStage
 * loads nine rules and places FinalButton 10 at (0.5, 0.3). It then creates saw 101, cleaver 102,
 * drill 103, Base blades 104 and 106, and bone knives 105 and 107. Through code 23 the rules pair
 * knife 105 with Base 104 and knife 107 with Base 106. They also tie saw 101 to cleaver 102 and
 * have three rows that name drill 103.
 */
using UnityEngine;
using System;

public class Creator_RhythmAdvanced : StageCreator
{
	public Creator_RhythmAdvanced ()
	{
	}
	
	public override string getName ()
	{
		return "Rhythm Advanced";
	}
	public override string getDispName ()
	{
		return "Limitations";
	}
	public override string getHint ()
	{
		return "The drill blade is the key, memorise that rhythm and you've got the advantage.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage ()
	{
		StreamCreator.OpenCreatorStream(this);
		// The table has 54 ints, or nine rules. Compared with Rhythm's table it adds
		// 1,1,0,107,23,106 and 103,4,0,103,31,0.
		int[] route = {
				1, 1, 0, 102, 27, 0,
				1, 1, 0, 102, 19, 0,
				
				1, 1, 0, 103, 19, 0,
				
				1, 1, 0, 105, 23, 104,
				1, 1, 0, 107, 23, 106,
				
				103, 4, 0, 103, 31, 0,
				103, 13, 0, 103, 19, 0,
				
				101, 21, 0, 102, 31, 0,
				101, 13, 0, 102, 19, 0
		};
		
		// 54 / 6 = 9 rules.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.3f));	
		
		BladeDesc dsp;
		
		// Saw 101 mirrors the Rhythm saw on the other side. It sits at x = 1.26 with scale 0.8 and
		// mFlip set. Its rotation goes from 1.4959966 to π/2 ≈ 1.5708, again about 0.075 rad
		// apart, with mMoveBackTime 0.1.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.8f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 1.26f, Game.mScreenY  * 0.95f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.26f, Game.mScreenY  * 0.95f);
			dsp.mRot0 = 1.4959966f;
			dsp.mRot1 = (float) Math.PI * 0.5f;
			dsp.mMoveBackTime = 0.1f;
			dsp.mFlip = true;
			dsp.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade (101, BladeType.Saw, dsp);
		}
		
		// Cleaver 102 repeats the Rhythm cleaver's settings: scale 2, Layer10, mAuto, mLockTime
		// 999, and a path from y -0.55 to 0.2 at x = 2.24.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 2f;
			dsp.mPos0 = new VectF (Game.mScreenX * 2.24f, Game.mScreenY  * -0.55f);
			dsp.mPos1 = new VectF (Game.mScreenX * 2.24f, Game.mScreenY  * 0.2f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = (float) Math.PI * 0.5f;
			dsp.mFlip = true;
			dsp.mMoveBackTime = 1f;
			dsp.mLockTime = 999f;
			dsp.mAuto = true;
			dsp.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade (102, BladeType.Cleaver, dsp);
		}
		
		// Drill 103 crosses the full width, from x = -0.05 to 1.05, at y = 1.72 with mMoveBackTime
		// 4. It sets no mLockTime, so that field keeps its constructor value.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1f;
			dsp.mPos0 = new VectF (Game.mScreenX * -0.05f, Game.mScreenY  * 1.72f);
			dsp.mPos1 = new VectF (Game.mScreenX * 1.05f, Game.mScreenY  * 1.72f);
			dsp.mRot0 = 0f;
			dsp.mRot1 = 0f;
			dsp.mAuto = true;
			dsp.mMoveBackTime = 4f;
			dsp.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (103, BladeType.Drill, dsp);
		}
		
		// Base blades 104 and 106 start just past the left and right edges, at x = -0.3 and x =
		// 1.3, and move a further widths outwards. Their heights are 0.24 and 0.36, and both use
		// mLockTime 1.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.1f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.3f, Game.mScreenY  * 0.24f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -1.3f, Game.mScreenY  * 0.24f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = (float) -Math.PI * 0.5f;
			dsp.mFlip = true;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 1f;
			dsp.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade (104, BladeType.Base, dsp);
		}
		
		// Knives 105 and 107 share y = -0.45 and cover the same span in opposite directions: -0.1
		// to 1.1 for 105, and 1.1 to -0.1 for 107. Both use mLockTime 4, but they sit on different
		// layers (Layer7 and Layer8), and only knife 105 sets mFlip.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * -0.45f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.1f, Game.mScreenY  * -0.45f);
			dsp.mRot0 = (float) Math.PI;
			dsp.mRot1 = (float) Math.PI;
			dsp.mFlip = true;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade (105, BladeType.BoneKnife, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.1f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 1.3f, Game.mScreenY  * 0.36f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 2.3f, Game.mScreenY  * 0.36f);
			dsp.mRot0 = (float) Math.PI * 0.5f;
			dsp.mRot1 = (float) Math.PI * 0.5f;
			dsp.mFlip = true;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 1f;
			dsp.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (106, BladeType.Base, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 1.2f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 1.1f, Game.mScreenY  * -0.45f);
			dsp.mPos1 = new VectF (Game.mScreenX  * -0.1f, Game.mScreenY  * -0.45f);
			dsp.mRot0 = (float) Math.PI;
			dsp.mRot1 = (float) Math.PI;
			dsp.mMoveBackTime = 2f;
			dsp.mLockTime = 4f;
			dsp.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade (107, BladeType.BoneKnife, dsp);
		}
		
		// This call closes the stream after the button and all seven blades exist.
		StreamCreator.CloseCreatorStream ();
	}
}
