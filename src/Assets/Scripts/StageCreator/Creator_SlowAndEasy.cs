/// <summary>
/// Builds the "Slow And Easy" stage with six route rows, two final buttons side by side, and three
/// blades. Blade 102 is the source of rows 1–4, and rows 1–3 target cleaver 109, which blade 103
/// also targets in row 5. The cleaver runs automatically, 103 slides further off-screen, and 102
/// turns in place.
/// </summary>
public class Creator_SlowAndEasy:StageCreator 
{
	public override string getName()
	{
		return "Slow And Easy";
	}
	
	
	
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}
	
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this );
		
		// Rows 2 and 3 both name 109 with 49 in the fifth column, and carry 9000 and 1000 in the
		// sixth.
		int [] routeList = new int []{
				
		/*0*/			1,1,0,	102,3,700,	
		/*1*/			102,21,0,	109,19,0,  
		/*2*/			102,22,0,	109,49,9000,  
		/*3*/			102,13,0,	109,49,1000,
		/*4*/			102,13,0,	102,3,700,
		/*5*/			103,21,0,	109,19,0,  
		};	 
		
		// 6 rows: 36 / 6.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		
		
		// The buttons sit symmetrically at x 0.38 and 0.62 on the mid line.
		new FinalButton( 10,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.38f, Game.mScreenY * 0.5f ) );	
		
		new FinalButton( 11,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.62f, Game.mScreenY * 0.5f ) );
		
		
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 1.35f;			
			// Cleaver 109 stays at x -0.7·mScreenX and moves from y -0.2 to 0.5 of mScreenY,
			// keeping its rotation.
			desc.mPos0.set(-Game.mScreenX*0.7f, -Game.mScreenY*0.2f );	
			desc.mPos1.set(-Game.mScreenX*0.7f, Game.mScreenY*0.5f );
			desc.mRot0 = -UnityEngine.Mathf.PI/2;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer9;
		
			desc.mLockTime = 0.5f;
            desc.mMoveBackTime = 0.5f;
			
			
			
			desc.mAuto = true;
		}	
		BladeGame.mBladeGame.createBlade( 109, BladeType.Cleaver, desc );	
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 1;			
			// Blade 103 begins at x -0.4 and withdraws to -1.5, at y 0.49, close to the buttons'
			// height.
			desc.mPos0.set(-Game.mScreenX*0.4f, Game.mScreenY*0.49f );	
			desc.mPos1.set(-Game.mScreenX*1.5f, Game.mScreenY*0.49f );
			desc.mRot0 = -UnityEngine.Mathf.PI/2;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer3;
			
			desc.mLockTime = 0.05f;
            desc.mMoveBackTime = 0.7f;
			
		}	
		BladeGame.mBladeGame.createBlade( 103, BladeType.Base, desc );
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 1;			
			desc.mPos0.set(Game.mScreenX*1.4f, Game.mScreenY*0.49f );	
			// Pos0 equals Pos1, so blade 102 only rotates, from π/2 to π/2 + 0.7.
			desc.mPos1.set(Game.mScreenX*1.4f, Game.mScreenY*0.49f );
			desc.mRot0 = UnityEngine.Mathf.PI/2;
			desc.mRot1 = desc.mRot0 + 0.7f;
			desc.mLayer= RenderLayer.Layer2;
			
			desc.mLockTime = 0.3f;
            desc.mMoveBackTime = 0.7f;
			
			desc.mFlip = true;
		}	
		BladeGame.mBladeGame.createBlade( 102, BladeType.Base, desc );
			
		StreamCreator.CloseCreatorStream();
	}
}
