/*
 * Builds a Hard stage with a four-row rule table, two final buttons stacked at 0.52 of screen
 * width, and four blades. A BoneKnife left of the screen swings through 0.3 rad. Two flipped
 * BoneKnives share the row at 0.92 of screen height but have their start and end points swapped. A
 * Cleaver past the screen height shifts a short distance sideways.
 */
using UnityEngine;
using Route_State;

// Hone Knife
public class Creator_HoneKnife : StageCreator {

	public Creator_HoneKnife(){}

	public override string getName() {
		return "Hone Knife";
	}
	
	public override string getDispName() {
		return "Bladesharp";
	}
	
	public override string getHint() {
		return "Another timing game. Tick tock, tick tock. Follow the motion back and forth.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	public override void createStage() {
		
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		// Four rows of six ints, so the count passed is 24/6 = 4.
		int[] dataL	= new int[] {
			1,1,0,106,19,0,  
			104,13,0,106,18,0, 
			106,17,0,104,19,0, 
			106,13,0,106,19,0, 
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.52f, Game.mScreenY*0.25f));
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.52f, Game.mScreenY*0.45f));

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale = 1.0f;
			
			bladeDesc.mPos0.set	(-Game.mScreenX*0.3f, Game.mScreenY*0.7f);
			bladeDesc.mPos1.set	(-Game.mScreenX*0.3f, Game.mScreenY*0.7f);
			
			// -1.2566371 rad is -72 degrees. Adding 0.3 gives an end angle of about -0.957 rad.
			bladeDesc.mRot0 = -1.2566371f;
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.3f;

			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime	= 2.0f;
			bladeDesc.mMoveBackTime	= 1.0f;
				
			BladeGame.mBladeGame.createBlade (BladeName.Blade05_TopMid4, BladeType.BoneKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 1.0f;
			
			bladeDesc.mPos0.set	(Game.mScreenX*0.8f, Game.mScreenY*0.92f);
			bladeDesc.mPos1.set	(Game.mScreenX*1.70f, Game.mScreenY*0.92f);
			
			// 36 degrees in radians, about 0.628, with the same value at both ends.
			bladeDesc.mRot0 = 36.0f*(2.0f*Mathf.PI/360.0f);
			bladeDesc.mRot1 = bladeDesc.mRot0;
			
			bladeDesc.mLayer = RenderLayer.Layer6;
			// A lock time of 99, against 0.01 on its swapped twin below; both have a move-back
			// time of 0.9.
			bladeDesc.mLockTime	= 99.0f;
			bladeDesc.mMoveBackTime	= 0.9f;
			
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade (BladeName.Blade06_TopLeft4, BladeType.BoneKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 1.0f;
			
			// pos1 is set before pos0, and the values are those of the Blade06 knife swapped. This
			// knife therefore starts at 1.7 of screen width and ends at 0.8 of it.
			bladeDesc.mPos1.set	(Game.mScreenX*0.8f, Game.mScreenY*0.92f);
			bladeDesc.mPos0.set	(Game.mScreenX*1.70f, Game.mScreenY*0.92f);
			
			bladeDesc.mRot0 = 36.0f*(2.0f*Mathf.PI/360.0f);
			bladeDesc.mRot1 = 36.0f*(2.0f*Mathf.PI/360.0f);
			
			bladeDesc.mLayer = RenderLayer.Layer4;
			
			bladeDesc.mLockTime	= 0.01f;
			bladeDesc.mMoveBackTime	= 0.9f*1.0f;
		
			bladeDesc.mFlip = true;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade04_CenterMid, BladeType.BoneKnife, bladeDesc);
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale = 1.0f;
			
			// x goes from 0 to 0.05 of screen width at a fixed 1.2 of the height, a short
			// horizontal shift with rotation fixed at 0.
			bladeDesc.mPos1.set	(Game.mScreenX*0.05f, Game.mScreenY*1.2f);
			bladeDesc.mPos0.set	(Game.mScreenX*0.0f, Game.mScreenY*1.20f);
			
			bladeDesc.mRot0 = 0.0f;
			bladeDesc.mRot1 = 0.0f;
			
			bladeDesc.mLayer = RenderLayer.Layer8;
			
			bladeDesc.mLockTime		= 0.01f;
			bladeDesc.mMoveBackTime	= 0.9f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade08_BottomLeft4, BladeType.Cleaver, bladeDesc);
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
