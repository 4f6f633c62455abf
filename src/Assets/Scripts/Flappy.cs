/*
 * Builds a Hard stage. createStage opens the creator stream and loads 39 six-int rules into
 * RouteManager. It then creates StageTimers 50 and 51 and FinalButton 10, followed by eight
 * blades: six drills from two loops, saws 107 and 108, and bone knife 110. The rules connect these
 * objects by id. For example, the rows that start with 50 or 51 name drills 103 to 106 in their
 * second half, and the last rule pairs knife 110 with button 10. Everything is created before
 * CloseCreatorStream().
 */
using UnityEngine;
using System;

public class Creator_Flappy : StageCreator
{
	public Creator_Flappy ()
	{
	}
	
	public override string getName ()
	{
		return "Flappy";
	}
	public override string getDispName ()
	{
		return "Slip and Slide";
	}
	public override string getHint ()
	{
		return "Sliding between those drills seems easy enough, but there's a lot of edges to keep track of.";
	}
	public override int getDifficulty ()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage ()
	{
		StreamCreator.OpenCreatorStream(this);
		// Every rule is one line of six ints except the final one, which is split over two lines.
		// The table holds 39 rules, or 234 ints. The six code-33 rows give drills 101 to 106
		// packed hex arguments.
		int[] route = {1, 1, 0, 10, 3, 0,
			1, 1, 0, 50, 3, 2,
			1, 1, 0, 51, 3, 4,
			
			1, 1, 0, 103, 31, 0,
			1, 1, 0, 104, 31, 0,
			1, 1, 0, 105, 31 ,0,
			1, 1, 0, 106, 31, 0,

			1, 1, 0, 101, 33, 0x00028A6C,
			1, 1, 0, 102, 33, 0x00028B6C,
			1, 1, 0, 103, 33, 0x00028A6B,
			1, 1, 0, 104, 33, 0x00028B6B,
			1, 1, 0, 105, 33, 0x00028A6C,
			1, 1, 0, 106, 33, 0x00028B6C,

			1, 1, 0, 101, 19, 0,
			1, 1, 0, 102, 19, 0,
			
			1, 1, 0, 107, 19, 0,
			1, 1, 0, 108, 19, 0,

			50, 4, 0, 103, 31, 0,
			50, 4, 0, 103, 19, 0,
			50, 4, 0, 104, 31, 0,
			50, 4, 0, 104, 19, 0,
			
			51, 4, 0, 105, 31, 0,
			51, 4, 0, 105, 19, 0,
			51, 4, 0, 106, 31, 0,
			51, 4, 0, 106, 19, 0,
			
			101, 4, 0, 20, 5, 1,
			101, 4, 0, 50, 3, 2,
			101, 4, 0, 51, 3, 4,
			101, 4, 0, 101, 31, 0,
			101, 13, 0, 101, 19, 0,

			102, 4, 0, 102, 31, 0,
			102, 13, 0, 102, 19, 0,
			
			103, 13, 0, 103, 19, 0,
			104, 13, 0, 104, 19, 0,
			105, 13, 0, 105, 19, 0,
			106, 13, 0, 106, 19, 0,
			107, 13, 0, 107, 19, 0,
			108, 13, 0, 108, 19, 0,
			
			110, 17, 0, 
			10, 3, 1
			};
		
		// 234 / 6 = 39 rules. A length that is not a multiple of six would drop the trailing ints
		// from the count.
		RouteManager.mRouteManager.loadRuleTableL (route.Length / 6, route);
		
		// The timer ids 50 and 51 match the rule rows that start with 50 or 51. They also match
		// targets such as 1,1,0,50,3,2 and 101,4,0,50,3,2.
		new StageTimer (50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.12f, Game.mScreenY * 0.1f));
		BladeDesc dsp;
		
