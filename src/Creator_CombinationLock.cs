using UnityEngine;

public class Creator_CombinationLock : StageCreator
{
	public Creator_CombinationLock()
	{
	}

	public override string getName()
	{
		return "Combination Lock";
	}

	public override string getDispName()
	{
		return "Locker Combination";
	}

	public override string getHint()
	{
		return "You'll have to pull those saw blades back in a very specific order.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// The trigger points are only inserted into the table. Each appears twice as itself and
		// once plus 150, so triggerPoint1 yields the entries 600, 600 and 750, and changing it
		// moves all three.
		int triggerPoint1 = 600;
		int triggerPoint2 = 300;
		int triggerPoint3 = 800;
		int triggerPoint4 = 400;
		int[] rules = new int[]
		{
			1, 1, 0, 10, 3, 0, 1, 1, 0, 108,
			26, 2500, 1, 1, 0, 108, 35, 9, 1, 1, 0, 101,
			3, triggerPoint1, 1, 1, 0, 102, 3, triggerPoint2, 1, 1, 0, 103,
			3, triggerPoint3, 1, 1, 0, 104, 3, triggerPoint4, 101, 22, 0, 21,
			5, 0, 101, 13, 0, 21, 3, 0, 101, 13, 0, 101,
			3, triggerPoint1, 101, 13, 0, 20, 3, 0, 21, 14, 1, 101,
			3, triggerPoint1 + 150, 21, 14, 1, 20, 5, 0, 21, 14, 1, 108,
			9, 0, 21, 14, 2, 20, 6, 0, 21, 14, 2, 108,
			9, 0, 102, 22, 0, 22, 5, 0, 102, 13, 0, 22,
			3, 0, 102, 13, 0, 102, 3, triggerPoint2, 102, 13, 0, 20,
			3, 0, 22, 14, 1, 102, 3, triggerPoint2 + 150, 22, 14, 1, 20,
			5, 0, 22, 14, 1, 108, 9, 0, 22, 14, 2, 20,
			6, 0, 22, 14, 2, 108, 9, 0, 103, 22, 0, 23,
			5, 0, 103, 13, 0, 23, 3, 0, 103, 13, 0, 103,
			3, triggerPoint3, 103, 13, 0, 20, 3, 0, 23, 14, 1, 103,
			3, triggerPoint3 + 150, 23, 14, 1, 20, 5, 0, 23, 14, 1, 108,
			9, 0, 23, 14, 2, 20, 6, 0, 23, 14, 2, 108,
			9, 0, 104, 22, 0, 24, 5, 0, 104, 13, 0, 24,
			3, 0, 104, 13, 0, 104, 3, triggerPoint4, 104, 13, 0, 20,
			3, 0, 24, 14, 1, 104, 3, triggerPoint4 + 150, 24, 14, 1, 20,
			5, 0, 24, 14, 1, 108, 9, 0, 24, 14, 2, 20,
			6, 0, 24, 14, 2, 108, 9, 0, 20, 14, 4, 10,
			3, 1
		};
		// The count passed is the array length divided by six, 264 / 6 = 44. Integer division
		// means any values beyond a multiple of six would not be counted.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.2f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.5f;
			// mPos0 and mPos1 are equal, so this knife has no travel. It sits at the same point as
			// final button 10.
			bladeDesc.mPos0.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.2f);
			bladeDesc.mPos1.@set(Game.mScreenX * 0.5f, Game.mScreenY * 0.2f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 2f;
			bladeDesc.mMoveBackTime = 2f;
			bladeDesc.mJustRot = -0.03f;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
		}
		int i = 0;
		while (i < 4)
		{
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 0.6f;
				// x steps by 0.22 of screen width per pass, giving 0.2, 0.42, 0.64 and 0.86. Each
				// saw's two positions differ only in y, from 0.95 to 1.3 of screen height.
				bladeDesc.mPos0.@set(Game.mScreenX * (0.2f + i * 0.22f), Game.mScreenY * 0.95f);
				bladeDesc.mPos1.@set(Game.mScreenX * (0.2f + i * 0.22f), Game.mScreenY * 1.3f);
				bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
				// Loop index 0 to 3 gives render layers 1 to 4 and blade ids 101 to 104.
				bladeDesc.mLayer = (RenderLayer)(1 + i);
				bladeDesc.mLockTime = 2f;
				bladeDesc.mMoveBackTime = 2f;
				BladeGame.mBladeGame.createBlade(101 + i, BladeType.Saw, bladeDesc);
			}
			i++;
		}
		StreamCreator.CloseCreatorStream();
	}
}
