/*
 * Builds a hard stage with three FinalButtons, a StageCounter with id 20 and seven blades. The
 * rule table refers to the counter as well as to blades. Rows keyed on blades 110 and 109 point at
 * 20, and rows keyed on 20 point back at 110, 109 and 20 itself, so the counter and blade ids must
 * agree with the table. Everything is built between opening and closing the creator stream.
 */
using UnityEngine;

public class Creator_TrickyCenter : StageCreator {
	public Creator_TrickyCenter(){}
	public override string getName(){ return "Tricky Center"; }
	public override string getDispName(){ return "Heart of Darkness";}
	public override string getHint(){ return "I'm not sure if knives ever long to be free, but escaping this prison is going to take both hands."; }
	public override int getDifficulty(){ return LevelDifficulty.Hard;}

	public override void createStage(){
		StreamCreator.OpenCreatorStream( this );
		int[] routeTable = new int[]{ 
			1, 1, 0,  104, 27,   0,
			1, 1, 0,  105, 27,   0,
			
			1, 1, 0,  108, 23,   110,
			1, 1, 0,  110, 19,   0,
			1, 1, 0,  109, 19,   0,
			110, 13, 0,   20, 5, 0,
			109, 13, 0,   20, 5, 0,
			
			20, 14, 2,     110, 19,    0,
			20, 14, 2,     109, 19,     0,
			20, 14, 2,     20, 3,      0
		};
		// 60 entries give ten rules.
		RouteManager.mRouteManager.loadRuleTableL( routeTable.Length / 6, routeTable );
		
		
		FinalButton fb1 = new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f, Game.mScreenY*0.5f ) ); 
		FinalButton fb2 = new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.6f, Game.mScreenY*0.67f ) ); 
		FinalButton fb3 = new FinalButton( 12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.37f, Game.mScreenY*0.8f ) ); 
		// Unlike the buttons, the StageCounter is given no position.
		StageCounter counter1 = new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );
		
		// Drills 110 and 109 start off-screen at -0.3 and 1.3 widths. They share the same mPos1 at
		// mid-width, 0.8 widths from each start, just below the bottom edge at 1.1 heights. They
		// differ in mLockTime, 4 against 1.
		BladeDesc desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 1f;
			desc.mPos0 = new VectF (Game.mScreenX * -0.3f, Game.mScreenY * 1.1f);
			desc.mPos1 = new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
			desc.mRot0 = 0f;
			desc.mRot1 = 0f;
			desc.mLockTime = 4f;
			desc.mMoveBackTime = 3.8f;
			desc.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade (110, BladeType.Drill, desc);
		}

		desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 1f;
			desc.mPos0 = new VectF (Game.mScreenX * 1.3f, Game.mScreenY * 1.1f);
			desc.mPos1 = new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
			desc.mRot0 = 0f;
			desc.mRot1 = 0f;
			desc.mLockTime = 1f;
			desc.mMoveBackTime = 3.8f;
			desc.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade (109, BladeType.Drill, desc);
		}

		// Saw 108 keeps a PI rotation and has two positions above the screen, from -0.7 to -0.2
		// heights at 0.45 widths.
		desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 1f;
			desc.mPos0 = new VectF (Game.mScreenX * 0.45f, Game.mScreenY * -0.7f);
			desc.mPos1 = new VectF (Game.mScreenX * 0.45f, Game.mScreenY * -0.2f);
			desc.mRot0 = Mathf.PI;
			desc.mRot1 = Mathf.PI;
			desc.mLockTime = 1f;
			desc.mMoveBackTime = 3.8f;
			desc.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade (108, BladeType.Saw, desc);
		}

		// The literals 0.12566371 and 0.9424779 equal PI*0.04 and PI*0.3. Knives 107 and 106
		// mirror each other, with opposite rotation signs, x at 0.55 and 0.45 widths, and mFlip
		// set only on 106.
		desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 0.8f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.55f, Game.mScreenY * 1.1f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.55f, Game.mScreenY * 1.1f );
			desc.mRot0 = -0.12566371f;
			desc.mRot1 = -0.9424779f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.8f;
			desc.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade (107, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 0.8f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.45f, Game.mScreenY * 1.1f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.45f, Game.mScreenY * 1.1f );
			desc.mRot0 = 0.12566371f;
			desc.mRot1 = 0.9424779f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.8f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (106, BladeType.TacticalKnife, desc);
		}

		// Drills 105 and 104 have this stage's longest mLockTime, 7. Drill 104 moves between -0.1
		// and -0.87 widths, both left of the screen.
		desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 0.8f;
			desc.mPos0 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.67f );
			desc.mPos1 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.67f );
			desc.mRot0 = Mathf.PI/2;
			desc.mRot1 = Mathf.PI*0.2f;
			desc.mLockTime = 7f;
			desc.mMoveBackTime = 0.8f;
			desc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade (105, BladeType.Drill, desc);
		}
		
		desc = new BladeDesc();
		if (desc != null) {
			desc.mScale = 0.8f;
			desc.mPos0 = new VectF( Game.mScreenX * -0.1f, Game.mScreenY* 0.8f );
			desc.mPos1 = new VectF( Game.mScreenX * -0.87f, Game.mScreenY* 0.8f );
			desc.mRot0 = -Mathf.PI/2;
			desc.mRot1 = -Mathf.PI/2;
			desc.mLockTime = 7f;
			desc.mMoveBackTime = 0.8f;
			desc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade (104, BladeType.Drill, desc);
		}
		StreamCreator.CloseCreatorStream();
	}

	

}
