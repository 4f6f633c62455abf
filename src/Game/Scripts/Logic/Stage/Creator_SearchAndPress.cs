/*
 * Builds the "Search And Press" stage, which also overrides getDispName to show a different name
 * from getName. It loads a two-row rule table and places five FinalButtons around screen centre.
 * It then adds four Saw blades: two along the bottom edge and two left of the screen. Creation
 * sits between the creator stream's open and close calls.
 */
using UnityEngine;

public class Creator_SearchAndPress : StageCreator
{
	public Creator_SearchAndPress()
	{
		
	}
	
	public override string getName()
	{
		return "Search And Press";
	}
	
	public override string getDispName()
	{
		return "Dial it In";
	}
	
	public override string getHint()
	{
		return "Frame those buttons, one at a time.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// Each row pairs two blade numbers created below: 106 with 105, and 110 with 109.
		int[] ruleTable = new int[]
		{
			1, 1, 0, 106, 23, 105,
			1, 1, 0, 110, 23, 109
		};
		
		RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length/6, ruleTable);		

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		// offX and offY scale with the screen, but offZ is a fixed 100 that pushes only buttons 11
		// and 14 further out. With a 1000 by 1000 screen, offX = 190 and offY = 90, so the buttons
		// land at 11 (790, 690), 12 (690, 410), 13 (310, 590) and 14 (210, 310).
		float offX = Game.mScreenX * 0.19f;
		float offY = Game.mScreenY * 0.09f;
		float offZ = 100f;
		
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f + offX + offZ, Game.mScreenY * 0.5f + offY + offZ));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f + offX, Game.mScreenY * 0.5f - offY));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f - offX, Game.mScreenY * 0.5f + offY));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f - offX - offZ, Game.mScreenY * 0.5f - offY - offZ));

		BladeDesc bladeDesc;
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.05f;
			// Saws 105 and 106 both run along y = 1.0h, each over a 0.6-width span. Blade 105
			// moves from 0.6 to 0.0 and blade 106 from 1.0 to 0.4, so their paths overlap between
			// 0.4 and 0.6.
			bladeDesc.mPos0.set(Game.mScreenX * 0.6f, Game.mScreenY *1.0f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.0f, Game.mScreenY *1.0f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.Saw, bladeDesc);
		}
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.05f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.0f, Game.mScreenY *1.0f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.4f, Game.mScreenY *1.0f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(106, BladeType.Saw, bladeDesc);
		}
		
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			// Saws 109 and 110 sit at x = -0.25w and each move down by half the height: 0.15 to
			// 0.65, and 0.45 to 0.95. Only 110 is flipped.
			bladeDesc.mPos0.set(-Game.mScreenX * 0.25f, Game.mScreenY * 0.15f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.25f, Game.mScreenY * 0.65f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade(109, BladeType.Saw, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.25f, Game.mScreenY * 0.45f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.25f, Game.mScreenY * 0.95f);
			bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI * 0.5f;
			bladeDesc.mLayer = RenderLayer.Layer10;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade(110, BladeType.Saw, bladeDesc);
		}

		StreamCreator.CloseCreatorStream();
	}
}
