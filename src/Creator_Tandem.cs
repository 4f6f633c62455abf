/// <summary>
/// Builds a hard stage with three silent automatic drills left of the screen, two cleavers that
/// move up on either side, and two buttons on the vertical centre line. Counter 20 takes rows from
/// cleavers 103 and 104. A row keyed to counter 20 with value 2 targets button 11 with value 1,
/// after row 0 gave that button value 0.
/// </summary>
public class Creator_Tandem :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "Tandem" ;
	}

	public override string getHint()
	{
		return "Be Careful." ;
	}

	public override int getDifficulty()
	{
		return	LevelDifficulty.Hard ;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this ) ;



			// 12 matches rows [00000]-[00011]; rows 7-10 give each cleaver two rows into counter
			// 20, mapping code 17 to 5 and code 4 to 6.
			RouteManager.mRouteManager.loadRuleTableL(
				12,
				new int[]{
						

					// Blade appearance.
						1,1,0, 11,3,0 ,	// [00000]

						1,1,0, 107,19,0 ,	// [00001]
						1,1,0, 108,19,0 ,	// [00002]
						1,1,0, 109,19,0 ,	// [00003]
						
					// Center appearance.
						107,13,0, 107,19,0 ,	// [00004]
						108,13,0, 108,19,0 ,	// [00005]
						109,13,0, 109,19,0 ,	// [00006]
						 
					// Generate Saw
						103,17,0, 20,5,0 ,	// [00007]
						103,4,0,  20,6,0 ,	// [00008]
						104,17,0, 20,5,0 ,	// [00009]
						104,4,0,  20,6,0 ,	// [00010]

						

						20,14,2 , 11,3,1 ,	// [00011]
						
						
				}
			) ;

			new StageCounter(20,ExecuteLayer.Layer0,RenderLayer.Layer0) ;



		new FinalButton( 10
						,ExecuteLayer.Layer0
						,RenderLayer.Layer0
						,new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.42f )
					) ;

		new FinalButton(11
						,ExecuteLayer.Layer0
						,RenderLayer.Layer0
						 , new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.67f )
					   ) ;




		for( int i=0 ; i < 3 ; i++ )
		{
			//-------------------
			{

				BladeDesc desc = new BladeDesc() ;
				if( desc != null )
				{
					desc.mScale = 1.0f ;
					// For i = 0, 1 and 2, the drills run from y 0.25, 0.50 and 0.75 to 0.35, 0.60
					// and 0.85 of the height, all 0.1 screen widths left of the screen.
					desc.mPos0.set( -Game.mScreenX * 0.1f , Game.mScreenY * (0.25f + 0.25f*i)) ;
					desc.mPos1.set( -Game.mScreenX * 0.1f , Game.mScreenY * (0.35f + 0.25f*i)) ;
					desc.mRot0 = desc.mRot1 = -PI/2  ;
					desc.mLayer = RenderLayer.Layer7 + i ;
					desc.mLockTime		= 0.01f ;
					// A return time of 9 with a lock of 0.01 is far longer than the cleavers'
					// values of 1 and 1.
					desc.mMoveBackTime	= 9.0f ;
					desc.mSilent = true ;
					desc.mAuto = true; 
				
					BladeGame.mBladeGame.createBlade( 107 + i , BladeType.Drill , desc ) ;
				}
			}//-------------------

		}
		//-------------------
		{
		
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{
				desc.mScale = 0.5f ;
				desc.mPos0.set( - Game.mScreenX * 0.2f , Game.mScreenY * 0.84f ) ;
				// -0 is just 0, so the cleaver runs from 84% of the height to the top edge, 0.2
				// widths left of the screen; blade 104 does the same at 1.2 widths on the right,
				// flipped and facing PI/2.
				desc.mPos1.set( - Game.mScreenX * 0.2f , Game.mScreenY * -0 ) ;
				desc.mRot0 = desc.mRot1 = -PI/2  ;
				desc.mLayer = RenderLayer.Layer3 ;
				desc.mLockTime		= 1 ;
				desc.mMoveBackTime	= 1 ;
			
				BladeGame.mBladeGame.createBlade( 103 , BladeType.Cleaver , desc ) ;
			}
		}//-------------------

		{
		
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{
				desc.mScale = 0.5f ;
				desc.mPos0.set(  Game.mScreenX * 1.2f , Game.mScreenY * 0.84f ) ;
				desc.mPos1.set(  Game.mScreenX * 1.2f , Game.mScreenY * -0 ) ;
				desc.mRot0 = desc.mRot1 = PI/2  ;
				desc.mLayer = RenderLayer.Layer4 ;
				desc.mLockTime		= 1 ;
				desc.mMoveBackTime	= 1 ;
				desc.mFlip = true ;
			
				BladeGame.mBladeGame.createBlade( 104 , BladeType.Cleaver , desc ) ;
			}
		}//-------------------

		StreamCreator.CloseCreatorStream() ;
	}
}
