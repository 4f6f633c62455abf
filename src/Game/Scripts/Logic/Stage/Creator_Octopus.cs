/*
 * Builds the "Octopus" stage. It loads a sixteen-row rule table and places one FinalButton at 0.25
 * of the height. A loop then creates eight BoneKnife blades, all at screen centre, fanned out by
 * rotation. Creation is bracketed by the creator stream's open and close calls.
 */
using UnityEngine;

public class Creator_Octopus : StageCreator
{
	public Creator_Octopus()
	{
		
	}
	
	public override string getName()
	{
		return "Octopus";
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

		// There are two rows for each blade number from 109 down to 102, one with 25/35 and one
		// with 26/11. These match the eight blades the loop creates.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 109, 25, 35,
			1, 1, 0, 109, 26, 11,
			1, 1, 0, 108, 25, 35,
			1, 1, 0, 108, 26, 11,
			1, 1, 0, 107, 25, 35,
			1, 1, 0, 107, 26, 11,
			1, 1, 0, 106, 25, 35,
			1, 1, 0, 106, 26, 11,
			1, 1, 0, 105, 25, 35,
			1, 1, 0, 105, 26, 11,
			1, 1, 0, 104, 25, 35,
			1, 1, 0, 104, 26, 11,
			1, 1, 0, 103, 25, 35,
			1, 1, 0, 103, 26, 11,
			1, 1, 0, 102, 25, 35,
			1, 1, 0, 102, 26, 11,
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.25f));
		
		// i takes the values 0, 2, 4 and 6, giving four passes with two blades each. For example,
		// i = 4 gives blades 105 and 104, mRot1 values 1.3 and -1.3, and lock time 13.
		for (int i = 0; i < 8; i += 2)
		{
			BladeDesc bladeDesc;
			
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 1.0f;
				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *0.5f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY *0.5f);
				// Start and end positions are the same centre point, so each pair differs only in
				// rotation. One starts at PI and the other at -PI, and each fans to a mirrored
				// angle.
				bladeDesc.mRot0 = Mathf.PI;
				bladeDesc.mRot1 = 0.1f + i * 0.3f;
				bladeDesc.mLayer = RenderLayer.Layer9 - i;
				bladeDesc.mLockTime = 17.0f - i;
				bladeDesc.mMoveBackTime = 2.0f;
				
				BladeGame.mBladeGame.createBlade(109 - i, BladeType.BoneKnife, bladeDesc);
			}					
			
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale = 1.0f;
				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *0.5f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY *0.5f);
				bladeDesc.mRot0 = -Mathf.PI;
				bladeDesc.mRot1 = -0.1f - i * 0.3f;
				bladeDesc.mLayer = RenderLayer.Layer8 - i;
				bladeDesc.mLockTime = 17.0f - i;
				bladeDesc.mMoveBackTime = 2.0f;
				bladeDesc.mFlip = true;
				
				BladeGame.mBladeGame.createBlade(108 - i, BladeType.BoneKnife, bladeDesc);
			}	
		}
		

		StreamCreator.CloseCreatorStream();
	}	
}
