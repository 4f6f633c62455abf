/*
 * Builds a stage in this order: a three-row rule table, three FinalButtons in a column on the
 * left, then a flipped cleaver, a large BoneKnife, an auto-moving drill and two locked BoneKnives.
 * All of it sits between the open and close stream calls.
 */
using UnityEngine;

public class Creator_AlrovanSeventh : StageCreator
{
	public override string getName()
	{
		return "Slide Under 3";
	}

	public override string getDispName()
	{
		return "Over and Under";
	}

	public override string getHint()
	{
		return "You can't force the blade, you've got to coax it along.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// These 18 ints are read as 18 / 6 = 3 rows by the loadRuleTableL call below. The last two
		// rows both begin with 103.
		int[] arr = new int[]
		{
			1,
			1,
			0,
			102,
			23,
			101,
			1,
			1,
			0,
			103,
			19,
			0,
			103,
			13,
			0,
			103,
			19,
			0
		};
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
		for (int i = 0; i < 3; i++)
		{
            // For i = 0, 1 and 2 the buttons get IDs 10, 11 and 12 at x = 0.2 × mScreenX. Their y
            // values are 0.75, 0.42 and 0.09 of mScreenY, moving up by 0.33 each step.
            new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.75f - Game.mScreenY * 0.33f * i));
		}
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 0.1f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -0.6f, Game.mScreenY * 1.3f);
			bladeDesc.mRot0 = -PIh;
			bladeDesc.mRot1 = -PIh;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 2.8f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 2.6f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 3.7f);
			bladeDesc.mRot0 = 0f;
			bladeDesc.mRot1 = 0f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 0.99f, Game.mScreenY * 0.15f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 0.99f, Game.mScreenY * 0.78f);
			bladeDesc.mRot0 = PIh;
			bladeDesc.mRot1 = PIh;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer3;
			// The drill (103) is the only blade in this stage with mAuto set. It also has the
			// longest mMoveBackTime here, 10.
			bladeDesc.mMoveBackTime = 10f;
			BladeGame.mBladeGame.createBlade(103, BladeType.Drill, bladeDesc);
		}
		for (int j = 0; j < 2; j++)
		{
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 1.5f;
				// Blades 104 and 105 share x = 1.85 × mScreenX and sit at y = 0.18 and 0.51. mPos1
				// and mRot1 copy the start values, both blades get mLocked = 1, and their layers
				// are Layer4 and Layer5.
				bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.85f, Game.mScreenY * 0.18f + Game.mScreenY * 0.33f * j);
				bladeDesc.mPos1 = bladeDesc.mPos0;
				bladeDesc.mRot0 = PIh;
				bladeDesc.mRot1 = bladeDesc.mRot0;
				bladeDesc.mLayer = (RenderLayer)(4 + j);
				bladeDesc.mLocked = 1f;
				BladeGame.mBladeGame.createBlade(104 + j, BladeType.BoneKnife, bladeDesc);
			}
		}
		StreamCreator.CloseCreatorStream();
	}
}
