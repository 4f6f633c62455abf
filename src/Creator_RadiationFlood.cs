/*
 * Builds a hard stage with three knives stacked at the screen centre, a third of a turn apart, and
 * seven knives on a ring of radius 1110 around them. The three-row rule table gives only the
 * centre knives, 108-110, a row each, with value -320. The ring knives, 101-107, are not named in
 * the table.
 */
using UnityEngine;

public class Creator_RadiationFlood :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "Radiation Flood" ;
	}
	public override string getHint()
	{
		return "Be Fast." ;
	}
	public override int getDifficulty()
	{
		return	LevelDifficulty.Hard ;
	}
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this ) ;



			RouteManager.mRouteManager.loadRuleTableL(
				3,
				new int[]{
						

					// Blade appearance.
						1,1,0, 108,26,-320 ,	// [00000]
						1,1,0, 109,26,-320 ,	// [00001]
						1,1,0, 110,26,-320 ,	// [00002]
						 
				}
			) ;



		new FinalButton( 10 
							,ExecuteLayer.Layer0
							,RenderLayer.Layer0
							, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.50f)	
						) ;

		//-------------------
		int i = 0;
		for( i=0 ; i < 3 ; i++ )
		{

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 0.6f ;
					desc.mPos0.set(Game.mScreenX * 0.5f 
							        , Game.mScreenY  * 0.5f)	;
					desc.mPos1.set(Game.mScreenX * 0.5f 
							        , Game.mScreenY * 0.5f)	;
					// i * 2 * PI / 3 gives 0, about 2.09 and about 4.19 for the three centre
					// knives; each one also gets mJustRot -0.023.
					desc.mRot0 = desc.mRot1 = i * 2 * PI/3 ;
						desc.mLayer = RenderLayer.Layer8 + i ;
					desc.mFlip = true ;
					desc.mJustRot = -0.023f ;
				
					BladeGame.mBladeGame.createBlade( 108 + i , BladeType.TacticalKnife , desc ) ;
				}
			}//-------------------

		}

		int blade_count = 7;

		float start_rot = 0;
		float radius = 1110.0f;
		float blade_length = 400.0f ;
		
		// The loop counter i is declared before the first loop and reset to 0 here.
		for( i = 0; i < blade_count;i++)
		{
			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f * 0.6f;
					desc.mPos0.set( (Game.mScreenX * 0.5f + (radius)  * Mathf.Cos(start_rot)), Game.mScreenY *  0.5f + (radius) * Mathf.Sin(start_rot));
					// Pos1 is 400 units from Pos0 along (sin, -cos) of the angle, at right angles
					// to the radius; at start_rot 0, a knife goes from (cx + 1110, cy) to (cx +
					// 1110, cy - 400).
					desc.mPos1.set(  desc.mPos0.mX + (blade_length) * Mathf.Sin(start_rot),  desc.mPos0.mY - (blade_length) * Mathf.Cos(start_rot)) ;
					desc.mRot0 = desc.mRot1 = PIh - start_rot + 0.1f  ;
					desc.mLayer = RenderLayer.Layer1 + i ;
					desc.mLockTime		= 11.0f ;
					desc.mMoveBackTime	= 1.6f;

					
					
					BladeGame.mBladeGame.createBlade( 101 + i , BladeType.TacticalKnife , desc ) ;
				}
				
			}//-------------------
	
			// Seven steps of 2*PI/7, about 0.898 each, make one turn; the ring layers,
			// Layer1-Layer7, stay below the centre knives' Layer8-Layer10.
			start_rot += 2*PI/blade_count;
			
		}
		




		StreamCreator.CloseCreatorStream() ;
	}
}
