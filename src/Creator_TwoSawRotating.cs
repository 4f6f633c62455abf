using UnityEngine;


public class Creator_TwoSawRotating : StageCreator
{
	public override string getName()
	{
		return "Two Saw Rotating";
	}
	
	public override string getDispName()
	{
		return "Razor Soup";
	}
	
	public override string getHint()
	{
		return "You're going to have to time this one just right."; 
	}
	
	public override int getDifficulty(){return LevelDifficulty.Hard;}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// Buttons 10, 11 and 14 share x = 0.6 of the width, at heights 0.5, 0.8 and 0.2. Buttons
		// 12 and 13 share x = 0.4, at heights 0.65 and 0.35.
		FinalButton l_start_node = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.5f));
		FinalButton l_start_node2 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.8f));
		FinalButton l_button_node = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.65f));
		FinalButton l_button_node2 = new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.35f));
		FinalButton l_button_node_up = new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.2f));		

		BladeDesc l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.9f;
			// Saw 108 sits on the left edge with mRot0 = mRot1 = π/2. Its spin comes only from
			// mJustRot, -0.03.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 0f, Game.mScreenY * 0.5f);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 0f, Game.mScreenY * 0.5f);
			l_blade_desc.mRot0 = Mathf.PI/2;
			l_blade_desc.mRot1 = Mathf.PI/2;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.8f;
			l_blade_desc.mAuto = true;
			l_blade_desc.mJustRot = -0.03f;
			l_blade_desc.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade(108, BladeType.Saw, l_blade_desc);
		}
		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.9f;
			// Saw 109 mirrors 108 on the right edge with -π/2, mFlip set and a spin of +0.03.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 1f, Game.mScreenY * 0.5f);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 1f, Game.mScreenY * 0.5f);
			l_blade_desc.mRot0 = -Mathf.PI/2;
			l_blade_desc.mRot1 = -Mathf.PI/2;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.8f;
			l_blade_desc.mFlip = true;
			l_blade_desc.mAuto = true;
			l_blade_desc.mJustRot = 0.03f;
			l_blade_desc.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade(109, BladeType.Saw, l_blade_desc);
		}		

		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.9f;
			// Saw 101 sits beyond the bottom-right corner and turns from 0.21π (about 0.66 rad) to
			// π/2.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 1.05f, Game.mScreenY * 1.2f);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 1.05f, Game.mScreenY * 1.2f);
			l_blade_desc.mRot0 = Mathf.PI*0.21f;
			l_blade_desc.mRot1 = Mathf.PI/2;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.8f;
			l_blade_desc.mFlip = true;
			l_blade_desc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Saw, l_blade_desc);
		}	
		
		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.9f;
			// Blade 102 sits above the top centre at -0.1 of the height and turns from π to 1.5π.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 0.5f, Game.mScreenY * - 0.1f);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 0.5f, Game.mScreenY * - 0.1f);
			l_blade_desc.mRot0 = Mathf.PI;
			l_blade_desc.mRot1 = Mathf.PI+Mathf.PI/2;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.8f;
			l_blade_desc.mFlip = true;
			l_blade_desc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, l_blade_desc);
		}	
		
		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.9f;
			// The bone knife sits beyond the top-left corner and turns from 1.28π to 1.55π.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* -0.1f, Game.mScreenY * 0.1f);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* -0.1f, Game.mScreenY * 0.1f);
			l_blade_desc.mRot0 = Mathf.PI*1.28f;
			l_blade_desc.mRot1 = Mathf.PI*1.55f;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.8f;
			l_blade_desc.mFlip = true;
			l_blade_desc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, l_blade_desc);
		}	

		StreamCreator.CloseCreatorStream();

	}
}
