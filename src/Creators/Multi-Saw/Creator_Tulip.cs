/*
 * Builds the "Tulip" stage: a fourteen-row rule table, three final buttons on x = 0.5, timer 50
 * and counter 20. It adds two mirrored pairs of pivoting bases and one knife sliding in from
 * negative y. Each pair mirrors across x = 0.5: x becomes 1 - x, the angles change sign, and the
 * right-hand blade is flipped.
 */
using UnityEngine;

public class Creator_Tulip : StageCreator
{
	public override string getName()
	{
		return "Tulip";
	}
	
	public override string getDispName ()
	{
		return "Blades and Petals";
	}
	
	public override string getHint ()
	{
		return "Keep an eye on that top knife and keep your fingers out of its path.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		
		int[] in0 = new int[]{1,1,0,101,26,600,1,1,0,101,25,-880,1,1,0,102,26,600,1,1,0,102,25,-880,1,1,0,103,26,900,1,1,0,103,25,-1040,1,1,0,104,26,900,1,1,0,104,25,-1040,1,1,0,103,23,104,101,21,0,20,5,1,102,21,0,20,5,1,20,14,1,50,3,2,50,4,1,106,19,0,106,13,0,106,19,0};
		// 84 ints at six per row give fourteen rows.
		RouteManager.mRouteManager.loadRuleTableL(in0.Length/6,in0);
		
		// Buttons sit at y = 0.2, 0.4 and 0.6 screen heights.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2.0f, Game.mScreenY * 0.2f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2.0f, Game.mScreenY * 0.4f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2.0f, Game.mScreenY * 0.6f));
		
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// Shared by bases 101 and 102 so both pivots stay at the same height.
		float y = 0.38f;
		
		BladeDesc b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.85f;
			// Left pivot at x = -0.115; the base turns from -0.2π to -0.38π with a 4 s lock.
			b0.mPos0.set(Game.mScreenX * -0.115f, Game.mScreenY * y);
			b0.mPos1.set(Game.mScreenX * -0.115f, Game.mScreenY * y);
			b0.mRot0 = -Mathf.PI * 0.2f;
			b0.mRot1 = -Mathf.PI * 0.38f;
			b0.mMoveBackTime = 0.5f;
			b0.mLockTime = 4f;
			b0.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, b0);
		}

		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.85f;
			// 1 - (-0.115) = 1.115, which mirrors base 101; the angles run from 0.2π to 0.38π.
			b0.mPos0.set(Game.mScreenX * 1.115f, Game.mScreenY * y);
			b0.mPos1.set(Game.mScreenX * 1.115f, Game.mScreenY * y);
			b0.mRot0 = Mathf.PI * 0.2f;
			b0.mRot1 = Mathf.PI * 0.38f;
			b0.mMoveBackTime = 0.5f;
			b0.mLockTime = 4f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, b0);
		}
		
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// The lower pair sits at y = 0.85. Base 104 turns from 0 to -0.2π, with a shorter lock
			// (0.5 s) and a longer move-back (1.2 s) than the upper pair.
			b0.mPos0.set(-Game.mScreenX * 0.35f, Game.mScreenY * 0.85f);
			b0.mPos1.set(-Game.mScreenX * 0.35f, Game.mScreenY * 0.85f);
			b0.mRot0 = 0f;
			b0.mRot1 = -Mathf.PI * 0.2f;
			b0.mMoveBackTime = 1.2f;
			b0.mLockTime = 0.5f;
			b0.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Base 103 mirrors 104 at x = 1.35, but it is created after 104 and drawn on layer 3,
			// below 104's layer 4.
			b0.mPos0.set(Game.mScreenX * 1.35f, Game.mScreenY * 0.85f);
			b0.mPos1.set(Game.mScreenX * 1.35f, Game.mScreenY * 0.85f);
			b0.mRot0 = 0f;
			b0.mRot1 = Mathf.PI * 0.2f;
			b0.mMoveBackTime = 1.2f;
			b0.mLockTime = 0.5f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, b0);
		}
		
		
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Slides from y = -1.074 to -0.293 screen heights, a 0.781-height travel toward y = 0,
			// at x = 0.55 and angle -π.
			b0.mPos0.set(Game.mScreenX * 0.55f, -Game.mScreenY * 1.074f);
			b0.mPos1.set(Game.mScreenX * 0.55f, -Game.mScreenY * 0.293f);
			b0.mRot0 = -Mathf.PI;
			b0.mRot1 = -Mathf.PI;
			b0.mMoveBackTime = 0.8f;
			// At 0.3 s this is the shortest lock in the stage.
			b0.mLockTime = 0.3f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, b0);
		}
		
		
		StreamCreator.CloseCreatorStream();
	}
	
	
	

}
