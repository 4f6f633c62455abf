/*
 * Builds the "Closing In" stage. Inside the creator stream, createStage loads six rule rows,
 * constructs buttons 10 and 11 at half the screen width, and places tactical knives 108 and 109 on
 * a shared pivot plus base blade 103. The rules reference only these three blade ids.
 */
using UnityEngine;

public class Creator_TrickyScissors : StageCreator {
	public Creator_TrickyScissors()
	{
	}

	public override string getName()
	{
		return "Tricky Scissors";
	}
		
	public override string getDispName()
	{
		return "Closing In";
	}
		
	public override string getHint()
	{
		return "You're going to have to get really close to the edge on this one.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this );

		BladeDesc bladeDesc;
		int[] route = new int[] {
			// Rules table.
			1, 1, 0, 108, 25, 0,
			1, 1, 0, 109, 25, 0,
			1, 1, 0, 108, 23, 109,
			1, 1, 0, 109, 23, 103,
			103, 17, 0, 109, 23, 0,
			103, 17, 0, 109, 19, 0,
		};
		// 36 entries give 6 rows; the trailing comma after the last row adds no entry.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.8f ) );
		new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f ) );

		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.15f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.05f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.05f );
			// Stays at its pivot (0.5, 1.05) and turns from -0.8 to 0.09 radians.
			bladeDesc.mRot0 = -0.8f;
			bladeDesc.mRot1 = 0.09f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 0.01f;
			bladeDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade( 108, BladeType.TacticalKnife, bladeDesc );
		}

		// Add the upper left blade.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.15f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.05f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 1.05f );
			// Mirrors 108: same pivot, negated angles and mFlip set. The two knives swing in
			// opposite directions and end 0.18 radians apart, each having crossed past the other's
			// start side.
			bladeDesc.mRot0 = 0.8f;
			bladeDesc.mRot1 = -0.09f;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 0.01f;
			bladeDesc.mMoveBackTime = 0.6f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 109, BladeType.TacticalKnife, bladeDesc );
		}

		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 0.9f;
			bladeDesc.mPos0.set( -Game.mScreenX * 0.05f, Game.mScreenY * 0.5f );
			// Travels along x from -0.05 to -0.8 screen widths at half height, with a 2.0 lock
			// time against 0.01 for the two knives.
			bladeDesc.mPos1.set( -Game.mScreenX * 0.8f, Game.mScreenY * 0.5f );
			bladeDesc.mRot0 = bladeDesc.mRot1 = -90.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 0.7f;
			BladeGame.mBladeGame.createBlade( 103, BladeType.Base, bladeDesc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
