/*
 * Builds a hard stage from two FinalButtons, two small blades near the centre and two edge blades,
 * with six rules loaded first. The rows refer to buttons 10 and 11 and blades 101 to 104, so those
 * ids must stay in step with the calls below.
 */
using UnityEngine;


public class Creator_VforVendetta : StageCreator {
	
	public Creator_VforVendetta(){}
	public override string getName(){ return "V for Vendetta"; }
	public override string getDispName(){ return "Letter Perfect";}
	public override string getHint(){ return "Don't be in such a rush, they didn't give you much room to work with."; }
	public override int getDifficulty(){ return LevelDifficulty.Hard;}

	public override void createStage(){
		StreamCreator.OpenCreatorStream( this );
		int[] routeTable = new int[]{ 
			1, 1, 0,  102, 23,  101,
			1,  1,  0,  10, 3,    0,
			11, 9,  0,  103, 18,  101,
			11, 9, 0,   104, 18,  101,
			101, 17, 0,  10, 3, 1,
			101, 13, 0, 10, 3, 0
			
		};
		RouteManager.mRouteManager.loadRuleTableL( routeTable.Length / 6, routeTable );
		
		// The buttons are point-symmetric about the screen centre: (0.55, 0.77) and (0.45, 0.23)
		// sum to 1 on each axis.
		FinalButton fb1 = new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.55f, Game.mScreenY*0.77f ) ); 
		FinalButton fb2 = new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.45f, Game.mScreenY*0.23f ) ); 
		
		// Blades 101 and 102 sit 0.2 heights apart on the centre line and swap rotations. 101 goes
		// from +PI/4 to -PI/4 and 102 from -PI/4 to +PI/4, and only 102 sets mFlip.
		BladeDesc desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = .6f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.4f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.4f );
			desc.mRot0 = Mathf.PI*0.25f;
			desc.mRot1 = -Mathf.PI*0.25f;
			desc.mLockTime = .5f;
			desc.mMoveBackTime = 1.5f;
			desc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade (101, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = .6f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.6f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.6f );
			desc.mRot0 = -Mathf.PI*0.25f;
			desc.mRot1 = Mathf.PI*0.25f;
			desc.mLockTime = .5f;
			desc.mMoveBackTime = 1.5f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (102, BladeType.BoneKnife, desc);
		}

		
		// Blades 103 and 104 mirror each other across the sides. 103 turns from -0.75 PI to -PI at
		// -0.1 widths, and 104 turns from 0.75 PI to PI at 1.1 widths. Both set mLocked to 999999
		// with mLockTime zero.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = .7f;
			desc.mPos0 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 0.32f );
			desc.mPos1 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 0.32f );
			desc.mRot0 = -Mathf.PI*0.75f;
			desc.mRot1 = -Mathf.PI*1f;
			desc.mLocked = 999999f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade (103, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.42f );
			desc.mPos1 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.42f );
			desc.mRot0 = Mathf.PI*0.75f;
			desc.mRot1 = Mathf.PI*1f;
			desc.mLocked = 999999f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade (104, BladeType.BoneKnife, desc);
		}
		
		 StreamCreator.CloseCreatorStream();
	}
	
}
