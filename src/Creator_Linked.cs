/// <summary>
/// Builds an easy stage with one button slightly above centre and two blades that start below the
/// bottom edge and turn in place. The single rule row names blade 102 and carries 101, the id of
/// the other blade, as its value.
/// </summary>
public class Creator_Linked :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "Linked";
	}

	public override string getDispName()
	{
		return "Sneaky";
	}

	public override string getHint()
	{
		return "It almost doesn't seem sporting, " +
				"popping that skinny blade up from the bottom like that.";
 


	}


	public override int getDifficulty()
	{
		return	LevelDifficulty.Easy ;
	}
	public override void createStage()
	{
 
		StreamCreator.OpenCreatorStream( this ) ;

		RouteManager.mRouteManager.loadRuleTableL(
			1,
			new int[]{

				1,1,0, 102,23,101,	// [00000] // LINK

			} 
		) ;

		new FinalButton(10 ,ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.428f) ) ;
			
		
		//-------------------
		{
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{
			
				desc.mScale = 0.85f ;
				// A y of 1.08 puts blade 101 just below the bottom edge; its rotation values,
				// 0.157 and -0.393, are about 0.55 apart.
				desc.mPos0 = new VectF( Game.mScreenX * 0.482f,Game.mScreenY * 1.08f);
				desc.mPos1 = new VectF( Game.mScreenX * 0.482f,Game.mScreenY * 1.08f);
				desc.mRot0 = 0.15707964f ;
				desc.mRot1 = -0.3926991f  ;
				desc.mLockTime		= 0.00f ;
				desc.mMoveBackTime	= 0.6f ;

				desc.mLayer	= RenderLayer.Layer1 ;

				BladeGame.mBladeGame.createBlade( 101 , BladeType.Base , desc ) ;


			}


		}

		{
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{
			
				desc.mScale = 1.10f ;
				// Blade 102 starts past both the right and bottom edges, at 1.159 widths and 1.074
				// heights, and at scale 1.10 it is the larger of the two.
				desc.mPos0 = new VectF(Game.mScreenX * 1.159f,Game.mScreenY * 1.074f);
				desc.mPos1 = new VectF(Game.mScreenX * 1.159f,Game.mScreenY * 1.074f);
				desc.mRot0 = 1.7278761f ;
				desc.mRot1 = -0.43982297f  ;
				desc.mLockTime		= 0.00f ;
				desc.mMoveBackTime	= 0.6f ;

				desc.mLayer	= RenderLayer.Layer2 ;

				BladeGame.mBladeGame.createBlade( 102 , BladeType.BoneKnife , desc ) ;
			}

		}
		StreamCreator.CloseCreatorStream() ;

	}
}
