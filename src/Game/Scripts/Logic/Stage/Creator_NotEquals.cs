/*
 * Builds the "Not Equals" stage. It loads a five-row rule table, creates a StageCounter numbered
 * 20 and places FinalButtons 10 and 11 at 0.5 and 0.7 of the height. It then adds a Saw blade plus
 * four Base blades arranged in two rows, coming in from both sides. All creation happens between
 * the creator stream's open and close calls.
 */
using UnityEngine;

public class Creator_NotEquals: StageCreator
{
	public Creator_NotEquals()
	{
		
	}
	
	public override string getName()
	{
		return "Not Equals";
	}
	
	public override string getHint()
	{
		return "Be Smart.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// The third and fourth rows pack (1200 << 8) + 16 and + 17, which is 307200 + 16 = 307216
		// and 307217. Their low bytes, 16 and 17, are not blade numbers used in this file. For
		// rows starting 20, 14, the third-field value 2 has two rows.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 20, 3, 1,
			108, 40, 0, 20, 5, 0,
			20, 14, 1, 108, 38, (1200 << 8) + 16,
			20, 14, 2, 108, 38, (1200 << 8) + 17,
			20, 14, 2, 20, 3, 0
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		
		
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));
		
		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// The Saw starts below the 1.0 height line, at 1.3h, and ends further down at 1.8h,
			// both at x = 0.95w. Its lock time of 0.1 is the shortest in this stage.
			bladeDesc.mPos0.set(Game.mScreenX * 0.95f, Game.mScreenY *1.3f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.95f, Game.mScreenY *1.8f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 1.0f;
			
			BladeGame.mBladeGame.createBlade(108, BladeType.Saw, bladeDesc);
		}		
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// The four Base blades sit at heights 0.5 and 0.7, the same heights as FinalButtons 10
			// and 11. The left ones move from -0.4 to -0.9 widths, and the right ones move from
			// 1.4 to 1.9 with mFlip set. All four use lock 0.3 and move-back 1.5.
			bladeDesc.mPos0.set(-Game.mScreenX * 0.4f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.9f, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 1.5f;
			
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 1.5f;
			bladeDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.4f, Game.mScreenY * 0.7f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.9f, Game.mScreenY * 0.7f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 1.5f;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.7f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY * 0.7f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 1.5f;
			bladeDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, bladeDesc);
		}		
		
		StreamCreator.CloseCreatorStream();
	}
}
