/*
 * Builds a Hard stage with a two-row rule table, one final button and four blades. A Drill at the
 * screen height swings symmetrically between -0.35 and 0.35 rad. Two TacticalKnives share one
 * pivot at negative y and form a mirrored pair, turning 0.33 rad in opposite directions from π. A
 * half-scale flipped Cleaver near the right edge barely moves.
 */
using UnityEngine;
using Route_State;

public class Creator_Metronome : StageCreator {

	public Creator_Metronome(){}
	
	public override string getName() {
		return "Metronome";
	}
	
	public override string getDispName() {
		return "Metronome";
	}
	
	public override string getHint() {
		return "Those drill bits are at their most dangerous when they're spinning.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		// Two rows, so the count passed is 12/6 = 2.
		int[] dataL	= new int[] {
			1,1,0,108,19,0,  
			108,13,0,108,19,0, 
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.35f));
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale = 1.0f;
			
			bladeDesc.mPos0.set	(Game.mScreenX*0.5f, Game.mScreenY*1.0f);
			bladeDesc.mPos1.set	(Game.mScreenX*0.5f, Game.mScreenY*1.0f);
			
			// Equal magnitudes on both sides of zero give a total sweep of 0.7 rad centred on
			// rotation 0.
			bladeDesc.mRot0	= -0.35f;
			bladeDesc.mRot1	= 0.35f;

			bladeDesc.mLayer	= RenderLayer.Layer8;
			bladeDesc.mLockTime	= 0.01f;
			bladeDesc.mMoveBackTime	= 1.0f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade08_BottomLeft4, BladeType.Drill, bladeDesc);
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 0.8f;
			
			bladeDesc.mPos0.set	(Game.mScreenX*0.5f, -Game.mScreenY*0.15f);
			bladeDesc.mPos1.set	(Game.mScreenX*0.5f, -Game.mScreenY*0.15f);
			
			// 180 degrees in radians, which is π. Adding 0.33 gives an end angle of about 3.47.
			bladeDesc.mRot0 = 180.0f*(2.0f*Mathf.PI/360.0f);
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.33f;
			
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime	= 2.0f;
			bladeDesc.mMoveBackTime	= 2.0f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade03_CenterRight, BladeType.TacticalKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 0.8f;
			
			bladeDesc.mPos0.set	(Game.mScreenX*0.5f, -Game.mScreenY*0.15f);
			bladeDesc.mPos1.set	(Game.mScreenX*0.5f, -Game.mScreenY*0.15f);
			
			bladeDesc.mRot0 = 180.0f*(2.0f*Mathf.PI/360.0f);
			// Subtracts where the previous knife adds, and only this knife sets mFlip. The two
			// knives mirror each other around the same pivot, ending near 2.81 and 3.47 rad.
			bladeDesc.mRot1 = bladeDesc.mRot0 - 0.33f;
			
			bladeDesc.mLayer 	= RenderLayer.Layer2;
			bladeDesc.mLockTime	= 2.0f;
			bladeDesc.mMoveBackTime	= 2.0f;
			
			bladeDesc.mFlip		= true;
			BladeGame.mBladeGame.createBlade (BladeName.Blade02_CenterLeft, BladeType.TacticalKnife, bladeDesc);
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			// At half scale, y moves from -0.05 to -0.04 of the screen height, a shift of 0.01.
			// Its move-back time of 5.0 is the longest in this stage.
			bladeDesc.mScale 		= 0.5f;
			
			bladeDesc.mPos0.set	(Game.mScreenX*0.94f, -Game.mScreenY*0.05f);
			bladeDesc.mPos1.set	(Game.mScreenX*0.94f, -Game.mScreenY*0.04f);
			
			// 90 degrees, about 1.571 rad, unchanged between the two poses.
			bladeDesc.mRot0 = 90.0f*(2.0f*Mathf.PI/360.0f);
			bladeDesc.mRot1 = bladeDesc.mRot0;

			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime		= 0.5f;
			bladeDesc.mMoveBackTime	= 5.0f;
			
			bladeDesc.mFlip	= true;
			BladeGame.mBladeGame.createBlade (BladeName.Blade05_TopMid4, BladeType.Cleaver, bladeDesc);
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
