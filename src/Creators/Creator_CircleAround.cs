/*
 * Builds a Normal stage with five timers (ids 50 to 54), two final buttons (ids 10 and 11) and
 * seven blades. A 15-row rule table names each timer id. Five automatic silent BoneKnives sit on a
 * ring well outside the screen, each with its second point pulled toward the centre. Two
 * scaled-down Base blades pivot at screen centre, each with its own rotation range.
 */
using UnityEngine;
using Route_State;


// Circle Around
public class Creator_CircleAround : StageCreator {

	public Creator_CircleAround(){}

	public override string getName() {
		return "Circle Around";
	}
	
	public override string getDispName() {
		return "Circle the Wagons";
	}
	
	public override string getHint() {
		return "They're so busy vying for position, those moving blades forgot how fast you really are.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Normal;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;
		
		// The five timer rows differ only in their first and last values; the last value steps by
		// 30, from 10 up to 130.
		int[] dataL	= new int[] {
			1,1,0,50,25,10,
			1,1,0,51,25,40,
			1,1,0,52,25,70,
			1,1,0,53,25,100,
			1,1,0,54,25,130,
			50,4,0,105,19,0, 
			51,4,0,106,19,0, 
			52,4,0,107,19,0, 
			53,4,0,108,19,0, 
			54,4,0,109,19,0, 
			105,13,0,105,19,0, 
			106,13,0,106,19,0, 
			107,13,0,107,19,0, 
			108,13,0,108,19,0, 
			109,13,0,109,19,0, 
		};
		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);
		
		new StageTimer (50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (54, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// The two buttons nearly mirror each other through screen centre. Their x values, 0.66 and
		// 0.34, sum to 1, and their y values, 0.42 and 0.582, sum to 1.002.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.66f, Game.mScreenY*0.42f));
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.34f, Game.mScreenY*0.582f));

		int bladeCount				= 5;
		float radiusFinal			= Game.mScreenX*1.63f;
		// Negative, so pos1 lies 0.4 of screen width closer to the centre than pos0 rather than
		// further out.
		float lenBlade				= -Game.mScreenX*0.4f;
		float radPerBlade			= 2.0f*Mathf.PI/bladeCount;
		
		for (int bladeI=0; bladeI<bladeCount; bladeI++ ) {
			
			bladeDesc = new BladeDesc ();
			
			if (bladeDesc != null) {
				
				bladeDesc.mScale	= 1.0f;

				bladeDesc.mRot1		= bladeDesc.mRot0 = bladeI*radPerBlade;
				// For index 0 (angle 0, sin 0, cos 1), pos0 is (0.5X, 0.5Y + 1.63X) and pos1 is
				// (0.5X, 0.5Y + 1.23X). Each later index moves 72 degrees around the ring.
				bladeDesc.mPos0.set	(Game.mScreenX/2 + (radiusFinal)*Mathf.Sin(bladeDesc.mRot0), Game.mScreenY/2 + (radiusFinal)*Mathf.Cos(bladeDesc.mRot0));
				bladeDesc.mPos1.set	(bladeDesc.mPos0.mX + (lenBlade)*Mathf.Sin (bladeDesc.mRot0), bladeDesc.mPos0.mY + (lenBlade)*Mathf.Cos(bladeDesc.mRot0));
				// Applied after both points are set, so only the rotation shifts by -0.05 rad, not
				// the placement.
				bladeDesc.mRot1 	-= 0.05f;
				bladeDesc.mRot0 	-= 0.05f;
			
				// Layer5 through Layer9, with names counting up from Blade05_TopMid4, both by loop
				// index.
				bladeDesc.mLayer		= (RenderLayer)((int)RenderLayer.Layer5 + bladeI);
				bladeDesc.mLockTime	= 0.1f;
				bladeDesc.mMoveBackTime	= 1.2f;
				
				bladeDesc.mAuto		= true;
				bladeDesc.mSilent	= true;
				
				BladeGame.mBladeGame.createBlade (BladeName.Blade05_TopMid4 + bladeI, BladeType.BoneKnife, bladeDesc);
			}
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 0.75f;
			
			bladeDesc.mPos0 		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f);
			bladeDesc.mPos1 		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f);
			bladeDesc.mRot0 		= 0.0f;
			// The rotation runs from 0 to -2.984513 rad, a span of about 171 degrees.
			bladeDesc.mRot1 		= bladeDesc.mRot0 - 2.984513f;
			
			bladeDesc.mLayer 		= RenderLayer.Layer2;
			
			bladeDesc.mLockTime		= 0.1f;
			bladeDesc.mMoveBackTime	= 0.6f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade02_CenterLeft, BladeType.Base, bladeDesc);
		}
		
		bladeDesc = new BladeDesc ();
		
		if (bladeDesc != null) {
			
			bladeDesc.mScale 		= 0.75f;
			
			bladeDesc.mPos0 		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f);
			bladeDesc.mPos1 		= new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.5f);
			// Runs from π down to 0.05, a span of about 3.09 rad, so both centre blades decrease
			// their angle.
			bladeDesc.mRot0 		= Mathf.PI;
			bladeDesc.mRot1 		= 0.05f;
						
			bladeDesc.mLayer 		= RenderLayer.Layer3;
		
			bladeDesc.mLockTime		= 0.1f;
			bladeDesc.mMoveBackTime	= 0.6f;
			
			BladeGame.mBladeGame.createBlade (BladeName.Blade03_CenterRight, BladeType.Base, bladeDesc);
		}		

		StreamCreator.CloseCreatorStream ();
	}
}
