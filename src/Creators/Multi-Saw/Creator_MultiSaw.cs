/*
 * Builds the "Multi Saw" stage without a rule table. It places four final buttons on a diagonal
 * and three saws that slide sideways. It adds one saw that pivots in place and a silent auto saw
 * beyond the screen height. Sliders 101 and 103 start left of x = 0 and 102 starts right of x =
 * screenX, each travelling one screen width further out.
 */
using UnityEngine;

public class Creator_MultiSaw  : StageCreator
{
	public override string getName()
	{
		return "Multi Saw";
	}
	
	public override string getDispName ()
	{
		return "Timing and DEXterity";
	}
	
	public override string getHint ()
	{
		return "Wait for that rotating saw to pass before you slide the blades.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		// Buttons step by +0.2 in x and -0.2 in y, from (0.2, 0.8) to (0.8, 0.2) screen units.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.8f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.6f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.4f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.2f));
		
		BladeDesc b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Starts at -0.2 screen widths and ends at -1.2, one full width further left, with the
			// angle fixed at -0.5π.
			b0.mPos0 = new VectF(-Game.mScreenX * 0.2f, Game.mScreenY * 0.2f);
			b0.mPos1 = new VectF(-Game.mScreenX * 1.2f, Game.mScreenY * 0.2f);
			b0.mRot0 = -Mathf.PI * 0.5f;
			b0.mRot1 = -Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Saw, b0);
		}
		
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Mirrors saw 101: it slides from 1.2 to 2.2 screen widths at angle 0.5π, flipped, at
			// y = 0.44.
			b0.mPos0 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.44f);
			b0.mPos1 = new VectF(Game.mScreenX * 2.2f, Game.mScreenY * 0.44f);
			b0.mRot0 = Mathf.PI * 0.5f;
			b0.mRot1 = Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Saw, b0);
		}
		
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Same travel as saw 101 but at y = 0.68, so the three sliders sit at y = 0.2, 0.44
			// and 0.68.
			b0.mPos0 = new VectF(-Game.mScreenX * 0.2f, Game.mScreenY * 0.68f);
			b0.mPos1 = new VectF(-Game.mScreenX * 1.2f, Game.mScreenY * 0.68f);
			b0.mRot0 = -Mathf.PI * 0.5f;
			b0.mRot1 = -Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.Saw, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			b0.mPos0 = new VectF(Game.mScreenX * 0.93f, Game.mScreenY * 0.93f);
			b0.mPos1 = new VectF(Game.mScreenX * 0.93f, Game.mScreenY * 0.93f);
			// -5.969026 is -1.9π and -4.71238899 is -1.5π, so saw 104 pivots at (0.93, 0.93)
			// through a quarter turn.
			b0.mRot0 = -5.969026f;
			b0.mRot1 = -4.71238899f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 1.0f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Saw, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// y = 1.1 screen heights lies beyond y = screenY.
			b0.mPos0.set(Game.mScreenX *  0.5f, Game.mScreenY * 1.1f);
			b0.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
			// -2.09439516 is -2π/3. mRot0 equals mRot1, so no angle span is set, and mJustRot is
			// the only other rotation value given.
			b0.mRot0 = -2.09439516f;
			b0.mRot1 = -2.09439516f;
			b0.mLockTime = 0.0f;
			// 2 s, twice the move-back time of the other saws.
			b0.mMoveBackTime = 2.0f;
			b0.mAuto = true;
			b0.mSilent = true;
			b0.mJustRot = -0.02f;
			b0.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(105, BladeType.Saw, b0);
		}
		
		StreamCreator.CloseCreatorStream();
	}

}
