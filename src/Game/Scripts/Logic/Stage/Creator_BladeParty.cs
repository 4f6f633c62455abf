/*
 * Builds the "Blade Party" stage. It opens a creator stream for itself, loads a rule table into
 * the shared RouteManager, places one FinalButton at screen centre and creates five TacticalKnife
 * blades through the shared BladeGame, then closes the stream. All of this happens between
 * OpenCreatorStream and CloseCreatorStream. Positions are fractions of Game.mScreenX and
 * Game.mScreenY, so the layout scales with screen size. Fractions below 0 or above 1 put a point
 * outside the 0..mScreen range.
 */
using UnityEngine;

public class Creator_BladeParty : StageCreator
{
	public Creator_BladeParty()
	{
		
	}
	
	public override string getName()
	{
		return "Blade Party";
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

		// The table is flat, with six ints per row, and loadRuleTableL is given Length/6 as the
		// row count (30/6 = 5 rows here). A row with more or fewer than six values shifts every
		// later row. In the first two rows the last field packs two numbers: (501 << 8) + 108 =
		// 128364, whose low eight bits are 108, the same number as the first knife created below.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 108, 33, (501 << 8) + 108,
			1, 1, 0, 109, 33, (501 << 8) + 109,
			1, 1, 0, 108, 19, 0, 
			108, 4, 0, 109, 19, 0, 
			109, 4, 0, 108, 19, 0,
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// Start and end positions are equal, so this knife differs between its two states only
			// in rotation, from 0 to -PI/2. Knife 109 mirrors it at 0.9 of the width, with mRot1
			// at +PI/2 and mFlip set.
			bladeDesc.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY *0.95f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.1f, Game.mScreenY *0.95f);
			bladeDesc.mRot0 = 0.0f;
			bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.0f;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
		}		
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.9f, Game.mScreenY *0.95f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.9f, Game.mScreenY *0.95f);
			bladeDesc.mRot0 = 0.0f;
			bladeDesc.mRot1 = Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 1.0f;
			bladeDesc.mFlip = true;
			bladeDesc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, bladeDesc);
		}		
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// Both y values are negative, above the 0 edge: on a 1000-high screen they are -100
			// and -700. The rotation stays at PI throughout.
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.5f, -Game.mScreenY * 0.7f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 0.4f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// Knives 103 and 102 mirror each other across the width, at -0.4→-0.9 and 1.4→1.9
			// screen widths. Besides direction, they differ in lock time, 6 versus 3.
			bladeDesc.mPos0.set(-Game.mScreenX * 0.4f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.9f, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 6.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mLockTime = 3.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, bladeDesc);
		}		
		
		StreamCreator.CloseCreatorStream();
	}	
}
