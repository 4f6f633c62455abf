/*
 * Builds the "Tinker" stage. It loads a thirteen-row rule table, creates a StageTimer numbered 50,
 * StageCounters 20 and 21, and one central FinalButton. It then adds two Saw blades and three
 * Drill blades below the screen. The Drills' end points are computed from their start point and
 * angle rather than given directly. Creation is bracketed by the creator stream's open and close
 * calls.
 */
using UnityEngine;

public class Creator_Tinker : StageCreator
{
	public Creator_Tinker()
	{
		
	}
	
	public override string getName()
	{
		return "Tinker";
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

		// Numbers 50, 20 and 21 here are the timer and counters created below, and 104, 105 and
		// 106 are blade numbers. Blades 106 and 105 each have rows aimed at counter 21, and the
		// last row links counter 21 to blade 104.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 50, 3, 1,
			50, 4, 0, 20, 5, 0,
			50, 4, 0, 50, 3, 2,
			20, 14, 1, 106, 27, 0,
			20, 14, 1, 105, 27, 0,
			20, 14, 2, 106, 27, 1,
			20, 14, 2, 105, 27, 1,
			20, 14, 2, 20, 3, 0,
			106, 17, 0, 21, 5, 0,
			106, 4, 0, 21, 6, 0,
			105, 17, 0, 21, 5, 0,
			105, 4, 0, 21, 6, 0,
			21, 14, 2, 104, 19, 0
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		
		
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *1.3f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY *1.3f);
			// Saws 108 and 107 share the point (0.5w, 1.3h) and swing in mirrored directions,
			// 0.2→-0.5 and -0.2→0.5. Only 108 is flipped.
			bladeDesc.mRot0 = 0.2f;
			bladeDesc.mRot1 = -0.5f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.2f;
			bladeDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(108, BladeType.Saw, bladeDesc);
		}		
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *1.3f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY *1.3f);
			bladeDesc.mRot0 = -0.2f;
			bladeDesc.mRot1 = 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer7;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(107, BladeType.Saw, bladeDesc);
		}	
		
		// offY is a length measured along the blade's angle: mPos1 = mPos0 + offY × (sin r, cos
		// r). With -600 and r = -0.085, sin ≈ -0.0849 and cos ≈ 0.9964, so the end point is about
		// (+51, -598) from the start. mRot0 and mPos0 must be set before mPos1, because mPos1
		// reads both.
		float offY = -600;
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			bladeDesc.mRot0 = bladeDesc.mRot1 = -0.085f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *2.1f);
			bladeDesc.mPos1.set(bladeDesc.mPos0.mX + offY* Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY + offY* Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(106, BladeType.Drill, bladeDesc);
		}	
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			// With r = +0.085 the same formula gives about (-51, -598), mirroring blade 106.
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.085f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *2.1f);
			bladeDesc.mPos1.set(bladeDesc.mPos0.mX + offY* Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY + offY* Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.Drill, bladeDesc);
		}	
		
		// offY is reassigned here, so any Drill added above this line still gets -600. With r = 0,
		// sin is 0 and cos is 1, so the end point is exactly 500 below the start in fixed units,
		// not scaled by the screen.
		offY = 500;
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.9f;
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY *1.25f);
			bladeDesc.mPos1.set(bladeDesc.mPos0.mX + offY* Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY + offY* Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.2f;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.Drill, bladeDesc);
		}	
		
		StreamCreator.CloseCreatorStream();
	}
}
