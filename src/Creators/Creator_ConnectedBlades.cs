/*
 * Builds a Normal stage with a one-row rule table, one final button at screen centre and two Base
 * blades placed at 1.2 of screen height. The first blade keeps its position and only turns by -0.1
 * rad. The second keeps its angle and only changes height, from 1.2 to 1.5 of the screen height,
 * so each blade varies along a single axis.
 */
using UnityEngine;
using Route_State;

// Connected Blades
public class Creator_ConnectedBlades : StageCreator {

	public Creator_ConnectedBlades(){}
	
	public override string getName() {
		return "Connected Blades";
	}
	
	public override string getDispName() {
		return "Interlock";
	}
	
	public override string getHint() {
		return "These blades follow a new path. That's the key.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Normal;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		// A single six-int row, so loadRuleTableL receives a count of 6/6 = 1.
		int[] dataL	= new int[] {
			1,1,0,103,32, 31080,
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f));

		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 1.0f;
			
			bladeDesc.mPos0 		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*1.2f);
			bladeDesc.mPos1 		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*1.2f);
			bladeDesc.mRot0 		= 0.0f;
			bladeDesc.mRot1 		= -0.1f;
			
			bladeDesc.mLayer 		= RenderLayer.Layer3;
			
			// This lock time of 2.0 is twice the other blade's 1.0, and its move-back time is 1.6
			// against the other's 0.6.
			bladeDesc.mLockTime		= 2.0f;
			bladeDesc.mMoveBackTime	= 1.6f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade03_CenterRight, BladeType.Base, bladeDesc);
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 1.0f;
			
			bladeDesc.mPos0 		= new VectF (Game.mScreenX*0.2f, Game.mScreenY*1.2f);
			bladeDesc.mPos1 		= new VectF (Game.mScreenX*0.2f, Game.mScreenY*1.5f);
			bladeDesc.mRot0 		= 0.0f;
			bladeDesc.mRot1 		= 0.0f;
			
			bladeDesc.mLayer 		= RenderLayer.Layer4;
			
			bladeDesc.mLockTime		= 1.0f;
			bladeDesc.mMoveBackTime	= 0.6f;
		
			BladeGame.mBladeGame.createBlade (BladeName.Blade04_CenterMid, BladeType.Base, bladeDesc);
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
