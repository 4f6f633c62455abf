/*
 * Builds the Leftish stage: three Base blades at x = -0.8 * mScreenX that slide along y, and two
 * FinalButtons, 10 and 11, stacked on the left. StageCounter 20 is named by records for blades 102
 * and 103, and in turn names blade 101. The blades are created in id order 103, 102, 101 on layers
 * 3, 2, 1.
 */
using UnityEngine;

public class Creator_Leftish : StageCreator
{

    public Creator_Leftish()
	{

	}


	public override string getName()
	{
		return "Leftish";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}


    public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// Five records in all. Blades 103 and 102 each have two records naming counter 20, with 5
		// and 6 in the fifth field, and one record for counter 20 names blade 101.
		int[] Rules =
		new int[]{
			103,17,0,20,5,0,
			103,13,0,20,6,0,
			102,17,0,20,5,0,
			102,4,0,20,6,0,
			20,14,2,101,28,147497
		};

		RouteManager.mRouteManager.loadRuleTableL (Rules.Length / 6, Rules);

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.46f));
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.66f));

		BladeDesc desc;
		
		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1f;
			// Blades 103 and 102 cross in opposite directions, 0.85 to 0.15 and 0.25 to 0.87 of
			// mScreenY, while blade 101 moves only from 0.62 to 0.71.
			desc.mPos0.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.85f);
			desc.mPos1.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.15f);
			desc.mRot0 = desc.mRot1 = -Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer3;
			desc.mLockTime = 1f;
			desc.mMoveBackTime = 1f;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if(desc != null)
		{
			desc.mScale = 1f;
			desc.mPos0.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.25f);
			desc.mPos1.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.87f);
			desc.mRot0 = desc.mRot1 = -Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer2;
			// Lock times differ per blade (1, 0.1 and 0.5 s), while move-back is 1 s for all
			// three.
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if(desc != null)
		{
			desc.mScale = 1f;
			desc.mPos0.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.62f);
			desc.mPos1.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.71f);
			desc.mRot0 = desc.mRot1 = -Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer1;
			desc.mLockTime = 0.5f;
			desc.mMoveBackTime = 1f;
			
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, desc);
		}
		
		StreamCreator.CloseCreatorStream();
	}


}
