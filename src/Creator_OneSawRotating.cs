/// <summary>
/// Builds an easy stage with one automatic saw near the bottom-left corner and one button to its
/// upper right. The two-row rule table starts blade 101 and then points it back at itself, the same
/// pattern Hammer uses for its blades.
/// </summary>
public class Creator_OneSawRotating :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "One Saw Rotating" ;
	}

	public override string getDispName()
	{
		return "Swinging Saw";
	}

	public override string getHint()
	{
		return "Don't wait. You got this.";
	}


	public override int getDifficulty()
	{
		return	LevelDifficulty.Easy ;
	}

	public override void createStage()
	{
		 


		StreamCreator.OpenCreatorStream( this ) ;

		RouteManager.mRouteManager.loadRuleTableL(
			2,
			new int[]{
				1,1,0, 101,19,0 ,	// [00000]
					101,13, 0,	// ordinary / missImperatal
						101,19,0 ,	// [00001]
					}
			) ;


		new FinalButton( 10 												//
						,ExecuteLayer.Layer0
						,RenderLayer.Layer0
						, new VectF(Game.mScreenX * 0.77f, Game.mScreenY * 0.608f )	
						) ;

		//-------------------
		{

			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{

				desc.mScale = 1.05f ;
				desc.mPos0 = new VectF(Game.mScreenX * 0.05f, Game.mScreenY * 0.912f);
				desc.mPos1 = new VectF(Game.mScreenX * 0.05f, Game.mScreenY * 0.912f);
				// The saw keeps one position, and its rotation values, -1.208 and -0.209, are
				// about 1.0 apart.
				desc.mRot0  = -1.208305f ;
				desc.mRot1  = -0.20943952f ;
				desc.mLockTime		= 0.00f ;
				desc.mMoveBackTime	= 1.1f ;
				desc.mAuto = true;

				desc.mLayer = RenderLayer.Layer1 ;

				BladeGame.mBladeGame.createBlade( 101 , BladeType.Saw , desc ) ;


			}
		}

		StreamCreator.CloseCreatorStream() ;
	}

}
