/*
 * Builds a stage with one FinalButton near the top right and four BoneKnife blades that share one
 * anchor point. All of them are created between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_AlrovanFourth : StageCreator
{
	public override string getName()
	{
		return "Bunch of Blades";
	}

	public override string getDispName()
	{
		return "Fandango";
	}

	public override string getHint()
	{
		return "With blades this thin, you're going to want to stick with the handles.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Easy;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.1f));
		float rot = 0f;
		for (int i = 0; i < 4; i++)
		{
			BladeDesc bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 1.1f;
				bladeDesc.mPos0 = new VectF(Game.mScreenX * 0.88f, Game.mScreenY * 1.05f);
				bladeDesc.mPos1 = new VectF(Game.mScreenX * 0.88f, Game.mScreenY * 1.05f);
				bladeDesc.mRot0 = 0f;
				// rot grows by 0.31415927 (π/10) before each store, so mRot1 is about 0.314,
				// 0.628, 0.942 and 1.257 for i = 0..3, while mRot0 stays 0 for every blade.
				rot += 0.31415927f;
				bladeDesc.mRot1 = rot;
				// Each blade gets its own layer, Layer1 to Layer4, and a lock time of 0.8 + 1.2i:
				// 0.8, 2.0, 3.2 and 4.4. The IDs run from 104 to 107.
				bladeDesc.mLayer = (RenderLayer)(1 + i);
				bladeDesc.mMoveBackTime = 2.7f;
				bladeDesc.mLockTime = 0.8f + i * 1.2f;
				BladeGame.mBladeGame.createBlade(104 + i, BladeType.BoneKnife, bladeDesc);
			}
		}
		StreamCreator.CloseCreatorStream();
	}
}
