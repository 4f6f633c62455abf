/*
 * Builds the "Keen Edge" stage. Inside the creator stream, createStage loads 32 rule rows and
 * constructs seven timers (49 to 55), counter 20 and button 10. It then adds a top drill, 101, and
 * five rows of paired drills, 102 to 111. Rule rows tie timers 50 to 54 to the left drills 102,
 * 104, 106, 108 and 110, and pair each right drill with the left drill of its row.
 */
using UnityEngine;

public class Creator_DrillWave : StageCreator {
	public Creator_DrillWave()
	{
	}

	public override string getName()
	{
		return "Drill Wave";
	}
		
	public override string getDispName()
	{
		return "Keen Edge";
	}
		
	public override string getHint()
	{
		return "Those drill bits are giving you the hint you need.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this );

		BladeDesc bladeDesc;
		// Rows keyed on 1 give timers 50 to 54 values rising by 25, from 25 up to 125, and pair
		// drills 103 with 102 through 111 with 110.
		int[] route = new int[] {
			// Rules table.
			1, 1, 0, 49, 3, 1,
			1, 1, 0, 103, 32, 82286,
			1, 1, 0, 102, 32, 82030,
			1, 1, 0, 105, 32, 82284,
			1, 1, 0, 104, 32, 82028,
			1, 1, 0, 50, 25, 25,
			1, 1, 0, 51, 25, 50,
			1, 1, 0, 52, 25, 75,
			1, 1, 0, 53, 25, 100,
			1, 1, 0, 54, 25, 125,
			1, 1, 0, 103, 23, 102,
			1, 1, 0, 105, 23, 104,
			1, 1, 0, 107, 23, 106,
			1, 1, 0, 109, 23, 108,
			1, 1, 0, 111, 23, 110,
			50, 4, 0, 102, 19, 0,
			51, 4, 0, 104, 19, 0,
			52, 4, 0, 106, 19, 0,
			53, 4, 0, 108, 19, 0,
			54, 4, 0, 110, 19, 0,
			102, 13, 0, 102, 19, 0,
			104, 13, 0, 104, 19, 0,
			106, 13, 0, 106, 19, 0,
			108, 13, 0, 108, 19, 0,
			110, 13, 0, 110, 19, 0,
			101, 21, 0, 55, 3, 10,
			55, 4, 0, 20, 5, 0,
			20, 14, 1, 101, 27, 1,
			20, 14, 1, 55, 3, 3,
			20, 14, 2, 101, 27, 0,
			20, 14, 2, 20, 3, 0,
			49, 4, 0, 101, 27, 0
		};
		// 192 entries give 32 rows.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		new StageTimer( 50, ExecuteLayer.Layer0, RenderLayer.Layer0 );
		new StageTimer( 51, ExecuteLayer.Layer0, RenderLayer.Layer0 );
		new StageTimer( 52, ExecuteLayer.Layer0, RenderLayer.Layer0 );
		new StageTimer( 53, ExecuteLayer.Layer0, RenderLayer.Layer0 );
		new StageTimer( 54, ExecuteLayer.Layer0, RenderLayer.Layer0 );
		new StageTimer( 55, ExecuteLayer.Layer0, RenderLayer.Layer0 );


		new StageTimer( 49, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		// Create the counter.
		new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.35f ) );

		// Add end level drill that starts the world.
		bladeDesc = new BladeDesc();
		if ( bladeDesc != null ) {
			bladeDesc.mScale = 1.0f;
			bladeDesc.mPos0.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.1f );
			// Travels along y from -0.1 to -0.9 screen heights at mid-width, rotated pi radians.
			bladeDesc.mPos1.set( Game.mScreenX * 0.5f, -Game.mScreenY * 0.9f );
			bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mLockTime = 2.0f;
			bladeDesc.mMoveBackTime = 2.0f;
			BladeGame.mBladeGame.createBlade( 101, BladeType.Drill, bladeDesc );
		}

		for( int a = 0; a < 5; a++ ) {
			bladeDesc = new BladeDesc();
			if ( bladeDesc != null ) {
				bladeDesc.mScale = 0.9f;
				// Row height is 0.12 plus 0.19 per pass: 0.12, 0.31, 0.50, 0.69, 0.88.
				bladeDesc.mPos0.set( -Game.mScreenX * 0.5f, Game.mScreenY * (0.12f + 0.19f * a) );
				// Left drills travel from -0.5 to -1.0 screen widths and right drills from 2.0 to
				// 1.5, half a screen width each.
				bladeDesc.mPos1.set( -Game.mScreenX * 1.0f, Game.mScreenY * (0.12f + 0.19f * a) );
				bladeDesc.mRot0 = bladeDesc.mRot1 = -90.0f * Mathf.PI / 180.0f;
				bladeDesc.mLayer = RenderLayer.Layer2 + (2 * a);
				// All ten side drills share a 0.01 lock time, a 2.2 move-back time and mAuto.
				bladeDesc.mLockTime = 0.01f;
				bladeDesc.mMoveBackTime = 2.2f;
				bladeDesc.mAuto = true;
				BladeGame.mBladeGame.createBlade( 102 + (2 * a), BladeType.Drill, bladeDesc );
			}

			bladeDesc = new BladeDesc();
			if ( bladeDesc != null ) {
				bladeDesc.mScale = 0.9f;
				bladeDesc.mPos0.set( Game.mScreenX * 2.0f, Game.mScreenY * (0.12f + 0.19f * a) );
				bladeDesc.mPos1.set( Game.mScreenX * 1.5f, Game.mScreenY * (0.12f + 0.19f * a) );
				bladeDesc.mRot0 = bladeDesc.mRot1 = 90.0f * Mathf.PI / 180.0f;
				// Unlike their ids, both drills of a row share layer 2 plus 2a.
				bladeDesc.mLayer = RenderLayer.Layer2 + (2 * a);
				bladeDesc.mLockTime = 0.01f;
				bladeDesc.mMoveBackTime = 2.2f;
				bladeDesc.mAuto = true;
				// Right drill ids are odd, 103 to 111, each one above its row's left drill.
				BladeGame.mBladeGame.createBlade( 102 + (2 * a) + 1, BladeType.Drill, bladeDesc );
			}
		}

		StreamCreator.CloseCreatorStream();
	}
}
