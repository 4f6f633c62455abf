/*
 * Builds the "Time's Up" stage. Inside the creator stream, createStage loads two rule rows,
 * constructs seven buttons (10 to 16), and places six blades: cleaver 109; tactical knives 101 and
 * 102 and base blade 104, all on a shared centre; bone knife 105; and saw 106. The two rules link
 * 105 to 101 and 106 to 102. No counter or timer is created.
 */
using UnityEngine;

public class Creator_InhumanClockwork : StageCreator {
	public Creator_InhumanClockwork()
	{
	}

	public override string getName()
	{
		return "Inhuman Clockwork";
	}
		
	public override string getDispName()
	{
		return "Time's Up";
	}
		
	public override string getHint()
	{
		return "Persistence pays in the end, keep at this one, it's an easier nut to crack than you'd think.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this );

		BladeDesc bladeDesc;
		int[] route = new int[] {
			// Rules table.
			1, 1, 0, 105, 23, 101,
			1, 1, 0, 106, 23, 102
		};
		// 12 entries give 2 rows.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.48f, Game.mScreenY * 0.9f ) );
		// Buttons 11 to 13 form a column at 0.13 screen width and buttons 14 to 16 a column at
		// 0.87, each at heights 0.7, 0.52 and 0.34, a step of 0.18. Button 10 sits alone at (0.48,
		// 0.9).
		new FinalButton( 11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.13f, Game.mScreenY * 0.7f ) );
		new FinalButton( 12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.13f, Game.mScreenY * 0.52f ) );
		new FinalButton( 13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.13f, Game.mScreenY * 0.34f ) );
		new FinalButton( 14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.87f, Game.mScreenY * 0.7f ) );
		new FinalButton( 15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.87f, Game.mScreenY * 0.52f ) );
		new FinalButton( 16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.87f, Game.mScreenY * 0.34f ) );

		// Meat cleaver on the bottom.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.65f, Game.mScreenY * 1.18f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.65f, Game.mScreenY * 1.18f );
			// Start and end match in both position and angle, so the descriptor sets no travel or
			// turn. This is the only blade in this stage with mAuto set.
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			bladeDesc.mAuto = true;
			BladeGame.mBladeGame.createBlade( 109, BladeType.Cleaver, bladeDesc );
		}

		// And knife gate down the centre.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 0.7f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f );
			// Pivots at screen centre without moving, turning from pi down to 0.1 radians.
			bladeDesc.mRot0 = 180.0f * Mathf.PI / 180.0f;
			bladeDesc.mRot1 = 0.1f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			BladeGame.mBladeGame.createBlade( 101, BladeType.TacticalKnife, bladeDesc );
		}

		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 0.7f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f );
			bladeDesc.mRot0 = 0 * Mathf.PI / 180.0f;
			// Starts at 0 and ends near -pi. Both centre knives therefore turn by a little over
			// three radians in the same direction, starting half a turn apart.
			bladeDesc.mRot1 = -3.1315928f;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			BladeGame.mBladeGame.createBlade( 102, BladeType.TacticalKnife, bladeDesc );
		}

		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 0.52f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f );
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f );
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			// The only blade in this stage that sets mJustRot; its position and angles are
			// otherwise fixed.
			bladeDesc.mJustRot = -0.06f;
			BladeGame.mBladeGame.createBlade( 104, BladeType.Base, bladeDesc );
		}

		// Add start blades.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.13f, Game.mScreenY * 0.08f );
			// Travels along y from 0.08 to -0.7 screen heights, at x 0.13, the same x as the left
			// button column.
			bladeDesc.mPos1.set( Game.mScreenX * 0.13f, -Game.mScreenY * 0.7f );
			bladeDesc.mRot0 = bladeDesc.mRot1 = 180.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer5;
			bladeDesc.mLockTime = 0.01f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 105, BladeType.BoneKnife, bladeDesc );
		}

		// Saw right.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.92f, Game.mScreenY * 0.88f );
			// Travels from 0.88 to 1.9 screen heights at x 0.92; 105 and 106 share the 0.01 lock
			// time and the 2.0 move-back time.
			bladeDesc.mPos1.set( Game.mScreenX * 0.92f, Game.mScreenY * 1.9f );
			bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;

			bladeDesc.mLayer = RenderLayer.Layer6;
			bladeDesc.mLockTime = 0.01f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 106, BladeType.Saw, bladeDesc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
