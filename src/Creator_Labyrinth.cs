/// <summary>
/// Builds a hard stage of seven drills and one button near the bottom centre. One large drill moves
/// vertically far left of the screen; three drills on the left and three on the right move
/// horizontally. Each side drill, 103-108, gets a timer whose id is 50 lower, 53-58. The 26-row
/// rule table ties each timer to its blade and back to itself, and rows 1-6 give each timer a
/// different starting value. Row 0 starts drill 102, and row 25 pairs drill 102 with drill 108.
/// </summary>
public class Creator_Labyrinth :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "Labyrinth" ;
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

		// 26 matches rows [00000]-[00025]; the last row is split over two lines but is still six
		// values, 102,17,0 and 108,38,65617.
		RouteManager.mRouteManager.loadRuleTableL(
			26,
			new int[]{
				
				1,1,0, 102,27,0 ,	// [00000]
				
				1,1,0, 53,3,2 ,	// [00001]
				1,1,0, 54,3,7 ,	// [00002]
				1,1,0, 55,3,4 ,	// [00003]
				1,1,0, 56,3,3 ,	// [00004]
				1,1,0, 57,3,1 ,	// [00005]
				1,1,0, 58,3,5 ,	// [00006]
				
				53,4,0, 103,19,0 ,	// [00007]

				53,4,0, 53,3,4 ,	// [00008]
				53,4,0, 53,16,4 ,	// [00009]

				54,4,0, 104,19,0 ,	// [00010]
				
				54,4,0, 54,3,4 ,	// [00011]
				54,4,0, 54,16,4 ,	// [00012]

				55,4,0, 105,19,0 ,	// [00013]
				
				55,4,0, 55,3,4 ,	// [00014]
				55,4,0, 55,16,4 ,	// [00015]

				56,4,0, 106,19,0 ,	// [00016]
				
				56,4,0, 56,3,4 ,	// [00017]
				56,4,0, 56,16,4 ,	// [00018]

				57,4,0, 107,19,0 ,	// [00019]

				57,4,0, 57,3,4 ,	// [00020]
				57,4,0, 57,16,4 ,	// [00021]

				58,4,0, 108,19,0 ,	// [00022]

				58,4,0, 58,3,4 ,	// [00023]
				58,4,0, 58,16,4 ,	// [00024]
				
				102,17,0 ,
				108,38,65617 ,		// [00025]







			}
		) ;


		// Timers are created in id order 53-58. Rows 7-24 give each timer three rows: one toward
		// the blade 50 ids higher, and two back to the timer itself with value 4.
		new StageTimer(53,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
		new StageTimer(54,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
		new StageTimer(55,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
		new StageTimer(56,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
		new StageTimer(57,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
		new StageTimer(58,ExecuteLayer.Layer0,RenderLayer.Layer0) ;




			// Button 10, at 90% of the height, is the only button in this stage.
			new FinalButton( 10 												//
							,ExecuteLayer.Layer0
							,RenderLayer.Layer0
							, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.9f )
						) ;

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.5f ;
					// Drill 102 has scale 1.5 and sits 0.6 screen widths left of the screen,
					// moving from 5% to 95% of the height; its lock time of 3 and return time of 2
					// are the longest here.
					desc.mPos0.set( -Game.mScreenX * 0.6f , Game.mScreenY * 0.05f) ;
					desc.mPos1.set( -Game.mScreenX * 0.6f , Game.mScreenY * 0.95f) ;
					desc.mRot0 = desc.mRot1 = -PIh - 0  ;
						desc.mLayer = RenderLayer.Layer2 ;
					desc.mLockTime		= 3.0f ;
					desc.mMoveBackTime	= 2.0f ;
				
					BladeGame.mBladeGame.createBlade( 102 , BladeType.Drill , desc ) ;
				}
			}//-------------------

			
			// This is the base y fraction for the left column; the three left drills step 0.3 from
			// it, giving 0.12, 0.42 and 0.72 of the height.
			float space = 0.12f ;


			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					// The left drills move outward from -0.2 to -0.5 screen widths and point at
					// -PIh; all three use lock 0.3, return 1.0 and mAuto.
					desc.mPos0.set( -Game.mScreenX * 0.2f , Game.mScreenY * (space + 0 * 0.3f)) ;
					desc.mPos1.set( -Game.mScreenX * 0.5f , Game.mScreenY * (space + 0 * 0.3f)) ;
						desc.mRot0 = desc.mRot1 = -PIh - 0  ;
						desc.mLayer = RenderLayer.Layer3 ;
					desc.mLockTime		= 0.3f ;
					desc.mMoveBackTime	= 1.0f ;
					desc.mAuto = true; 
				
					BladeGame.mBladeGame.createBlade( 103 , BladeType.Drill , desc ) ;
				}
			}//-------------------

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					desc.mPos0.set( -Game.mScreenX * 0.2f , Game.mScreenY * (space + 1 * 0.3f)) ;
					desc.mPos1.set( -Game.mScreenX * 0.5f , Game.mScreenY * (space + 1 * 0.3f)) ;
						desc.mRot0 = desc.mRot1 = -PIh - 0  ;
						desc.mLayer = RenderLayer.Layer4 ;
					desc.mLockTime		= 0.3f ;
					desc.mMoveBackTime	= 1.0f ;
					desc.mAuto = true; 
				
					BladeGame.mBladeGame.createBlade( 104 , BladeType.Drill , desc ) ;
				}
			}//-------------------

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					desc.mPos0.set( -Game.mScreenX * 0.2f , Game.mScreenY * (space + 2 * 0.3f)) ;
					desc.mPos1.set( -Game.mScreenX * 0.5f , Game.mScreenY * (space + 2 * 0.3f)) ;
						desc.mRot0 = desc.mRot1 = -PIh - 0  ;
						desc.mLayer = RenderLayer.Layer5 ;
					desc.mLockTime		= 0.3f ;
					desc.mMoveBackTime	= 1.0f ;
					desc.mAuto = true; 
				
					BladeGame.mBladeGame.createBlade( 105 , BladeType.Drill , desc ) ;
				}
			}//-------------------

			// Shifting by half the 0.3 step, 0.15, gives the right column 0.27, 0.57 and 0.87, so
			// each right drill sits between two left ones in height.
			space += (0.3f/2) ;

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					// The right drills mirror the left ones on x, from 1.2 to 1.5 screen widths,
					// and face the other way with +PIh; their layers, Layer6-Layer8, continue
					// after the left drills' Layer3-Layer5.
					desc.mPos0.set( Game.mScreenX * 1.2f , Game.mScreenY * (space + 0 * 0.3f)) ;
					desc.mPos1.set( Game.mScreenX * 1.5f , Game.mScreenY * (space + 0 * 0.3f)) ;
						desc.mRot0 = desc.mRot1 = PIh + 0  ;
						desc.mLayer = RenderLayer.Layer6 ;
					desc.mLockTime		= 0.3f ;
					desc.mMoveBackTime	= 1.0f ;
					desc.mAuto = true; 
				
					BladeGame.mBladeGame.createBlade( 106 , BladeType.Drill , desc ) ;
				}
			}//-------------------

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					desc.mPos0.set( Game.mScreenX * 1.2f , Game.mScreenY * (space + 1 * 0.3f)) ;
					desc.mPos1.set( Game.mScreenX * 1.5f , Game.mScreenY * (space + 1 * 0.3f)) ;
						desc.mRot0 = desc.mRot1 = PIh + 0  ;
						desc.mLayer = RenderLayer.Layer7 ;
					desc.mLockTime		= 0.3f ;
					desc.mMoveBackTime	= 1.0f ;
					desc.mAuto = true; 
					BladeGame.mBladeGame.createBlade( 107 , BladeType.Drill , desc ) ;
				}
			}//-------------------

			//-------------------
			{
			
				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					desc.mPos0.set( Game.mScreenX * 1.2f , Game.mScreenY * (space + 2 * 0.3f)) ;
					desc.mPos1.set( Game.mScreenX * 1.5f , Game.mScreenY * (space + 2 * 0.3f)) ;
						desc.mRot0 = desc.mRot1 = PIh + 0  ;
						desc.mLayer = RenderLayer.Layer8 ;
					desc.mLockTime		= 0.3f ;
					desc.mMoveBackTime	= 1.0f ;
					desc.mAuto = true; 
				
					BladeGame.mBladeGame.createBlade( 108 , BladeType.Drill , desc ) ;
				}
			}//-------------------




		StreamCreator.CloseCreatorStream() ;
	}
}
