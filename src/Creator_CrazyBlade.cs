using UnityEngine;

public class Creator_CrazyBlade : StageCreator
{
	public Creator_CrazyBlade()
	{
	}

	public override string getName()
	{
		return "Crazy Blade";
	}

	public override string getDispName()
	{
		return "Crazy Blades";
	}

	public override string getHint()
	{
		return "Most of the time the blades follow a pattern, this time, not so much.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		int[] array = new int[]
		{
			1, 1, 0, 20, 3, 1, 1, 1, 0, 108,
			19, 0, 1, 1, 0, 108, 42, 1, 20, 14, 1, 102,
			3, 100, 20, 14, 1, 108, 29, 184512, 20, 14, 2, 102, 3, 200, 20, 14, 2, 108,
			29, 184512, 20, 14, 3, 102, 3, 300, 20, 14, 3, 108, 29, 184512, 20, 14, 4, 102,
			3, 400, 20, 14, 4, 108, 29, 184512, 20, 14, 5, 102, 3, 500, 20, 14, 5, 108,
			29, 184513, 20, 14, 6, 102, 3, 600, 20, 14, 6, 108, 29, 184513, 20, 14, 7, 102,
			3, 700, 20, 14, 7, 108, 29, 184513, 20, 14, 8, 102, 3, 800, 20, 14, 8, 108,
			29, 184513, 20, 14, 9, 20, 3, 1, 102, 22, 0, 20, 5, 0, 108, 13, 0, 108, 19, 0
		};
		// 132 / 6 gives 22 entries for the route manager.
		RouteManager.mRouteManager.loadRuleTableL(array.Length / 6, array);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		// Buttons 10 to 13 share x = 0.25 of screen width and step down by 0.17 of screen height:
		// 0.18, 0.35, 0.52 and 0.69.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.18f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.35000002f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.52f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.69f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.9f;
			// Both positions are negative, so this knife stays off screen. It moves only along x,
			// from -0.1 to -0.4 of screen width.
			bladeDesc.mPos0.@set(-Game.mScreenX * 0.1f, -Game.mScreenY * 0.1f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.4f, -Game.mScreenY * 0.1f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -PIh);
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.75f;
			bladeDesc.mMoveBackTime = 0.7f;
			bladeDesc.mAuto = true;
			bladeDesc.mSilent = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// This knife shares the button column's x, so it moves straight up and down beneath
			// the buttons, between 0.93 and 1.7 of screen height.
			bladeDesc.mPos0.@set(Game.mScreenX * 0.25f, Game.mScreenY * 0.93f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.25f, Game.mScreenY * 1.7f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mLockTime = 2f;
			bladeDesc.mMoveBackTime = 2f;
			BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
