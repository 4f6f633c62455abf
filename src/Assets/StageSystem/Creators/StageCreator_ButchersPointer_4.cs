/*
 * Builds the Butcher's Pointer stage from a 21-record rule table. It also creates StageTimer 53,
 * StageCounters 23, 33 and 34, FinalButton 10 near the lower right, and two BoneKnife blades, 103
 * and 105. The table names 10, 23, 33, 34, 53, 103 and 105, so these ids must match the objects
 * created here.
 */
using UnityEngine;

public class Creator_ButchersPointer : StageCreator
{

    public Creator_ButchersPointer()
	{

	}

	public override string getName()
	{
		return "Butcher's Pointer";
	}

	public override string getHint()
	{
		return "Be Fast.";
	}

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// The line breaks do not follow record boundaries. Records are read six ints at a time, so
		// the first is 1,1,0,103,19,0 and the second is 1,1,0,10,3,0; the 126 ints give 21
		// records.
		int[] Rules =
		new int[]{
			1,1,0,103,19,
			0,1,1,0,10,3,0,
			1,1,0,103,3,450,
			103,13,0,103,49,1000,
			103,13,0,103,19,0,
			103,13,0,103,3,450,
			103,13,0,23,3,0,
			103,43,0,103,51,1,
			103,43,0,33,46,
			23,103,22,0,23,5,0,
			103,17,0,103,49,200,
			23,14,1,103,3,550,
			33,14,0,34,3,1,
			33,14,1,34,3,10,
			33,14,2,34,3,1,
			33,14,2,23,3,0,
			33,14,2,33,3,0,
			34,14,1,53,3,2,
			34,14,10,10,3,1,
			34,14,10,105,19,0,
			53,4,1,103,51,0
		};

		RouteManager.mRouteManager.loadRuleTableL(Rules.Length / 6, Rules);

        new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(33, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(34, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.83f, Game.mScreenY * 0.87f));

		BladeDesc desc;

		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1f;
			// Blade 103 stays at x = -0.59 * mScreenX, moves along y from 0.75 to 0.25 of
			// mScreenY, and is held at -PI/2 throughout.
			desc.mPos0.set(-Game.mScreenX * 0.59f, Game.mScreenY * 0.75f);
			desc.mPos1.set(-Game.mScreenX * 0.59f, Game.mScreenY * 0.25f);
			desc.mRot0 = desc.mRot1 = -Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer3;
			desc.mLockTime = 0.05f;
			desc.mMoveBackTime = 5f;
            desc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, desc);
        }

        desc = new BladeDesc();
		if(desc != null)
		{
			desc.mScale = 1f;
            // Blade 105 starts almost two screen widths right (1.92) and moves further out to 2.1
            // at mid height.
            desc.mPos0.set(Game.mScreenX * 1.92f, Game.mScreenY * 0.50f);
            desc.mPos1.set(Game.mScreenX * 2.1f, Game.mScreenY * 0.50f);
            desc.mRot0 = desc.mRot1 = Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer5;
			desc.mLockTime = 1f;
			desc.mMoveBackTime = 1.2f;
            desc.mFlip = true;
            desc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, desc);
		}

		StreamCreator.CloseCreatorStream();
	}

}
