using UnityEngine;

public class Creator_TwoSawyer : StageCreator
{
	public Creator_TwoSawyer()
	{
	}

	public override string getName()
	{
		return "Two Sawyer";
	}

	public override string getHint()
	{
		return "Hold on.";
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
			1, 1, 0, 108, 19, 0, 108, 4, 0, 108,
			31, 0, 108, 13, 0, 108, 19, 0
		};
		// 18 / 6 gives three entries.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.3f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.9f;
			// The knife runs the full width at y 0.98, from 1.2 to -0.2 of screen width.
			bladeDesc.mPos0.@set(Game.mScreenX * 1.2f, Game.mScreenY * 0.98f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.2f, Game.mScreenY * 0.98f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.2f;
			bladeDesc.mMoveBackTime = 1.5f;
			bladeDesc.mAuto = true;
			bladeDesc.mFlip = true;
			bladeDesc.mSilent = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// Saws 105 and 104 share x 0.55, just right of the buttons at 0.5. Saw 105 moves from
			// 0.97 to 1.8 of screen height and 104 from -0.05 to -0.8, with opposite angles and
			// 104 flipped.
			bladeDesc.mPos0.@set(Game.mScreenX * 0.55f, Game.mScreenY * 0.97f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.55f, Game.mScreenY * 1.8f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 1.5f;
			BladeGame.mBladeGame.createBlade(105, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0.@set(Game.mScreenX * 0.55f, -Game.mScreenY * 0.05f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.55f, -Game.mScreenY * 0.8f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = PI);
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 1.5f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(104, BladeType.Saw, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
