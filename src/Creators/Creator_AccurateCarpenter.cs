/*
 * Builds a Normal-difficulty stage whose name, display name and hint accessors return fixed
 * strings. createStage does all of its work between one OpenCreatorStream and CloseCreatorStream
 * pair. It first loads a route rule table. It then constructs a timer with id 50, a counter with
 * id 20 and a final button with id 10, and all three ids also appear in that table. Last it
 * creates three blades: an automatic silent saw, an automatic drill, and a drill whose y lies past
 * the screen height.
 */
using UnityEngine;
using Route_State;


public class Creator_AccurateCarpenter : StageCreator {

	public Creator_AccurateCarpenter() {}
	
	
	public override string getName() {
		return "Accurate Carpenter";
	}
	
	public override string getDispName() {
		return "Point of Precision";
	}
	
	public override string getHint() {
		return "Careful, these slippery guys will slide right back into place.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Normal;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		// The table is read as rows of six ints. loadRuleTableL receives the row count as
		// Length/6, here 72/6 = 12, so each row must hold exactly six values.
		int[] dataL	= new int[] {
			1,1,0,105,19,0,
			1,1,0,108,19,0,
			1,1,0,50,3,3,
			1,1,0,105,32,76904,
			1,1,0,108,32,64104,  
			105,13,0,105,19,0,
			108,13,0,108,19,0,
			50,4,0,20,5,0,
			50,4,0,50,3,3,
			20,14,1,104,27,0,
			20,14,2,104,27,1,
			20,14,2,20,3,0
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new StageTimer (50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (20, ExecuteLayer.Layer0, RenderLayer.Layer0);
	
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f));

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 	= 1.0f;
			
			// Both poses have negative x, so this saw's two points (-0.1 and -0.7 of screen width)
			// are left of x = 0, while y goes from 0.5 to 0.47 of the height.
			bladeDesc.mPos0.set	(-Game.mScreenX*0.1f, Game.mScreenY*0.5f);
			bladeDesc.mPos1.set	(-Game.mScreenX*0.7f, Game.mScreenY*0.47f);
			
			// -90 degrees in radians, about -1.5708. mRot1 gets the same value, so this blade does
			// not turn between its two poses.
			bladeDesc.mRot0 	= -90.0f*Mathf.PI/180.0f;
			
			bladeDesc.mRot1 	= -90.0f*Mathf.PI/180.0f;

			bladeDesc.mLayer 	= RenderLayer.Layer5;
			bladeDesc.mLockTime	= 0.05f;
			bladeDesc.mMoveBackTime	= 0.9f*1.0f;
			
			bladeDesc.mSilent = true;
			bladeDesc.mAuto	= true;
			BladeGame.mBladeGame.createBlade (BladeName.Blade05_TopMid4, BladeType.Saw, bladeDesc);
		}

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale = 1.0f;
			
			// x stays at 0.9 of screen width and rotation stays 0, so only y differs between the
			// poses, going from 1.05 to 1.7 of the screen height.
			bladeDesc.mPos0.set	(Game.mScreenX*0.9f, Game.mScreenY*1.05f);
			bladeDesc.mPos1.set	(Game.mScreenX*0.9f, Game.mScreenY*1.7f);
			
			bladeDesc.mRot0	= 0.0f;
			bladeDesc.mRot1 = bladeDesc.mRot0;
			
			bladeDesc.mLayer = RenderLayer.Layer4;
			
			bladeDesc.mLockTime	= 0.5f;
			bladeDesc.mMoveBackTime	= 1.5f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade04_CenterMid, BladeType.Drill, bladeDesc);
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale = 1.0f;
			
			// Both points have negative x and the same y of 0.93 of screen height, so this drill
			// only shifts sideways by 0.1 of the width, and its move-back time of 5.0 is the
			// longest in this stage.
			bladeDesc.mPos0.set	(-Game.mScreenX*0.35f, Game.mScreenY*0.93f);
			bladeDesc.mPos1.set	(-Game.mScreenX*0.25f, Game.mScreenY*0.93f);
			
			bladeDesc.mRot0 	= -90.0f*Mathf.PI/180.0f;
			
			bladeDesc.mRot1	= -90.0f*Mathf.PI/180.0f;
			
			bladeDesc.mLayer 	= RenderLayer.Layer8;
			bladeDesc.mLockTime	= 0.2f;
			bladeDesc.mMoveBackTime	= 5.0f;
			
			bladeDesc.mAuto	= true;
			BladeGame.mBladeGame.createBlade (BladeName.Blade08_BottomLeft4, BladeType.Drill, bladeDesc);
		}
		StreamCreator.CloseCreatorStream ();
	}
}
