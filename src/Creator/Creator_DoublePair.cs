/*
 * Builds the "Splayed Open" stage. Inside the creator stream, createStage loads six rule rows,
 * constructs button 10, and adds four tactical knives, ids 105 to 108, that share one pivot point.
 * No counter or timer is created here, and the rule rows reference only the knife ids.
 */
using UnityEngine;

public class Creator_DoublePair : StageCreator {
	public Creator_DoublePair()
	{
	}

	public override string getName()
	{
		return "Double Pair";
	}
		
	public override string getDispName()
	{
		return "Splayed Open";
	}
		
	public override string getHint()
	{
		return "Dramatic? Sure, but once you look past the hard edges, the solution is really simple.";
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
			1, 1, 0, 105, 25, 400, // +105 input activates rule 400.
			1, 1, 0, 106, 25, 400, // +106 input activates rule 400.
			1, 1, 0, 107, 25, 400, // +107 input activates rule 400.
			1, 1, 0, 108, 25, 400, // +108 input activates rule 400.
			1, 1, 0, 107, 33, 69481,
			1, 1, 0, 108, 33, 69482
		};
		// 36 entries give 6 rows.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.4f ) );

		// Add upper right blade.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			// The start and end positions are equal, so this knife only rotates, from pi to pi
			// plus 0.25 radians (about 14 degrees).
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mRot0 = Mathf.PI;
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.25f;
			// Layers 8 down to 5 go to ids 108 down to 105, one layer per knife.
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 4.0f;
			bladeDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade( 108, BladeType.TacticalKnife, bladeDesc );
		}

		// Add upper left blade.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mRot0 = Mathf.PI;
			// Mirrors 108: same pivot and start angle, but it swings 0.25 radians the other way
			// and has mFlip set.
			bladeDesc.mRot1 = bladeDesc.mRot0 - 0.25f;
			bladeDesc.mLayer = RenderLayer.Layer7;
			bladeDesc.mLockTime = 4.0f;
			bladeDesc.mMoveBackTime = 0.6f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 107, BladeType.TacticalKnife, bladeDesc );
		}

		// Add lower right blade.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mRot0 = Mathf.PI;
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.25f;
			bladeDesc.mLayer = RenderLayer.Layer6;
			// This lower pair locks for 1.0, against 4.0 for the upper pair, while keeping the
			// same pivot and swing angles.
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade( 106, BladeType.TacticalKnife, bladeDesc );
		}

		// Add lower left blade.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			bladeDesc.mRot0 = Mathf.PI;
			// Mirrors 106, as 107 mirrors 108. Each flipped knife takes the minus swing and each
			// unflipped knife the plus swing.
			bladeDesc.mRot1 = bladeDesc.mRot0 - 0.25f;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 1.0f;
			bladeDesc.mMoveBackTime = 0.6f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 105, BladeType.TacticalKnife, bladeDesc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
