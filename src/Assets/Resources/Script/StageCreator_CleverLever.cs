/*
 * Builds a hard stage with twenty rules, four FinalButtons at the corners of a square around the
 * screen centre, two auto blades stacked at the centre and four Base blades at the left and right
 * edges. Rows pair each of blades 105 to 108 with blades 109 and 110, so the blade ids below must
 * stay in step with the table. Every object is created between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;


public class Creator_CleverLever : StageCreator {
	
	public Creator_CleverLever(){}
	public override string getName(){ return "Clever Lever"; }
	public override string getDispName(){ return "Clever Lever";}
	public override string getHint(){ return "Those spinning blades can be stopped, you just have to figure out how."; }
	public override int getDifficulty(){ return LevelDifficulty.Hard;}
	
	public override void createStage(){
		StreamCreator.OpenCreatorStream( this );
		int[] routeTable = new int[]{ 
			1, 1, 0,  110, 26,   0,
			1, 1, 0,  110, 25,   400,
			
			1, 1, 0,  109, 26,   0,
			1, 1, 0,  109, 25,   250,
			
			108, 17, 0,  109, 10,    0,
			108, 17, 0,  110, 9,   0,
			108, 13,0,  109, 9,  0,
			108, 13,0,  110, 9,  0,
			
			107, 17, 0, 109, 9, 0,
			107, 17,0,  110, 10, 0,
			107, 13, 0, 109, 10, 0,
			107, 13,0,  110, 10,  0,
			
			106, 17, 0, 109, 10, 0,
			106, 17,0,  110, 10, 0,
			106, 13, 0, 109, 10, 0,
			106, 13,0,  110, 9, 0,
			
			105, 17, 0, 109, 9, 0,
			105, 17,0,  110, 9, 0,
			105, 13, 0, 109, 9, 0,
			105, 13,0,  110, 10, 0
		};
		// 120 entries give 20 rules. The count comes from integer division, so the array must stay
		// whole six-int rows: 121 entries would still give 20.
		RouteManager.mRouteManager.loadRuleTableL( routeTable.Length / 6, routeTable );
		
		// rad is a fixed amount that does not follow the screen size. Button 10 sits at
		// (-rad,-rad) from the centre, 11 at (-,+), 12 at (+,-) and 13 at (+,+).
		float rad =  350;
		
		FinalButton fb0 = new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f-rad, Game.mScreenY*0.5f-rad )); 
		FinalButton fb1 = new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f-rad, Game.mScreenY*0.5f+rad ) ); 
		FinalButton fb2 = new FinalButton( 12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f+rad, Game.mScreenY*0.5f-rad )); 
		FinalButton fb3 = new FinalButton( 13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX* 0.5f+rad, Game.mScreenY*0.5f+rad ));

	
		
		// Cleaver 110 and saw 109 share the centre point and both set mAuto. They start half a
		// turn apart, at 0 and PI, and have different mJustRot values, 0.03 and 0.045.
		BladeDesc desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = .7f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.5f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.5f );
			desc.mRot0 = 0f;
			desc.mRot1 = 0f;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.8f;
			desc.mAuto = true;
			desc.mJustRot = .03f;
			desc.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade (110, BladeType.Cleaver, desc);
		}
		
		desc = new BladeDesc();
		if (desc != null){
			desc.mScale = .7f;
			desc.mPos0 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.5f );
			desc.mPos1 = new VectF( Game.mScreenX* 0.5f, Game.mScreenY * 0.5f );
			desc.mRot0 = Mathf.PI;
			desc.mRot1 = Mathf.PI;
			desc.mLockTime = 0f;
			desc.mMoveBackTime = 0.8f;
			desc.mAuto = true;
			desc.mJustRot = .045f;
			desc.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade (109, BladeType.Saw, desc);
		}

		
		// Blades 105 to 108 sit just outside the screen at -0.1 or 1.1 widths. The left blades
		// start at -PI/2 and the right ones at +PI/2, each swinging to a different mRot1, and
		// mFlip is set only on 108 and 106.
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 0.25f );
			desc.mPos1 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 0.25f );
			desc.mRot0 = -Mathf.PI*0.5f;
			desc.mRot1 = -Mathf.PI*0.35f;
			desc.mLockTime = 2.5f;
			desc.mMoveBackTime = 0.8f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade (108, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.35f );
			desc.mPos1 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.35f );
			desc.mRot0 = Mathf.PI*0.5f;
			desc.mRot1 = Mathf.PI*0.25f;
			desc.mLockTime = 2.5f;
			desc.mMoveBackTime = 0.8f;
			desc.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade (107, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.65f );
			desc.mPos1 = new VectF( Game.mScreenX* 1.1f, Game.mScreenY * 0.65f );
			desc.mRot0 = Mathf.PI*0.5f;
			desc.mRot1 = Mathf.PI*0.75f;
			desc.mLockTime = 2.5f;
			desc.mMoveBackTime = 0.8f;
			desc.mFlip = true;
			desc.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade (106, BladeType.Base, desc);
		}
		
		desc = new BladeDesc();
		if( desc != null ){
			desc.mScale = 0.7f;
			desc.mPos0 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 0.75f );
			desc.mPos1 = new VectF( Game.mScreenX* -0.1f, Game.mScreenY * 0.75f );
			desc.mRot0 = -Mathf.PI*0.5f;
			desc.mRot1 = -Mathf.PI*0.65f;
			desc.mLockTime = 2.5f;
			desc.mMoveBackTime = 0.8f;
			desc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade (105, BladeType.Base, desc);
		}
		
		StreamCreator.CloseCreatorStream();
	}
	
}
