/*
 * Builds a hard stage with seven FinalButtons and seven blades, six of which set mLocked to 999999
 * with mLockTime 0.1. The nineteen-row rule table names buttons 11 to 16 and blades 104 to 109, so
 * those ids must match the objects made below. Blade 106 computes its second position from its
 * first, so its path follows its rotation. All objects are created between opening and closing the
 * creator stream.
 */
using UnityEngine;


public class Creator_YourChoice : StageCreator {
	
	public Creator_YourChoice(){}
	public override string getName(){ return "Your Choice"; }
	public override string getDispName(){ return "Choice Cuts";}
	public override string getHint(){ return "You're going to want to hit all three of those first buttons fast. Don't do it, take them one at a time."; }
	public override int getDifficulty(){ return LevelDifficulty.Hard;}
	
	public override void createStage(){
		StreamCreator.OpenCreatorStream( this );
		int[] routeTable = new int[]{ 
			1, 1, 0,     14, 3, 0,
			1, 1, 0,     15, 3, 0,
			1, 1, 0,     16, 3, 0,
			1, 1, 0,     109, 27, 0,
			
			11, 9, 0,     108, 18, 0,
			11, 9, 0,     109, 18, 0,
			11, 9, 0,     109, 27, 1,
			11, 9, 0,     15, 3, 1,
			
			12, 9, 0,     107, 18, 0,
			12, 9, 0,     109, 18, 0,
			12, 9, 0,     109, 27, 1,
			12, 9, 0,     105, 18, 0,
			
			12, 9, 0,     14, 3, 1,
			13, 9, 0,     106, 18, 0,
			13, 9, 0,     104, 18, 0,
			13, 9, 0,     16, 3, 1,
			
			15, 9, 0,     105, 18, 0,
			16, 9, 0,     105, 18, 0,
			
			109, 13, 0,   109, 19, 0
			
		};
		// 114 entries give 19 rules. Because the count is Length/6, rows can only be added or
		// removed as whole six-int groups.
		RouteManager.mRouteManager.loadRuleTableL( routeTable.Length / 6, routeTable );
		
		FinalButton fb0 = new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.51f, Game.mScreenY*0.51f ) ); 
		// Buttons 11, 12 and 13 lie on a line, each step moving -0.15 widths and +0.1 heights.
		// Buttons 14, 15 and 16 sit at three corners of the 0.2/0.8 grid.
		FinalButton fb1 = new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.42f, Game.mScreenY*0.1f ) ); 
		FinalButton fb2 = new FinalButton( 12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.27f, Game.mScreenY*0.2f ) ); 
		FinalButton fb3 = new FinalButton( 13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.12f, Game.mScreenY*.3f ) );
		FinalButton fb4 = new FinalButton( 14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.8f, Game.mScreenY*0.2f ) );
		FinalButton fb5 = new FinalButton( 15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.8f, Game.mScreenY*0.8f ) );
		FinalButton fb6 = new FinalButton( 16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.2f, Game.mScreenY*0.8f ) );
		
		
		
		// Cleaver 110 is the only blade here without mLocked set. It keeps a -PI/4 rotation, and
		// its two positions, both left of the screen, differ by -0.2 widths and -0.2 heights.
		BladeDesc desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.83f;
			desc.mRot0 = -Mathf.PI*0.25f;
			desc.mRot1 = -Mathf.PI*0.25f;
			desc.mPos0.set( Game.mScreenX* -0.46f, Game.mScreenY* 0.43f );
			desc.mPos1.set( Game.mScreenX* -0.66f, Game.mScreenY * 0.23f );
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			desc.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade (110, BladeType.Cleaver, desc);
		}
		
		// Drill 109 has an mMoveBackTime of 4, against 1 for every other blade in this stage.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 1f;
			desc.mRot0 = -Mathf.PI*0.25f;
			desc.mRot1 = -Mathf.PI*0.8f;
			desc.mPos0.set( Game.mScreenX* -0.05f, Game.mScreenY* 0.9f );
			desc.mPos1.set( Game.mScreenX* -0.05f, Game.mScreenY* 0.9f );
			desc.mLocked = 999999f;
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 4f;
			desc.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade (109, BladeType.Drill, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mRot0 = Mathf.PI*0.2f;
			desc.mRot1 = Mathf.PI*0.9f;
			desc.mPos0.set( Game.mScreenX* 1.02f, Game.mScreenY* 1f );
			desc.mPos1.set( Game.mScreenX* 1.02f, Game.mScreenY* 1f );
			desc.mLocked = 999999f;
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			desc.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade (108, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 1.05f;
			desc.mRot0 = Mathf.PI*0.875f;
			desc.mRot1 = Mathf.PI*0.42f;
			desc.mPos0.set( Game.mScreenX* 1.02f, Game.mScreenY* -0.1f );
			desc.mPos1.set( Game.mScreenX* 1.02f, Game.mScreenY* -0.1f );
			desc.mLocked = 999999f;
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			desc.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade (107, BladeType.Saw, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.8f;
			desc.mRot0 = -Mathf.PI*0.6f;
			desc.mRot1 = -Mathf.PI*0.6f;
			desc.mPos0.set( Game.mScreenX* -0.1f, Game.mScreenY* 0.6f );
			// mPos1 is mPos0 moved len units along mRot0, with x taken by sin and y by cos. Since
			// sin(-0.6 PI) is about -0.951 and cos(-0.6 PI) about -0.309, mPos1 is about (-0.832
			// widths, 0.6 heights - 0.238 widths). len scales with width on both axes.
			float len = Game.mScreenX * 0.77f;
			desc.mPos1.set( desc.mPos0.mX + len*Mathf.Sin(desc.mRot0), desc.mPos0.mY + len*Mathf.Cos(desc.mRot0) );
			desc.mLocked = 999999f;
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			desc.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (106, BladeType.TacticalKnife, desc);
		}
		
		// Blade 105 swings from 0.57 PI to -0.05 PI, a span of 0.62 PI, and is the only flipped
		// blade in this stage.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.8f;
			desc.mRot0 = Mathf.PI*0.57f;
			desc.mRot1 = -Mathf.PI*0.05f;
			desc.mPos0.set( Game.mScreenX* 1.05f, Game.mScreenY* 0.7f );
			desc.mPos1.set( Game.mScreenX* 1.05f, Game.mScreenY* 0.7f );
			desc.mLocked = 999999f;
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade (105, BladeType.Base, desc);
		}
		
		// Bone knife 104 turns from 0.71 PI to an mRot1 of 1.1 PI, past PI, a span of 0.39 PI.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.8f;
			desc.mRot0 = Mathf.PI*0.71f;
			desc.mRot1 = Mathf.PI*1.1f;
			desc.mPos0.set( Game.mScreenX* 1f, Game.mScreenY* 0.12f );
			desc.mPos1.set( Game.mScreenX* 1f, Game.mScreenY* 0.12f );
			desc.mLocked = 999999f;
			desc.mLockTime = 0.1f;
			desc.mMoveBackTime = 1f;
			desc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade (104, BladeType.BoneKnife, desc);
		}
		 StreamCreator.CloseCreatorStream();
	}
	
}
