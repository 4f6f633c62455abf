/*
 * Builds the "Blade Pile" stage. It loads a four-row rule table, places two FinalButtons on the
 * vertical centre line at 0.7 and 0.5 of the height, and creates four Base blades in two pairs,
 * one pair entering from each side. All creation sits between the open and close calls of the
 * creator stream.
 */
using UnityEngine;

public class Creator_BladePile : StageCreator
{
	public Creator_BladePile()
	{
		
	}
	
	public override string getName()
	{
		return "Blade Pile";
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

		// Each row's last field packs a larger number above a blade number: (400 << 8) + 103 =
		// 102400 + 103 = 102503. The low bytes 103 to 106 are the numbers of the four blades
		// created below, and each row names the same number in its fourth field.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 103, 32, (400 << 8) +  103,
			1, 1, 0, 104, 32, (401 << 8) +  104,
			1, 1, 0, 105, 32, (700 << 8) +  105,
			1, 1, 0, 106, 32, (701 << 8) +  106,
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));

		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// Blades 106 and 104 share the left path from -0.2 to -0.9 widths. Blades 105 and 103
			// share the right path from 1.2 to 1.9. Within each pair they differ in lock time (6
			// versus 3) and layer, and mFlip is set only on 106 and 103.
			bladeDesc.mPos0.set(-Game.mScreenX * 0.2f, Game.mScreenY *0.5f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.9f, Game.mScreenY *0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 6.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
						
			BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladeDesc);
		}	
				
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.2f, Game.mScreenY *0.5f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY *0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 6.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.Base, bladeDesc);
		}	
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.2f, Game.mScreenY *0.5f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.9f, Game.mScreenY *0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 3.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, bladeDesc);
		}	

		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.2f, Game.mScreenY *0.5f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY *0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 3.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			
			
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladeDesc);
		}		
		

		
		StreamCreator.CloseCreatorStream();
	}	
}
