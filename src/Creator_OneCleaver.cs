/// <summary>
/// Builds an easy stage with one button and one cleaver, and loads no rule table. The cleaver sits
/// half a screen width past the right edge; its two positions differ only in y, 0.612 against 0.912
/// of the height, and both rotations are PIh.
/// </summary>
public class Creator_OneCleaver :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "One Cleaver";
	}

	public override string getDispName()
	{
		return "Cleave it to Beaver";
	}


	public override string getHint()
	{
		return "Just slide that cleaver all the way to the bottom.";
	}


	public override int getDifficulty()
	{
		return	LevelDifficulty.Easy ;
	}

	public override void createStage()
	{
	
		StreamCreator.OpenCreatorStream( this ) ;


		//-------------------
		new FinalButton( 10 												//
						,ExecuteLayer.Layer0
						,RenderLayer.Layer0
						, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.3f )	
						) ;


		//-------------------
		{
			BladeDesc desc = new BladeDesc() ;
			if( desc != null )
			{

				desc.mScale = 1.15f ;
					
					desc.mPos0 = new VectF(Game.mScreenX * 1.5f, Game.mScreenY * 0.612f);
					desc.mPos1 = new VectF(Game.mScreenX * 1.5f, Game.mScreenY * 0.912f);
				desc.mRot0  = PIh ;
				desc.mRot1  = PIh ;
				desc.mLockTime		= 0.00f ;
				// At 0.2, this is the shortest return time of any stage in this document.
				desc.mMoveBackTime	= 0.2f ;

				desc.mLayer			= RenderLayer.Layer1 ;

				BladeGame.mBladeGame.createBlade( 101 , BladeType.Cleaver , desc ) ;
			}
		}

		StreamCreator.CloseCreatorStream() ;
	}
}
