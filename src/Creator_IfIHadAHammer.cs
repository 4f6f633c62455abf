/// <summary>
/// Builds an easy stage with two buttons on the left side and three blades. A cleaver past the
/// right edge and a base blade near the top each turn between two rotations in place. A bone knife
/// travels from the right edge further off screen. The four-row rule table names only blades 101
/// and 103, each with a start row and a row that points the blade back at itself.
/// </summary>
public class Creator_IfIHadAHammer :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "If I Had a Hammer" ;
	}

	public override string getDispName()
	{
		return "Close Call";
	}

	public override string getHint()
	{
		return "That thin blade just needs a tap to get it started.";

	}


	public override int getDifficulty()
	{
		return	LevelDifficulty.Easy ;
	}

	public override void createStage()
	{
		 
		StreamCreator.OpenCreatorStream( this ) ;

		// The array holds four rows of six values, matching the 4 passed first; the line breaks
		// inside rows [00001] and [00003] do not split them, since the array is flat.
		RouteManager.mRouteManager.loadRuleTableL(
			4,
			new int[]{
				1,1,0, 101,19,0 ,	// [00000]
					101,13, 0,	// ordinary / missImperatal
						101,19,0 ,	// [00001]

				1,1,0, 103,19,0 ,	// [00002]
					103,13, 0,	// ordinary / missImperatal
						103,19,0 ,	// [00003]
			} 
		) ;
		new FinalButton(10 ,ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.618f) ) ;
		new FinalButton(11 ,ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.318f) ) ;

		//-------------------
		{
		
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{
			
				desc.mScale = 0.95f ;
				// An x of 1.1 screen widths puts this cleaver past the right edge; its rotation
				// runs from -0.314 to 0.942, a span of about 1.26.
				desc.mPos0 = new VectF( Game.mScreenX * 1.1f,Game.mScreenY * 0.952f);
				desc.mPos1 = new VectF( Game.mScreenX * 1.1f,Game.mScreenY * 0.952f);
				desc.mRot0 = -0.31415927f ;
				desc.mRot1 = 0.9424779f ;
				desc.mLockTime		= 0.00f ;
				desc.mMoveBackTime	= 1.8f ;
				desc.mFlip = true;
				desc.mAuto = true;

				desc.mLayer	= RenderLayer.Layer3 ;

				BladeGame.mBladeGame.createBlade( 101 , BladeType.Cleaver , desc ) ;

			}
		}
		{
		
			BladeDesc desc = new BladeDesc();
			if( desc != null )
			{
			
				desc.mScale = 0.9f ;
				desc.mPos0 = new VectF(Game.mScreenX * 0.75f,Game.mScreenY * 0.05f);
				desc.mPos1 = new VectF(Game.mScreenX * 0.75f,Game.mScreenY * 0.05f);

				desc.mRot0 =  2.607522f ;
				desc.mRot1 =  PIh;
				desc.mLockTime		= 0.00f ;
				desc.mMoveBackTime	= 0.5f ;

				desc.mLayer			= RenderLayer.Layer2 ;

				// Blade 102 is not named in the rule table.
				BladeGame.mBladeGame.createBlade( 102 , BladeType.Base , desc ) ;
			}
		}

		{
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{
			
				desc.mScale = 0.8f ;
				// Only x changes between Pos0 and Pos1, from the right edge to 1.8 screen widths,
				// with both rotations PIh; the lock time of 1 is the only non-zero one in this
				// stage.
				desc.mPos0 = new VectF( Game.mScreenX * 1,Game.mScreenY * 0.34f);
				desc.mPos1 = new VectF( Game.mScreenX * 1.8f,Game.mScreenY * 0.34f);
				desc.mRot0 =  PIh ;
				desc.mRot1 = PIh ;
				desc.mLockTime		= 1f ;
				desc.mMoveBackTime	= 2.3f ;
				desc.mFlip = true;
				desc.mLayer = RenderLayer.Layer1 ;

				BladeGame.mBladeGame.createBlade( 103 , BladeType.BoneKnife , desc ) ;
			}
		}

		StreamCreator.CloseCreatorStream() ;

	}
}
