/*
 * Builds a hard stage with five FinalButtons and seven blades. One button sits at the centre and
 * four sit near the corners. Two same-sized drills are stacked at the centre, and the other five
 * blades are placed around and beyond the screen edges. The six-row rule table refers to blades
 * 110, 109, 103 and 104, so those ids have to match the createBlade calls below. Creation runs
 * between opening and closing the creator stream with this creator.
 */
using UnityEngine;

public class Creator_DrillDance : StageCreator {
	public Creator_DrillDance(){}
	public override string getName(){ return "Drill Dance"; }
	public override string getDispName(){ return "Mesmerizing";}
	public override string getHint(){ return "That bottom blade's got to go to all the way to the top if you're going to open that last button."; }
	public override int getDifficulty(){ return LevelDifficulty.Hard;}
	
	public override void createStage(){
		StreamCreator.OpenCreatorStream( this );
		int[] routeTable = new int[]{ 
			1, 1, 0,  110, 25,   1004,
			1, 1, 0,  110, 26,   1024,
			
			1, 1, 0,  109, 25,   724,
			1, 1, 0,  109, 26,   1024,
			
			1, 1, 0,  103, 25,    600,
			1, 1, 0,  104, 23,    102
			
		};
		// 36 entries give 6 rules.
		RouteManager.mRouteManager.loadRuleTableL( routeTable.Length / 6, routeTable );
		
		
		FinalButton fb1 = new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f, Game.mScreenY*0.5f ) ); 
		// The corner buttons are mirrored about the centre, with x at 0.15 or 0.85 widths and y at
		// 0.12 or 0.88 heights.
		FinalButton fb2 = new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.15f, Game.mScreenY*0.12f ) ); 
		FinalButton fb3 = new FinalButton( 12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.85f, Game.mScreenY*0.12f ) ); 
		FinalButton fb4 = new FinalButton( 13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.15f, Game.mScreenY*.88f ) ); 
		FinalButton fb5 = new FinalButton( 14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.85f, Game.mScreenY*0.88f ) ); 
		
		// Drills 110 and 109 are identical except for their layer and the sign of mJustRot, -0.03
		// against 0.03.
		BladeDesc desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 1f;
			desc.mPos0 = new VectF( Game.mScreenX*0.5f, Game.mScreenY* 0.5f );
			desc.mPos1 = new VectF( Game.mScreenX*0.5f, Game.mScreenY* 0.5f );
			desc.mRot0 = 0f;
			desc.mRot1 = 0f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.8f;
			desc.mJustRot = -.03f;
			desc.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade (110, BladeType.Drill, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 1f;
			desc.mPos0 = new VectF( Game.mScreenX*0.5f, Game.mScreenY* 0.5f );
			desc.mPos1 = new VectF( Game.mScreenX*0.5f, Game.mScreenY* 0.5f );
			desc.mRot0 = 0f;
			desc.mRot1 = 0f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.8f;
			desc.mJustRot = .03f;
			desc.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade (109, BladeType.Drill, desc);
		}
		
		// Knives 106 and 105 start at the same rotation, -PI*0.25, but move opposite ways to
		// mRot1: 106 goes to -0.45 PI and 105 to -0.05 PI. 106 sits 0.3 widths left of the screen.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* -0.3f, Game.mScreenY * 0.5f );
			desc.mPos1 = new VectF( Game.mScreenX* -0.3f, Game.mScreenY * 0.5f );
			desc.mRot0 = -Mathf.PI*0.25f;
			desc.mRot1 = -Mathf.PI*0.45f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (106, BladeType.TacticalKnife, desc);
		}

		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 1f );
			desc.mPos1 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 1f );
			desc.mRot0 = -Mathf.PI*0.25f;
			desc.mRot1 = -Mathf.PI*0.05f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade (105, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.8f;
			desc.mPos0 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.85f );
			desc.mPos1 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.85f );
			desc.mRot0 = Mathf.PI/2;
			desc.mRot1 = Mathf.PI*0.2f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade (104, BladeType.BoneKnife, desc);
		}
		
		// Saw 103 has the widest rotation range in this stage, from 0.95 PI down to 0.1 PI, a span
		// of 0.85 PI.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.93f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.6f, Game.mScreenY * 0.1f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.6f, Game.mScreenY * 0.1f );
			desc.mRot0 = Mathf.PI*0.95f;
			desc.mRot1 = Mathf.PI*0.1f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade (103, BladeType.Saw, desc);
		}
		
		// Cleaver 102 is the only blade in this stage whose two positions differ. It keeps a PI/2
		// rotation and moves between 0.2 and 0.8 of the screen height at x = 1.1 widths.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.83f;
			desc.mPos0 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.2f );
			desc.mPos1 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.8f );
			desc.mRot0 = Mathf.PI/2;
			desc.mRot1 = Mathf.PI/2;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.6f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade (102, BladeType.Cleaver, desc);
		}
		
		StreamCreator.CloseCreatorStream();
	}
	
	
	
}
