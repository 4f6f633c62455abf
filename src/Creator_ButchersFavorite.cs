/*
 * Builds a stage with one final button near the top centre and four bone-knife blades, with no
 * rule table. The method opens the creator stream, creates the button, then builds each blade from
 * a fresh BladeDesc passed to createBlade with its own id and render layer, and closes the stream
 * last. Blades 107 and 108 are a mirrored pair at the top edge. Blades 103 and 104 are a mirrored
 * pair anchored at the screen centre.
 */
using UnityEngine;

public class Creator_ButchersFavorite : StageCreator
{
	public Creator_ButchersFavorite()
	{
	}

	public override string getName()
	{
		return "Butcher's Favorite";
	}

	public override string getDispName()
	{
		return "Petal Pusher";
	}

	public override string getHint()
	{
		return "You're going to need both hands to pull those blades back, one by one.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		// Pairs with CloseCreatorStream at the end of the method; everything this stage builds is
		// created between the two calls.
		StreamCreator.OpenCreatorStream(this);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.2f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0.@set(Game.mScreenX * 0.61f, Game.mScreenY * 0f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.61f, Game.mScreenY * 0f);
			// mRot1 ends 0.5 above mRot0, at -2.7815928. Blade 108 below mirrors this one: 0.14 on
			// the other side of -3.1415926, at x 0.39 instead of 0.61, swinging 0.5 the other way
			// with mFlip set.
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -3.2815928f);
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer7;
			bladeDesc.mLockTime = 0.8f;
			bladeDesc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0.@set(Game.mScreenX * 0.39f, Game.mScreenY * 0f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.39f, Game.mScreenY * 0f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -3.0015926f);
			bladeDesc.mRot1 = bladeDesc.mRot0 - 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.8f;
			bladeDesc.mMoveBackTime = 0.7f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.BoneKnife, bladeDesc);
		}
		float newArmLen = 1600f;
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0.07f);
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			// mPos1 lies newArmLen from the centre along the blade's angle. At 0.07, sin adds
			// about 111.9 to x and cos adds about 1596.1 to y. Blade 103 uses -0.07, so only the
			// sign of the x offset changes.
			bladeDesc.mPos1.@set(bladeDesc.mPos0.mX + newArmLen * Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY + newArmLen * Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -0.07f);
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.@set(bladeDesc.mPos0.mX + newArmLen * Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY + newArmLen * Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
