/*
 * Builds the "Endurance" stage. It loads a seven-row rule table, then creates a StageTimer
 * numbered 50 and a StageCounter numbered 20. It places three FinalButtons in a column at x = 0.4
 * of the width and adds two TacticalKnife blades on that same x line. Creation is bracketed by the
 * creator stream's open and close calls.
 */
using UnityEngine;

public class Creator_Endurance : StageCreator
{
	public Creator_Endurance()
	{
		
	}
	
	public override string getName()
	{
		return "Endurance";
	}
	
	public override string getHint()
	{
		return "You can do it.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// The numbers 20 and 50 in this table are the same numbers given to the counter and timer
		// below, and 103 and 109 are the blade numbers. In the rows starting 20, 14, the third
		// field steps 1, 2, 3, 4, and value 4 has two rows.
		int[] ruleTable = new int[]
		{
			103, 21, 0, 20, 5, 0,
			20, 14, 1, 50, 25, 20,
			20, 14, 2, 50, 25, 20,
			20, 14, 3, 50, 25, 20,
			20, 14, 4, 50, 25, 150,
			20, 14, 4, 20, 3, 0,
			50, 4, 0, 109, 19, 0
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		
		
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.3f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.5f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.7f));
		
		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.04f;
			// Blade 103 goes from 0.95 to 1.75 screen heights. Blade 109 goes from 1.95 back to
			// 0.95, so its end point equals 103's start. Blade 109 also sets mAuto and uses much
			// shorter times, 0.3 lock and 0.5 move-back.
			bladeDesc.mPos0.set(Game.mScreenX * 0.4f, Game.mScreenY *0.95f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.4f, Game.mScreenY *1.75f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladeDesc);
		}		
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.04f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.4f, Game.mScreenY *1.95f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.4f, Game.mScreenY *0.95f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 0.5f;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, bladeDesc);
		}		
		
		StreamCreator.CloseCreatorStream();
	}
}
