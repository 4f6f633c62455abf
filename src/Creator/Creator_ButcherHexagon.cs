/*
 * Builds the "Butterfly Cut" stage. The getters return fixed text and a difficulty. createStage
 * loads a rule table, then constructs counter 20, timer 50, button 10 and a ring of six cleavers
 * numbered 102 to 107, all between opening and closing the creator stream. The ids in the rule
 * rows match these object ids, so renumbering either side means renumbering both.
 */
using UnityEngine;

public class Creator_ButcherHexagon : StageCreator {
	public Creator_ButcherHexagon()
	{
	}

	public override string getName()
	{
		return "Butcher Hexagon";
	}
		
	public override string getDispName()
	{
		return "Butterfly Cut";
	}
		
	public override string getHint()
	{
		return "You've got to keep better track of your fingers, Dex.";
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
			// FAIL, the player hit the boundaries.
			102, 21, 0, 20, 5, 0,
			102, 34, 0, 20, 6, 0,
			103, 21, 0, 20, 5, 0,
			103, 34, 0, 20, 6, 0,
			104, 21, 0, 20, 5, 0,
			104, 34, 0, 20, 6, 0,
			105, 21, 0, 20, 5, 0,
			105, 34, 0, 20, 6, 0,
			106, 21, 0, 20, 5, 0,
			106, 34, 0, 20, 6, 0,
			107, 21, 0, 20, 5, 0,
			107, 34, 0, 20, 6, 0,
			// Win!
			20, 14, -1, 20, 3, 0, // Taken care of with an overquota.
			// Available blades, fail if they go above the top line.
			20, 14, 2, 102, 37, 0,
			20, 14, 2, 103, 37, 0,
			20, 14, 2, 104, 37, 0,
			20, 14, 2, 105, 37, 0,
			20, 14, 2, 106, 37, 0,
			20, 14, 2, 107, 37, 0,
			// Kill the timer if we get to the end.
			20, 14, 2, 50, 3, 1,
			20, 14, 2, 20, 3, 0,
			50, 4, 0, 102, 37, 1,
			50, 4, 0, 103, 37, 1,
			50, 4, 0, 104, 37, 1,
			50, 4, 0, 105, 37, 1,
			50, 4, 0, 106, 37, 1,
			50, 4, 0, 107, 37, 1
		};
		// Each rule is six ints, so 162 entries give 27 rows; integer division would drop any
		// trailing entries short of a full row.
		RouteManager.mRouteManager.loadRuleTableL( route.Length / 6, route );

		// Create the counter.
		new StageCounter( 20, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		// Create a timer to get through.
		new StageTimer( 50, ExecuteLayer.Layer0, RenderLayer.Layer0 );

		// Create the input buttons.
		new FinalButton( 10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f ) );

		// Ring of cleavers around the centre.
		float radialDist = 1100.0f;
		float dist = 450.0f;
		int numKnives = 6;
		float knifeAngleIter = 0.0f;
		for( int a = 0; a < numKnives; a++ ) {
			bladeDesc = new BladeDesc();
			if ( bladeDesc != null ) {
				bladeDesc.mScale = 0.8f;
				bladeDesc.mRot1 = bladeDesc.mRot0 = knifeAngleIter;
				
				// Angles are in radians, with sin driving x and cos driving y. For a=0 (angle 0)
				// the knife starts 1100 units along positive y from the centre, and each later
				// knife sits 60 degrees further round.
				VectF offPos = new VectF( Game.mScreenX * 0.5f + (radialDist * Mathf.Sin( knifeAngleIter )),
				                         Game.mScreenY * 0.5f + (radialDist * Mathf.Cos( knifeAngleIter )) );
				// Shifts the knife 250 units sideways, perpendicular to its radius; at angle 0
				// that is 250 toward negative x, giving a start of centre plus (-250, 1100).
				offPos.mX += -250.0f * Mathf.Cos( knifeAngleIter );
				offPos.mY += 250.0f * Mathf.Sin( knifeAngleIter );
				bladeDesc.mPos0.set( offPos );
				bladeDesc.mPos1.set( bladeDesc.mPos0.mX + (-dist * Mathf.Cos( knifeAngleIter )), bladeDesc.mPos0.mY + (dist * Mathf.Sin( knifeAngleIter )) );
				bladeDesc.mLayer = RenderLayer.Layer2 + a;
				// Lock times fall by 1.75 per knife, from 12.0 for 102 down to 3.25 for 107.
				bladeDesc.mLockTime = 12.0f - (a * 1.75f);
				bladeDesc.mMoveBackTime = 2.0f;
				BladeGame.mBladeGame.createBlade( 102 + a, BladeType.Cleaver, bladeDesc );
			}

			knifeAngleIter += (Mathf.PI * 2.0f) / numKnives;
		}

		StreamCreator.CloseCreatorStream();
	}
}
