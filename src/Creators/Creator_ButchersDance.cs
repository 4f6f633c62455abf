/*
 * Builds a Nightmare-difficulty stage of ten BoneKnife blades arranged radially around the screen
 * centre. After a 15-row rule table and one final button with id 10 are created, each loop pass
 * makes a pair of knives. One is an automatic knife pivoting at the centre, and the other is a
 * flipped knife placed on a ring far outside the screen. Offsetting the RenderLayer and BladeName
 * enum values by the loop index gives each knife in a pass its own layer and name.
 */
using UnityEngine;
using Route_State;


// Butcher's Dance
public class Creator_ButchersDance : StageCreator {

	public Creator_ButchersDance(){}

	public override string getName() {
		return "Butcher's Dance";
	}
	
	public override string getDispName() {
		return "Dancing Butcher";
	}
	
	public override string getHint() {
		return "Just because they all look the same, doesn't mean they all act the same.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Nightmare;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		int[] dataL	= new int[] {
			1,1,0,106,26,0,
			1,1,0,107,26,0,
			1,1,0,108,26,0,
			1,1,0,109,26,0,
			1,1,0,110,26,0,
			1,1,0,106,25,30,
			1,1,0,107,25,30,
			1,1,0,108,25,30,
			1,1,0,109,25,30,
			1,1,0,110,25,30,
			1,1,0,106,33,43877,
			1,1,0,107,33,43878,
			1,1,0,108,33,43879,
			1,1,0,109,33,43880,
			1,1,0,110,33,43881,
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f));

		int bladeCount				= 5;
		// radPerBlade = 2π/5, about 1.2566 rad or 72 degrees. The ring radius and slide length are
		// both scaled by screen width, including the vertical component.
		float radPerBlade			= 2.0f*Mathf.PI/bladeCount;
		float radiusFinalOut		= Game.mScreenX*1.25f;
		float lenBladeOut			= Game.mScreenX*0.35f;
		
		for (int bladeI=0; bladeI<bladeCount; bladeI++ ) {
			
			bladeDesc = new BladeDesc ();
			
			if (bladeDesc != null) {
				
				bladeDesc.mScale = 1.0f;
				
				// The half-step offset puts each centre knife midway between two outer knives. For
				// example, index 0 gets 0.628 rad and index 1 gets 1.885 rad.
				bladeDesc.mRot1		= bladeDesc.mRot0 = bladeI*radPerBlade + radPerBlade/2.0f;
				bladeDesc.mPos0		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f);
				bladeDesc.mPos1		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f);
			
				// Offset by the loop index, giving Layer6 through Layer10 for indices 0 to 4.
				bladeDesc.mLayer = (RenderLayer)((int)RenderLayer.Layer6 + bladeI);
				bladeDesc.mLockTime	= 1.0f;
				bladeDesc.mMoveBackTime	= 0.6f;
				
				bladeDesc.mAuto	= true;
				bladeDesc.mJustRot	= 1.0f*0.01f;
				
				BladeGame.mBladeGame.createBlade (BladeName.Blade06_TopLeft4 + bladeI, BladeType.BoneKnife, bladeDesc);
			}

			bladeDesc = new BladeDesc ();
			
			if (bladeDesc != null) {

				bladeDesc.mScale = 1.0f;

				bladeDesc.mRot1		= bladeDesc.mRot0 = bladeI*radPerBlade;
				// For index 1 the angle is 1.2566 (sin 0.951, cos 0.309). pos0 is then (0.5X +
				// 1.189X, 0.5Y + 0.386X), where X and Y are the screen size. pos1 steps a further
				// 0.35X outward along the same direction.
				bladeDesc.mPos0.set	(Game.mScreenX/2 + (radiusFinalOut)*Mathf.Sin(bladeDesc.mRot0), Game.mScreenY/2 + (radiusFinalOut)*Mathf.Cos(bladeDesc.mRot0));
				bladeDesc.mPos1.set	(bladeDesc.mPos0.mX + (lenBladeOut)*Mathf.Sin (bladeDesc.mRot0), bladeDesc.mPos0.mY + (lenBladeOut)*Mathf.Cos(bladeDesc.mRot0));
				// The 0.05 rad nudge is added after both points are computed, so the positions use
				// the unshifted angle.
				bladeDesc.mRot1		+= 0.05f;
				bladeDesc.mRot0		+= 0.05f;
			
				bladeDesc.mLayer		= (RenderLayer)((int)RenderLayer.Layer1 + bladeI);
				// Lock times rise 1, 3, 5, 7, 9 with the index, so the outer knives each hold for
				// a different duration.
				bladeDesc.mLockTime		= 1.0f + bladeI*2.0f;
				bladeDesc.mMoveBackTime	= 1.5f;
				
				bladeDesc.mFlip	= true;
				
				BladeGame.mBladeGame.createBlade (BladeName.Blade01_TopRight4 + bladeI, BladeType.BoneKnife, bladeDesc);
			}
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
