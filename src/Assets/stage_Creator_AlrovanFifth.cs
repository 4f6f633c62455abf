/*
 * Builds one stage. It opens the creator stream, places two FinalButtons (IDs 10 and 11) centered
 * horizontally at 65% and 40% of screen height, creates two blades from fresh BladeDesc objects,
 * and closes the stream. Every object is created between the open and close calls, and no rule
 * table is loaded.
 */
using UnityEngine;

public class Creator_AlrovanFifth : StageCreator
{
	public override string getName()
	{
		return "Slide Under 1";
	}

	public override string getDispName()
	{
		return "A Game of Inches";
	}

	public override string getHint()
	{
		return "This takes a little patience, but sliding that big blade under the smaller one is a simple enough matter.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.8f;
			// Blade 101 travels between two points with the same x (2.1 × mScreenX). They differ
			// only in y, going from 0.3 to 0.6 of mScreenY.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 2.1f, Game.mScreenY * 0.3f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 2.1f, Game.mScreenY * 0.6f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			// Blade 102 copies mPos0 into mPos1 and mRot0 into mRot1, so its two endpoints
			// coincide.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.85f, Game.mScreenY * 0.49f);
			bladeDesc.mPos1 = bladeDesc.mPos0;
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = bladeDesc.mRot0;
			bladeDesc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