		// The first loop builds drills 101, 103 and 105 (101 + i * 2) on Layer3, Layer4 and
		// Layer5. These drills sit at x = 2.33 widths and move from y 1.05 to -0.05.
		for (int i = 0; i < 3; i++) {
			dsp = new BladeDesc ();
			if (dsp != null) {
				dsp.mScale = 1.23f;
				dsp.mPos0 = new VectF (Game.mScreenX  * 2.33f, Game.mScreenY  * 1.05f);
				dsp.mPos1 = new VectF (Game.mScreenX  * 2.33f, Game.mScreenY  * -0.05f);
				dsp.mRot0 = (float) Math.PI * 0.5f;
				dsp.mRot1 = (float) Math.PI * 0.5f;
				dsp.mAuto = true;
				dsp.mMoveBackTime = 7f;
				dsp.mLayer = RenderLayer.Layer3 + i;
				BladeGame.mBladeGame.createBlade (101 + i * 2, BladeType.Drill, dsp);
			}
		}
		
		// The second loop fills in the even ids 102, 104 and 106 on Layer6 to Layer8, so no id
		// repeats one from the first loop. These drills sit at x = -0.95 with rotation -π/2
		// instead of π/2.
		for (int i = 0; i < 3; i++) {
			dsp = new BladeDesc ();
			if (dsp != null) {
				dsp.mScale = 1.23f;
				dsp.mPos0 = new VectF (Game.mScreenX  * -0.95f, Game.mScreenY  * 1.05f);
				dsp.mPos1 = new VectF (Game.mScreenX  * -0.95f, Game.mScreenY  * -0.05f);
				dsp.mRot0 = (float) -Math.PI * 0.5f;
				dsp.mRot1 = (float) -Math.PI * 0.5f;
				dsp.mAuto = true;
				dsp.mMoveBackTime = 7f;
				dsp.mLayer = RenderLayer.Layer6 + i;
				BladeGame.mBladeGame.createBlade (102 + i * 2, BladeType.Drill, dsp);
			}
		}
		
		// Saws 107 and 108 share every setting, including mScale 0, Layer2 and the path from (0.1,
		// 0.9) to (1.9, 1.9). They differ only in mMoveBackTime, which is 4.3 for 107 and 8 for
		// 108.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.1f, Game.mScreenY  * 0.9f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.9f, Game.mScreenY  * 1.9f);
			dsp.mRot0 = (float) -Math.PI;
			dsp.mRot1 = (float) -Math.PI;
			dsp.mAuto = true;
			dsp.mMoveBackTime = 4.3f;
			dsp.mLockTime = 0f;
			dsp.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (107, BladeType.Saw, dsp);
		}
		
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.1f, Game.mScreenY  * 0.9f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 1.9f, Game.mScreenY  * 1.9f);
			dsp.mRot0 = (float) -Math.PI;
			dsp.mRot1 = (float) -Math.PI;
			dsp.mAuto = true;
			dsp.mMoveBackTime = 8f;
			dsp.mLockTime = 0f;
			dsp.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (108, BladeType.Saw, dsp);
		}
		
		// Knife 110 moves along x = 0.05 from y 0.05 to 0.95 with mLockTime 30. It is the blade
		// named at the start of the final rule, 110,17,0,10,3,1.
		dsp = new BladeDesc ();
		if (dsp != null) {
			dsp.mScale = 0.8f;
			dsp.mPos0 = new VectF (Game.mScreenX  * 0.05f, Game.mScreenY  * 0.05f);
			dsp.mPos1 = new VectF (Game.mScreenX  * 0.05f, Game.mScreenY  * 0.95f);
			dsp.mRot0 = (float) -Math.PI * 0.5f;
			dsp.mRot1 = (float) -Math.PI * 0.5f;
			dsp.mMoveBackTime = 1f;
			dsp.mLockTime = 30f;
			dsp.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade (110, BladeType.BoneKnife, dsp);		
		}
		
		// This call closes the stream opened at the start of createStage, after the timers, the
		// button and all eight blades are in place.
		StreamCreator.CloseCreatorStream ();
	}
}
