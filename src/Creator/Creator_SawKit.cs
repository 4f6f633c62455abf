/*
 * Builds the "Ragged Edges" stage. Inside the creator stream, createStage loads an empty rule
 * table, constructs buttons 10 and 11, and places four saws, ids 104 to 107. With no rules,
 * nothing in the table links the saws to the buttons or to each other.
 */
using UnityEngine;

public class Creator_SawKit : StageCreator {
	public Creator_SawKit()
	{
	}

	public override string getName()
	{
		return "Saw Kit";
	}
		
	public override string getDispName()
	{
		return "Ragged Edges";
	}
		
	public override string getHint()
	{
		return "Keep an eye on that top knife and keep your fingers out of its path.";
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
		};
		// The empty array gives a row count of 0 / 6 = 0.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.4f, Game.mScreenY * 0.7f ) );
		new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.65f, Game.mScreenY * 0.45f ) );

		// Lower Left
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( -Game.mScreenX * 0.3f, Game.mScreenY * 0.62f );
			// Travels along y from 0.62 to 0.3 screen heights at -0.3 screen widths.
			bladeDesc.mPos1.set( -Game.mScreenX * 0.3f, Game.mScreenY * 0.3f );
			bladeDesc.mRot1 = bladeDesc.mRot0 = -90.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 0.7f;
			bladeDesc.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade( 105, BladeType.Saw, bladeDesc );
		}

		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.31f, Game.mScreenY * 1.1f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.31f, Game.mScreenY * 1.1f );
			bladeDesc.mRot0 = 0.1f;
			// Position is fixed; the saw turns from 0.1 to -0.9 radians, a swing of 1.0.
			bladeDesc.mRot1 = -0.9f;
			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 0.7f;
			bladeDesc.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade( 106, BladeType.Saw, bladeDesc );
		}

		float radialDist = 1300.0f;
		float dist = 1400.0f;

		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mRot0 = bladeDesc.mRot1 = 2.40f;
			// Radial placement, with sin on x and cos on y. sin(2.4) is about 0.675 and cos(2.4)
			// about -0.737, so the start is about 878 units along +x and 959 along -y from (0.5,
			// 0.65) of the screen. The end adds about 946 and -1032 more along the same line.
			bladeDesc.mPos0.set( (Game.mScreenX / 2.0f) + radialDist * Mathf.Sin( bladeDesc.mRot0 ), (Game.mScreenY * 0.65f) + radialDist * Mathf.Cos( bladeDesc.mRot0 ) );
			bladeDesc.mPos1.set( bladeDesc.mPos0.mX + dist * Mathf.Sin( bladeDesc.mRot0 ), bladeDesc.mPos0.mY + dist * Mathf.Cos( bladeDesc.mRot0 ) );
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 0.7f;
			bladeDesc.mMoveBackTime = 0.8f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 104, BladeType.Saw, bladeDesc );
		}
		
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.7f, -Game.mScreenY * 0.05f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.7f, -Game.mScreenY * 0.05f );
			bladeDesc.mRot0 = 2.9f;
			// Position is fixed; the saw turns from 2.9 to 3.8 radians, a swing of 0.9.
			bladeDesc.mRot1 = bladeDesc.mRot0 + 0.9f;
			bladeDesc.mLayer = RenderLayer.Layer7;
			// All four saws share a lock time of 0.7 and a move-back time of 0.8.
			bladeDesc.mLockTime = 0.7f;
			bladeDesc.mMoveBackTime = 0.8f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 107, BladeType.Saw, bladeDesc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
