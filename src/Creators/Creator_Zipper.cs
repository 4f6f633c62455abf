/*
 * Builds a Hard stage with a three-row rule table, one final button, three automatic
 * TacticalKnives at 0.95 of screen height and one Saw. The loop gives the knives layers Layer5 to
 * Layer7 and consecutive names from Blade05_TopMid4. Every knife but the last slides from 0.26 to
 * 0.74 of the screen width.
 */
using UnityEngine;
using Route_State;

// Zipper
public class Creator_Zipper : StageCreator {

	public Creator_Zipper(){}
	
	public override string getName() {
		return "Zipper";
	}
	
	public override string getDispName() {
		return "Point of Impact";
	}
	
	public override string getHint() {
		return "There's more than one trap-blade in this one. Make sure you trip them all before you settle down to solve it.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		// Three rows, so loadRuleTableL gets 18/6 = 3.
		int[] dataL	= new int[] {
			1,1,0,105,19,0, 
			105,4,0,105,31,0, 
			105,13,0,105,19,0, 
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.25f));

		for (int bladeI=0; bladeI<3; bladeI++ ) {
			
			bladeDesc = new BladeDesc ();
			
			if (bladeDesc != null) {
				
				bladeDesc.mScale	= 1.2f;
				bladeDesc.mPos0		= new VectF (Game.mScreenX*0.26f, Game.mScreenY*0.95f);
				bladeDesc.mPos1		= new VectF (Game.mScreenX*0.74f, Game.mScreenY*0.95f);
				// Only index 2 has its start moved onto its end point, so the third knife stays at
				// 0.74 of screen width instead of sliding.
				if(bladeI == 2){
					bladeDesc.mPos0 = bladeDesc.mPos1;
				}
				bladeDesc.mRot1		= bladeDesc.mRot0 = 0.0f;
				
				bladeDesc.mLayer		= (RenderLayer)((int)RenderLayer.Layer5 + bladeI);
				bladeDesc.mLockTime	= 1.0f;
				bladeDesc.mMoveBackTime	= 0.8f;
				
				bladeDesc.mAuto			= true;
				
				BladeGame.mBladeGame.createBlade (BladeName.Blade05_TopMid4 + bladeI, BladeType.TacticalKnife, bladeDesc);
			}
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 1.0f;
			
			bladeDesc.mPos0 		= new VectF (Game.mScreenX*0.45f, Game.mScreenY*0.05f);
			// The saw goes from y = 0.05 of the screen height to -0.8 of it at a fixed x of 0.45
			// of the width, with its rotation held at π.
			bladeDesc.mPos1 		= new VectF (Game.mScreenX*0.45f, -Game.mScreenY*0.8f);			
			bladeDesc.mRot1 		= bladeDesc.mRot0 = Mathf.PI;
			
			bladeDesc.mLayer 		= RenderLayer.Layer3;
			
			bladeDesc.mLockTime		= 2.0f;
			bladeDesc.mMoveBackTime	= 2.0f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade03_CenterRight, BladeType.Saw, bladeDesc);
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
