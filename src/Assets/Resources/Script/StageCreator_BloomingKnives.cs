/*
 * Builds the normal-difficulty stage between opening and closing the creator stream. It loads the
 * rule table, adds a centre FinalButton and a ring of five more buttons, then adds an inner ring
 * of five bone knives.
 */
using UnityEngine;


public class Creator_BloomingKnives : StageCreator {
	
	public Creator_BloomingKnives(){}
	public override string getName(){ return "Blooming Knives"; }
	public override string getDispName(){ return "Origami Edges";}
	public override string getHint(){ return "Don't jump the gun, wait for those buttons to open up all the way."; }
	public override int getDifficulty(){ return LevelDifficulty.Normal;}
	
	public override void createStage(){
		StreamCreator.OpenCreatorStream( this );
		int[] routeTable = new int[]{ 
			1, 1, 0,  12, 3, 0,
			1, 1, 0,  13, 3, 0,
			1, 1, 0,  14, 3, 0,
			1, 1, 0,  15, 3, 0,
			11, 9, 0, 14, 3, 1,
			14, 9, 0, 13, 3, 1,
			13, 9, 0, 15, 3, 1,
			15, 9, 0, 12, 3, 1,
			
		};
		// Each rule is six ints, so the 48-entry table gives 8 rules, and its rows name buttons 11
		// to 15 created below.
		RouteManager.mRouteManager.loadRuleTableL( routeTable.Length / 6, routeTable );
		
		FinalButton fb1 = new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f, Game.mScreenY*0.5f ) ); 
		
		float rad = 600;
		float ang = 0f;
		int auxBtnMax = 5;
		for(int k=0; k<auxBtnMax; k++){
			// x uses sin and y uses cos, so k=0 sits at (mScreenX*0.5, mScreenY*0.5+600) and each
			// step adds 2*PI/5. rad is not scaled by screen size.
			FinalButton fb = new FinalButton( (ushort)(11+k), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX*0.5f+rad*Mathf.Sin(ang), Game.mScreenY*0.5f+rad*Mathf.Cos(ang) ) ); 
			ang += 2*Mathf.PI/auxBtnMax;
		}	
		
		
		float rad2 = 300;
		float ang2 = 0f;
		int auxBldMax = 5;
		for( int k=0; k<auxBldMax; k++ ){
			BladeDesc desc = new BladeDesc();
			if( desc != null ){
				desc.mScale = 0.5f;
				// Each knife's rotation equals the angle of its own ring position. Layer 1+k
				// matches id 101+k, so ids 101 to 105 get layers 1 to 5.
				desc.mRot0 = 2*Mathf.PI*k/auxBldMax;
				desc.mRot1 = desc.mRot0;
				desc.mPos0.set( Game.mScreenX*0.5f+rad2*Mathf.Sin(ang2), Game.mScreenY*0.5f+rad2*Mathf.Cos(ang2) );
				desc.mPos1 = desc.mPos0;
				ang2 += 2*Mathf.PI/auxBldMax;
				
				desc.mMoveBackTime = 1f;
				desc.mLockTime = 3;
				desc.mJustRot = -.03f;
				desc.mLayer = (RenderLayer)(1+k);
				BladeGame.mBladeGame.createBlade (101+k, BladeType.BoneKnife, desc);
			}
		}
		
		StreamCreator.CloseCreatorStream();
	}
	
}
