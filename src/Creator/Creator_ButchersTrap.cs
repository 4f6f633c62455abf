/*
 * Builds the "Spring Loaded" stage with a Nightmare difficulty. Inside the creator stream,
 * createStage loads 16 rule rows, constructs counter 20 and button 10, and places four blades:
 * cleavers 108 and 109 and bone knives 103 and 102. Rule rows refer to blades by those ids. Rows
 * keyed on counter 20 point at 109 for third-column values 1 to 3 and back at 20 for values 4 to
 * 9.
 */
using UnityEngine;

public class Creator_ButchersTrap : StageCreator {
	public Creator_ButchersTrap()
	{
	}

	public override string getName()
	{
		return "Butcher's Trap";
	}
		
	public override string getDispName()
	{
		return "Spring Loaded";
	}
		
	public override string getHint()
	{
		return "You're not going to have very much room to work with.  Find the boundaries first.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this );

		BladeDesc bladeDesc;
		int[] route = new int[] {
			// FAIL, the player hit the boundaries.
			108, 21, 0, 20, 5, 0,
			108, 34, 0, 20, 6, 0,
			103, 21, 0, 20, 5, 0,
			103, 34, 0, 20, 6, 0,
			102, 21, 0, 20, 5, 0,
			102, 34, 0, 20, 6, 0,
			// Win!
			20, 14, -1, 20, 3, 0, // Taken care of with an overquota.
			// Bounce on each knife, but obviously not on the one that gets it.
			20, 14, 1, 109, 19, 0,
			20, 14, 2, 109, 19, 0,
			20, 14, 3, 109, 19, 0,
			20, 14, 4, 20, 3, 0,
			20, 14, 5, 20, 3, 0,
			20, 14, 6, 20, 3, 0,
			20, 14, 7, 20, 3, 0,
			20, 14, 8, 20, 3, 0,
			20, 14, 9, 20, 3, 0
		};
		// 96 entries divided by 6 give 16 rows.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		// Create the counter.
		new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.33f, Game.mScreenY * 0.55f ) );


		// Meat cleaver on top.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.4f;
			bladeDesc.mPos0.set( -Game.mScreenX * 0.75f, Game.mScreenY * 1.1f );
			bladeDesc.mPos1.set( -Game.mScreenX * 0.75f, Game.mScreenY * 1.25f );
			// -90 degrees converted to radians, about -1.571; both cleavers use this same angle.
			bladeDesc.mRot1 = bladeDesc.mRot0 = -90.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 0.7f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 108, BladeType.Cleaver, bladeDesc );
		}

		// Cleaver on bottom.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.4f;
			bladeDesc.mPos0.set( -Game.mScreenX * 0.75f, -Game.mScreenY * 0.2f );
			bladeDesc.mPos1.set( -Game.mScreenX * 0.75f, Game.mScreenY * 0.32f );
			bladeDesc.mRot1 = bladeDesc.mRot0 = -90.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mLockTime = 0.1f;
			bladeDesc.mMoveBackTime = 0.5f;
			// 109 is the only blade in this stage with mAuto set, and the only one here with a
			// lock time as short as 0.1.
			bladeDesc.mAuto = true;
			BladeGame.mBladeGame.createBlade( 109, BladeType.Cleaver, bladeDesc );
		}

		// Bone knife on side.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 0.9f;
			bladeDesc.mPos0.set( Game.mScreenX * 1.2f, Game.mScreenY * 0.55f );
			bladeDesc.mPos1.set( Game.mScreenX * 1.7f, Game.mScreenY * 0.55f );
			// A positive quarter turn, about 1.571 radians, the opposite sign to both cleavers.
			bladeDesc.mRot0 = bladeDesc.mRot1 = 90.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 0.6f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 103, BladeType.BoneKnife, bladeDesc );
		}

		float radialDist = 1300.0f;
		float dist = 1400.0f;
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			
			bladeDesc.mRot0 = bladeDesc.mRot1 = -0.55f;
			// Radial placement, with sin on x and cos on y. sin(-0.55) is about -0.523 and
			// cos(-0.55) about 0.853, so the start lies about 680 units toward negative x and 1108
			// toward positive y from (0.2, 0.6) of the screen.
			bladeDesc.mPos0.set( (Game.mScreenX * 0.2f) + radialDist * Mathf.Sin( bladeDesc.mRot0 ), (Game.mScreenY * 0.6f) + radialDist * Mathf.Cos( bladeDesc.mRot0 ) );
			// The end point continues 1400 units along the same direction, about -732 in x and
			// +1194 in y, so the knife travels in a straight line along its own radius.
			bladeDesc.mPos1.set( bladeDesc.mPos0.mX + dist * Mathf.Sin( bladeDesc.mRot0 ), bladeDesc.mPos0.mY + dist * Mathf.Cos( bladeDesc.mRot0 ) );

			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade( 102, BladeType.BoneKnife, bladeDesc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
