using UnityEngine;

public class Creator_IronCross : StageCreator
{
	public Creator_IronCross()
	{
	}

	public override string getName()
	{
		return "Iron Cross";
	}

	public override string getDispName()
	{
		return "Play On Through";
	}

	public override string getHint()
	{
		return "The only way past this one is to push through it.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		// Each knife's mPos0 lies 680 from the centre on its own side. Because newArmLen2 is
		// negative, mPos1 lies 350 past the centre on the opposite side; knife 107, for example,
		// runs from centre y + 680 to centre y - 350.
		float newArmLen = 680f;
		float newArmLen2 = -350f;
		// Changing this one value resizes all four knives at once.
		float scale = 0.45f;
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = scale;
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f + newArmLen);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f + newArmLen2);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
			bladeDesc.mLayer = RenderLayer.Layer7;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = scale;
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f - newArmLen);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f - newArmLen2);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = PI);
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = scale;
			// Knife 106 is the horizontal mirror of 104. It starts 680 left of centre and ends 350
			// right of it, while 104 starts 680 right and ends 350 left.
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f - newArmLen, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.5f - newArmLen2, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -PIh);
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = scale;
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f + newArmLen, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.5f + newArmLen2, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = PIh);
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
