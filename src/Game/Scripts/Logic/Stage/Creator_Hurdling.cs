/*
 * Builds the "Hurdling" stage. It loads an eight-row rule table, places one FinalButton at (0.68,
 * 0.6) of the screen and creates a StageCounter numbered 20. It then adds three blades that share
 * a start point left of the screen, followed by three automatic Drill blades. Everything is
 * created between the creator stream's open and close calls.
 */
using UnityEngine;

public class Creator_Hurdling : StageCreator
{
	public Creator_Hurdling()
	{
		
	}
	
	public override string getName()
	{
		return "Hurdling";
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

		// The first and last rows name 10, the FinalButton's number. Blades 106, 105 and 104 each
		// have two rows aimed at 20, the counter's number: one with 17 in the second field and one
		// with 4. The last row starts from 20 with 3 in its third field.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 10, 3, 0, 
			106, 17, 0, 20, 5, 0,
			106, 4, 0, 20, 6, 0,
			105, 17, 0, 20, 5, 0,
			105, 4, 0, 20, 6, 0,
			104, 17, 0, 20, 5, 0,
			104, 4, 0, 20, 6, 0,
			20, 14, 3, 10, 3, 1
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.68f, Game.mScreenY * 0.6f));

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// The three side blades share the start point (-0.225w, 0.92h) and differ in end
			// height: 0.08, 0.21 and 0.33999997. On a 1000-high screen that is 80, 210 and about
			// 340, evenly spaced about 130 apart. Lock times fall 9, 6, 3 and move-back times fall
			// 4, 3, 2 in the same order, while the types run Base, TacticalKnife, Base.
			bladeDesc.mPos0.set(-Game.mScreenX * 0.225f, Game.mScreenY *0.92f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.225f, Game.mScreenY *0.08f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 9.0f;
			bladeDesc.mMoveBackTime = 4.0f;
			
			BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladeDesc);
		}		
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.225f, Game.mScreenY *0.92f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.225f, Game.mScreenY *0.21f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 6.0f;
			bladeDesc.mMoveBackTime = 3.0f;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.225f, Game.mScreenY *0.92f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.225f, Game.mScreenY *0.33999997f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 3.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.1f;
			// The three Drill blades have equal start and end positions, the same rotation of -0.8
			// radians, and mAuto set. They differ in place: (0, 0.9), (0.25, 1.1) and (-0.15, 0.6)
			// of the screen. Only the first has scale 1.1.
			bladeDesc.mPos0.set(Game.mScreenX * 0.0f, Game.mScreenY *0.9f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.0f, Game.mScreenY *0.9f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -0.8f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(108, BladeType.Drill, bladeDesc);
		}		

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.25f, Game.mScreenY *1.1f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.25f, Game.mScreenY *1.1f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -0.8f;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(109, BladeType.Drill, bladeDesc);
		}		

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.15f, Game.mScreenY *0.6f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.15f, Game.mScreenY *0.6f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -0.8f;
			bladeDesc.mLayer = RenderLayer.Layer10;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(110, BladeType.Drill, bladeDesc);
		}				

		StreamCreator.CloseCreatorStream();
	}	
}
