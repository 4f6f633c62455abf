/*
 * Builds the "Shimmy" stage. Inside the creator stream, createStage loads nine rule rows and
 * constructs timer 50, counter 20 and button 10. It then places eight stationary drills in four
 * rows (ids 102 to 109) and one large moving drill, id 101. The rule rows link these same ids.
 */
using UnityEngine;

public class Creator_DrillSlalom : StageCreator {
	public Creator_DrillSlalom()
	{
	}

	public override string getName()
	{
		return "Drill Slalom";
	}
		
	public override string getDispName()
	{
		return "Shimmy";
	}
		
	public override string getHint()
	{
		return "Sometimes, once you figure out where you're going, you have to move quickly, confidently.";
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
			1, 1, 0, 10, 3, 0,
			1, 1, 0, 50, 3, 1,
			50, 4, 0, 20, 5, 0,
			20, 14, 1, 101, 27, 0,
			20, 14, 1, 50, 3, 5,
			20, 14, 2, 101, 27, 1,
			20, 14, 2, 50, 3, 1,
			20, 14, 2, 20, 3, 0,
			101, 17, 0, 10, 3, 1
		};
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		new StageTimer( 50, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		// Create the counter.
		new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f ) );

		// Add 8 inhibiter blades that go above and below.
		float y = 0.14f;
		// Each pass makes a left and a right drill on one row; y goes 0.14, 0.38, 0.62, 0.86 of
		// the screen height.
		for( int a = 0; a < 4; a++ ) {
			float x;
			if ( a == 0 ) {
				x = 0.3f;
			} else if ( a == 1 ) {
				x = 0.6f;
			} else if ( a == 2 ) {
				x = 0.2f;
			} else {
				x = 0.8f;
			}
			// Offsets 0.3, 0.6, 0.2, 0.8 become 0.7, 1.0, 0.6, 1.2 and are then negated into
			// screen widths left of the origin, so the rows are staggered.
			x += 0.4f;

			x = -Game.mScreenX * x;

			bladeDesc = new BladeDesc();
			if ( bladeDesc != null ) {
				bladeDesc.mScale = 1.0f;
				bladeDesc.mPos0.set( x, Game.mScreenY * y );
				// Start equals end, so these drills never travel. No lock or move-back time is
				// set, which leaves the BladeDesc defaults.
				bladeDesc.mPos1.set( x, Game.mScreenY * y );
				bladeDesc.mRot0 = bladeDesc.mRot1 = -90.0f * Mathf.PI / 180.0f;
				bladeDesc.mLayer = RenderLayer.Layer2 + (a * 2);
				bladeDesc.mAuto = true;
				BladeGame.mBladeGame.createBlade( 102 + (a * 2), BladeType.Drill, bladeDesc );
			}

			bladeDesc = new BladeDesc();
			if ( bladeDesc != null ) {
				bladeDesc.mScale = 1.0f;
				// Placed 2.7 screen widths to the right of its partner; for a=0, -0.7 becomes 2.0
				// screen widths.
				bladeDesc.mPos0.set( x + 2.7f * Game.mScreenX, Game.mScreenY * y );
				bladeDesc.mPos1.set( x + 2.7f * Game.mScreenX, Game.mScreenY * y );
				bladeDesc.mRot0 = bladeDesc.mRot1 = +90.0f * Mathf.PI / 180.0f;
				// The left drill takes the even offset and the right drill the odd one, so ids 102
				// to 109 and layers 2 to 9 each appear exactly once.
				bladeDesc.mLayer = RenderLayer.Layer2 + (a * 2) + 1;
				bladeDesc.mAuto = true;
				BladeGame.mBladeGame.createBlade( 102 + (a * 2) + 1, BladeType.Drill, bladeDesc );
			}

			y += 0.24f;
		}

		// Add end level drill that starts the world.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.8f;
			bladeDesc.mPos0.set( -Game.mScreenX * 1.4f, Game.mScreenY * 0.05f );
			bladeDesc.mPos1.set( -Game.mScreenX * 1.4f, Game.mScreenY * 0.95f );
			bladeDesc.mRot0 = bladeDesc.mRot1 = -90.0f * Mathf.PI / 180.0f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mLockTime = 0.3f;
			bladeDesc.mMoveBackTime = 0.9f;
			BladeGame.mBladeGame.createBlade( 101, BladeType.Drill, bladeDesc );
		}

		StreamCreator.CloseCreatorStream();
	}
}
