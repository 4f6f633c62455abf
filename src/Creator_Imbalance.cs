using UnityEngine;

public class Creator_Imbalance : StageCreator
{
	public Creator_Imbalance()
	{
	}

	public override string getName()
	{
		return "Imbalance";
	}

	public override string getDispName()
	{
		return "Cramped Quarters";
	}

	public override string getHint()
	{
		return "Think carefully about which fingers you're using, there's not a lot of room to spare.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.82f, Game.mScreenY * 0.88f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// Both positions match, so knife 107 only rotates, from -1.25 to -0.9.
			bladeDesc.mPos0.@set(Game.mScreenX * 0.1f, Game.mScreenY * 1.05f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.1f, Game.mScreenY * 1.05f);
			bladeDesc.mRot0 = -1.25f;
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.35f;
			bladeDesc.mLayer = RenderLayer.Layer7;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.6f;
			bladeDesc.mPos0.@set(Game.mScreenX * 1.2f, Game.mScreenY * 0.8f);
			bladeDesc.mPos1.@set(Game.mScreenX * 1.2f, Game.mScreenY * 0.8f);
			// Knife 106 is placed past the right edge and turns 1.1 back, from 2 to 0.9.
			bladeDesc.mRot0 = 2f;
			bladeDesc.mRot1 = bladeDesc.mRot0 - 1.1f;
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0.@set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.95f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.65f);
			bladeDesc.mRot0 = -PIh;
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.35f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
		}
		float newArmLen = -700f;
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -1.3f);
			bladeDesc.mPos0.@set(Game.mScreenX * 0.1f, Game.mScreenY * 1f);
			// Subtracting a negative arm length adds 700 along the angle. At -1.3, sin gives about
			// -674.5 and cos about 187.3, so mPos1 is about 674.5 less in x and 187.3 more in y
			// than mPos0.
			bladeDesc.mPos1.@set(bladeDesc.mPos0.mX - newArmLen * Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY - newArmLen * Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
