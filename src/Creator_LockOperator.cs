/*
 * Builds a hard stage with eight bone knives spaced evenly on a ring around a centre button, plus
 * a ninth knife below the bottom-left of the screen. Each ring knife moves outward along its own
 * ray. Counters 20, 21 and 25 are tied to the knives through the 36-row rule table, which sends
 * codes to all eight ring knives from counter 20 with value 15 and from counter 21 with value 4.
 * UnityEngine supplies Mathf.Cos and Mathf.Sin.
 */
using UnityEngine;

public class Creator_LockOperator :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "Lock Operator" ;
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

		// 36 matches the number of six-value rows; a row written over two lines still counts once,
		// for example 109,22,0 with 20,5,0.
		RouteManager.mRouteManager.loadRuleTableL(
			36,
			new int[]{

				1,1,0, 109,3,770 ,	// [00000]

				109,22, 0,	// ordinary / missImperatal
				20 ,5 ,0 ,		// [00001]
				
				109,13, 0,	// ordinary / missImperatal
				109,3,770 ,	// [00002]
				
				109,13, 0,	// ordinary / missImperatal
				20 ,3 ,0 ,		// [00003]
				
				109,13, 0,	// ordinary / missImperatal
				21 ,5 ,0 ,		// [00004]

				109,17, 0,	// ordinary / missImperatal
				101 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				102 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				103 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				104 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				105 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				106 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				107 	,18, 0,	// ordinary / missImperatal

				109,17, 0,	// ordinary / missImperatal
				108 	,18, 0,	// ordinary / missImperatal
				
				109,17, 0,	// ordinary / missImperatal
				21 ,5 ,0 ,		// [21]


				// switch jump
				20,14,1, 101,52,15,
				20,14,1, 102,52,15,
				20,14,1, 103,52,15,
				20,14,1, 104,52,15,
				20,14,1, 105,52,15,
				20,14,1, 106,52,15,
				20,14,1, 107,52,15,
				20,14,1, 108,52,15,
				20,14,1, 109,38,12352,

				20,14,1, 25,3,10,
				21,14,1, 101,52,4 , 
				21,14,1, 102,52,4 , 
				21,14,1, 103,52,4 , 
				21,14,1, 104,52,4 , 
				21,14,1, 105,52,4 , 
				21,14,1, 106,52,4 , 
				21,14,1, 107,52,4 , 
				21,14,1, 108,52,4 , 
				21,14,1, 25,5,0 ,
				21,14,1, 21,3,0 ,
				25,14,1, 25,3,0 ,
				
				25,14,11, 109,38,12353,

			}
		) ;

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton( 10 												//
						,ExecuteLayer.Layer0
						,RenderLayer.Layer0
						, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.50f )
					   ) ;

		//-------------------

		float Radius = 1200.0f;
		// The knives move from radius 1200 to 1750 from the screen centre, 550 further out along
		// the same ray.
		float Radius2 = Radius + 550;
		
		// Eight steps of 0.7853982 add up to about 6.2832, one full turn; starting at half a step
		// puts the first knife at 0.393 rather than on the x axis.
		float space = 0.7853982f;
		float start_rot = space / 2;

		for (int i = 0; i < 8; i++ )
		{

			//-------------------

			{



					BladeDesc desc = new BladeDesc() ;

					
					
					if( desc != null )
					{

						desc.mScale = 0.8f ;
					
						// At i = 0, the cos and sin of 0.393 are about 0.924 and 0.383, so Pos0 is
						// about (cx + 1109, cy + 459) and Pos1 is about (cx + 1617, cy + 670).
						desc.mPos0.set( Game.mScreenX * 0.5f + Radius * Mathf.Cos(start_rot), Game.mScreenY * 0.5f + Radius * Mathf.Sin(start_rot)) ;
						desc.mPos1.set( Game.mScreenX * 0.5f + Radius2 * Mathf.Cos(start_rot), Game.mScreenY * 0.5f + Radius2 * Mathf.Sin(start_rot)) ;
						desc.mRot0 = desc.mRot1 = PIh  - start_rot;
						desc.mLayer = RenderLayer.Layer1 + i ;
						desc.mLockTime		= 4.0f ;
						desc.mMoveBackTime	= 0.6f ;
						// Odd i flips knives 102, 104, 106 and 108, so flipped and unflipped
						// knives alternate around the ring.
						if ( (i & 1) != 0 )
							desc.mFlip = true ;
					
						BladeGame.mBladeGame.createBlade( 101 + i , BladeType.BoneKnife , desc ) ;
					}
				


			}
			start_rot += space;
			//-------------------
		}

		{

		
			BladeDesc desc = new BladeDesc() ;

			if( desc != null )
			{

				desc.mScale = 0.8f ;
				// Knife 109 sits below the bottom edge at 10% of the width and moves from 1.1 to
				// 1.4 screen heights; it is the knife that row 0 of the table starts.
				desc.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.1f) ;
				desc.mPos1.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.4f) ;
				desc.mRot0 = desc.mRot1 = 0  ;
				desc.mLayer = RenderLayer.Layer9 ;
				desc.mLockTime		= 2.0f ;
				desc.mMoveBackTime	= 4.0f ;
			
				BladeGame.mBladeGame.createBlade( 109 , BladeType.BoneKnife , desc ) ;
			}


		}//-------------------


		StreamCreator.CloseCreatorStream() ;
	}
}
