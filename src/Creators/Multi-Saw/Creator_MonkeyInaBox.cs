/*
 * Builds the "Monkey in a Box" stage: an eight-row rule table, two final buttons, counter 20 and
 * four blades. Every mPos0 equals its mPos1, so the blades only rotate. Knife 101 and base 102
 * pivot at separate points, while base 105 and knife 103 share a pivot at (0.7, 1.0) screen units.
 * Layers follow the ids, with 103 on layer 3 and 105 on layer 5.
 */
using UnityEngine;

public class Creator_MonkeyInABox : StageCreator
{
	public override string getName()
	{
		return "Monkey in a Box";
	}
	
	public override string getDispName ()
	{
		return "Boxed In";
	}
	
	public override string getHint ()
	{
		return "All of these blades are linked together. Move one and you move them all.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		int[] in0 = new int[]{1,1,0,102,23,101,1,1,0,103,23,101,1,1,0,105,23,101,11,9,0,101,19,0,11,9,0,20,3,1000,101,13,0,20,5,0,20,14,1001,101,19,0,20,14,1001,20,3,1000};
		// 48 ints at six per row give eight rows.
		RouteManager.mRouteManager.loadRuleTableL(in0.Length/6, in0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2.0f, Game.mScreenY * 0.5f));
		
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.80f, Game.mScreenY * 0.5f));
		
		// Counter 20 is the only counter in this stage.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		BladeDesc b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.8f;
			// Pivot at x = 0; the knife turns from 1.9π to 1.4π, a 0.5π sweep.
			b0.mPos0 = new VectF(Game.mScreenX * 0.0f, Game.mScreenY * 0.8f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.0f, Game.mScreenY * 0.8f);
			b0.mRot0 = Mathf.PI * 1.9f;
			b0.mRot1 = Mathf.PI * 1.4f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.7f;
			// Pivot on y = 0; the base turns from -0.68π to -1.05π, a 0.37π sweep.
			b0.mPos0 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.0f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.0f);
			b0.mRot0 = -Mathf.PI * 0.68f;
			b0.mRot1 = -Mathf.PI * 1.05f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.7f;
			b0.mPos0 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 1.0f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 1.0f);
			// The base turns from 0.4π to 1.65π, a 1.25π sweep.
			b0.mRot0 = 0.4f * Mathf.PI;
			b0.mRot1 = 1.65f * Mathf.PI;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(105, BladeType.Base, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.8f;
			// Same pivot as base 105, but this blade is created after it, drawn on the lower layer
			// 3, and flipped.
			b0.mPos0 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 1.0f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 1.0f);
			b0.mRot0 = Mathf.PI * 1.9f;
			b0.mRot1 = -Mathf.PI * 1.4f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, b0);
		}
		
		StreamCreator.CloseCreatorStream();
	}

}
