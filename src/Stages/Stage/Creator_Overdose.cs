using UnityEngine;

public class Creator_Overdose : StageCreator
{
	public Creator_Overdose()
	{
	}

	public override string getName()
	{
		return "Overdose";
	}

	public override string getDispName()
	{
		return "Quickdraw";
	}

	public override string getHint()
	{
		return "That's an awful lot of cuts, Dex.";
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
			1, 1, 0, 108, 19, 0, 1, 1, 0, 109,
			19, 0, 1, 1, 0, 101, 26, 1050, 1, 1, 0, 102,
			26, 1050, 1, 1, 0, 103, 26, 1050, 1, 1, 0, 104,
			26, 1050, 108, 4, 0, 108, 31, 0, 108, 13, 0, 108,
			19, 0, 109, 4, 0, 109, 31, 0, 109, 13, 0, 109,
			19, 0
		};
		// 60 / 6 gives ten entries.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 0.35f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.35f, Game.mScreenY * 0.65f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.35f));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.65f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// Saw 108 sweeps along y 0.98 from 1.2 to -0.2 of screen width. Saw 109 runs along x
			// -0.25 from 1.2 to -0.2 of screen height and has longer lock and move-back times.
			bladeDesc.mPos0.@set(Game.mScreenX * 1.2f, Game.mScreenY * 0.98f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.2f, Game.mScreenY * 0.98f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = 0f);
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.2f;
			bladeDesc.mMoveBackTime = 1.7f;
			bladeDesc.mAuto = true;
			bladeDesc.mFlip = true;
			bladeDesc.mSilent = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0.@set(-Game.mScreenX * 0.25f, Game.mScreenY * 1.2f);
			bladeDesc.mPos1.@set(-Game.mScreenX * 0.25f, -Game.mScreenY * 0.2f);
			bladeDesc.mRot0 = (bladeDesc.mRot1 = -PIh);
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 0.4f;
			bladeDesc.mMoveBackTime = 2.1f;
			bladeDesc.mAuto = true;
			bladeDesc.mFlip = true;
			bladeDesc.mSilent = true;
			BladeGame.mBladeGame.createBlade(109, BladeType.Saw, bladeDesc);
		}
		float rot = 0.7853982f;
		float newArmLen = 920f;
		float newArmLen2 = 500f;
		int i = 0;
		while (i < 4)
		{
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 0.7f;
				bladeDesc.mRot0 = (bladeDesc.mRot1 = rot);
				// Both positions lie on the line from the centre at angle rot. On the first pass
				// rot is 0.7853982 and sin and cos are both about 0.7071, so mPos0 is about 650.5
				// from the centre in x and y, and mPos1 adds about 353.6 more in each.
				bladeDesc.mPos0.@set(Game.mScreenX * 0.5f + newArmLen * Mathf.Sin(rot), Game.mScreenY * 0.5f + newArmLen * Mathf.Cos(rot));
				bladeDesc.mPos1.@set(bladeDesc.mPos0.mX + newArmLen2 * Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY + newArmLen2 * Mathf.Cos(bladeDesc.mRot0));
				// Render layers 1 to 4 and ids 101 to 104 follow the loop index.
				bladeDesc.mLayer = (RenderLayer)(1 + i);
				bladeDesc.mLockTime = 1.7f;
				bladeDesc.mMoveBackTime = 2f;
				BladeGame.mBladeGame.createBlade(101 + i, BladeType.Base, bladeDesc);
			}
			rot += PIh;
			i++;
		}
		StreamCreator.CloseCreatorStream();
	}
}
