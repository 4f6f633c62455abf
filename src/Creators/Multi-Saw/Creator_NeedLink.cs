/*
 * Builds the "Need Link" stage: a ten-row rule table, counter 20, six final buttons and four
 * blades. Saws 101 and 102 pivot in place beyond y = screenY. Knife 103 slides away past x =
 * screenX, and cleaver 104 slides along y at x = 1.46 screen widths. All blades share a 0.5 s
 * move-back time.
 */
using UnityEngine;

public class Creator_NeedLink : StageCreator
{
	public override string getName()
	{
		return "Need Link";
	}
	
	public override string getDispName ()
	{
		return "Bound Together 2";
	}
	
	public override string getHint ()
	{
		return "All of these blades are linked together. Move one and you move them all.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Nightmare;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		int[] in0 = new int[]{1,1,0,102,23,101,12,9,0,20,5,0,11,9,0,20,5,0,10,9,0,20,5,0,101,13,0,20,5,0,20,14,4,102,24,101,20,14,5,102,23,101,20,14,6,102,24,101,20,14,7,102,23,101,20,14,7,20,3,3};
		// 60 ints at six per row give ten rows.
		RouteManager.mRouteManager.loadRuleTableL(in0.Length/6,in0);
		
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		// Button 15 is created first. Buttons 10, 11 and 12 run from x = 0.75 to 0.25 at y = 0.26,
		// 0.29 and 0.32, while 13, 14 and 15 sit at y = 0.80, 0.70 and 0.80.
		new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.80f));
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.26f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.50f, Game.mScreenY * 0.29f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.32f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.80f));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.50f, Game.mScreenY * 0.70f));
		


		BladeDesc b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.85f;
			// y = 1.27 screen heights lies beyond y = screenY; the saw turns from 2π back to 1.8π,
			// a 0.2π sweep.
			b0.mPos0 = new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 1.27f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 1.27f);
			b0.mRot0 = 2 * Mathf.PI;
			b0.mRot1 = 1.8f * Mathf.PI;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.5f;
			b0.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Saw, b0);
		}


		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.85f;
			// Pivots 0.2 widths left of saw 101 and is flipped. It turns from 1.82π up to 2π, the
			// opposite direction to saw 101.
			b0.mPos0 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 1.3f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 1.3f);
			b0.mRot0 = 1.82f * Mathf.PI;
			b0.mRot1 = 2.0f * Mathf.PI;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.5f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Saw, b0);
		}
		

		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Slides from 1.2 to 2.2 screen widths at y = 0.33, one full width further right.
			b0.mPos0 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.33f);
			b0.mPos1 = new VectF(Game.mScreenX * 2.2f, Game.mScreenY * 0.33f);
			b0.mRot0 = Mathf.PI * 0.5f;
			b0.mRot1 = Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.5f;
			b0.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, b0);
		}
		

		b0 = new BladeDesc();
		if (b0 != null)
		{
			// Scale 1.1 is the largest in this stage.
			b0.mScale = 1.1f;
			b0.mPos0 = new VectF(Game.mScreenX * 1.46f, Game.mScreenY * 0.1f);
			// Moves from y = 0.1 to -0.5, that is 0.6 screen heights toward negative y.
			b0.mPos1 = new VectF(Game.mScreenX * 1.46f, Game.mScreenY * -0.5f);
			b0.mRot0 = Mathf.PI * 0.5f;
			b0.mRot1 = Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.5f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Cleaver, b0);
		}
		
		StreamCreator.CloseCreatorStream();
	}

}
