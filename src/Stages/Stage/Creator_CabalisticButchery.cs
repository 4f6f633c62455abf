using UnityEngine;

public class Creator_CabalisticButchery : StageCreator
{
	public Creator_CabalisticButchery()
	{
	}

	public override string getName()
	{
		return "Cabalistic Butchery";
	}

	public override string getDispName()
	{
		return "Self-Inflicted";
	}

	public override string getHint()
	{
		return "Get that first blade out of the way quickly, you can move just a bit faster than those cleavers do.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		int[] rules = new int[]
		{
			1, 1, 0, 106, 37, 0, 109, 17, 0, 106,
			37, 1, 109, 13, 0, 106, 37, 0
		};
		// 18 / 6 gives three entries.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.745f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			// The cleaver keeps x at -0.8 of screen width and moves from 0.95 to -0.35 of screen
			// height. Its 5 second move-back time is the longest here, against 3 for the knives.
			bladeDesc.mPos0.@set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.95f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.8f, -Game.mScreenY * 0.35f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -PIh);
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 0.2f;
			bladeDesc.mMoveBackTime = 5f;
			BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// Knives 105 and 106 mirror each other at y 0.77. Knife 105 moves from -0.5 to -0.92
			// of screen width and 106 from 1.5 to 1.92, with opposite angles and 106 flipped.
			bladeDesc.mPos0.@set(-Game.mScreenX * 0.5f, Game.mScreenY * 0.77f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.92f, Game.mScreenY * 0.77f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -PIh);
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 3f;
			BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// mPos1 is set before mPos0 here; the order has no effect because each call takes only
			// screen-based values.
			bladeDesc.mPos1.@set(Game.mScreenX * 1.92f, Game.mScreenY * 0.77f);
			bladeDesc.mPos0.@set(Game.mScreenX * 1.5f, Game.mScreenY * 0.77f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = PIh);
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 3f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
