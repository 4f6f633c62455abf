/// <summary>
/// Builds the "Parallelogram" stage from four counters (23–26), four final buttons and four Base
/// blades with IDs 103–106. The table gives each blade–counter pair (103–23, 104–24, 105–25,
/// 106–26) four rows. One row runs from the blade to its counter, two run from the counter back to
/// the blade with third values 1 and 2, and one runs from the counter to itself. The blades form
/// two point-symmetric pairs about the screen centre, 103/105 and 104/106.
/// </summary>
public class Creator_Parallelogram:StageCreator 
{
	public override string getName()
	{
		return "Parallelogram";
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
		
		int [] routeList = new int []{
		/*0:toku*/		103,13,0,	23, 5, 		0, 	/*1:toku*/		104,13,0,	24, 5, 		0, 	
		/*2:toku*/		105,13,0,	25, 5, 		0,  /*3:toku*/		106,13,0,	26, 5, 		0,  
		
		/*4:hit*/			23,14,1,	103,47,2,   		/*5:filled*/	23,14,2,	103,47,1,
		/*6:release*/	23,14,2,	23,3,0,
		
		/*7:hit*/			24,14,1, 104,47,2,    			/*8:filled*/	24,14,2,	104,47,1,
		/*9:release*/	24,14,2,	24,3,0,
	
		/*10:hit*/		25,14,1,	105,47,2,    			/*11:filled*/	25,14,2,	105,47,1,
		/*12:release*/	25,14,2,	25,3,0,
		
		/*13:hit*/		26,14,1,	106,47,2,    			/*14:filled*/	26,14,2,	106,47,1,
		/*15:release*/	26,14,2,	26,3,0,
		};	 
		

		// 16 rows: 96 / 6 = 16. Writing two rows on one source line does not change the flat
		// layout.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		
		new StageCounter( 23,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter( 24,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter( 25,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter( 26,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		
		// The buttons form a parallelogram at (0.2, 0.35), (0.6, 0.35), (0.4, 0.65) and (0.8,
		// 0.65), in screen fractions.
		new FinalButton( 10,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.2f, Game.mScreenY * 0.35f ) );	
		new FinalButton( 11,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.6f, Game.mScreenY * 0.35f ) );	
		new FinalButton( 12,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.4f, Game.mScreenY * 0.65f ) );
		new FinalButton( 13,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.8f, Game.mScreenY * 0.65f ) );	
		
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.9f;			
			// Blade 103 starts left of the screen at x -0.2, moves further out to -0.7, and turns
			// 0.5 from -π/2.
			desc.mPos0.set(-Game.mScreenX * 0.2f, Game.mScreenY * 0.64f );	
			desc.mPos1.set(-Game.mScreenX * 0.7f, Game.mScreenY * 0.64f );
			
			desc.mRot0  = -UnityEngine.Mathf.PI/2;
		
			desc.mRot1 = desc.mRot0 + 0.5f;
		
			desc.mLayer= RenderLayer.Layer3;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1;
		}
		
		BladeGame.mBladeGame.createBlade( 103, BladeType.Base, desc );	
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.9f;			
			// Blade 105 mirrors 103, running x 1.2 to 1.7 and facing +π/2 with mFlip. The two
			// starts average to (0.5, 0.49).
			desc.mPos0.set(Game.mScreenX * 1.2f, Game.mScreenY * 0.34f );	
			desc.mPos1.set(Game.mScreenX * 1.7f, Game.mScreenY * 0.34f );
			
			desc.mRot0  = UnityEngine.Mathf.PI/2;
		
			desc.mRot1 = desc.mRot0 + 0.5f;
		
			desc.mLayer= RenderLayer.Layer5;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1;
			
			desc.mFlip = true;
		}
		
		BladeGame.mBladeGame.createBlade( 105, BladeType.Base, desc );
		
		
		// len and rot are reused for both angled blades, 104 and 106.
		float len=700;
		float rot= -2;
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.9f;			
			desc.mPos0.set(Game.mScreenX * 0.4f, Game.mScreenY * 0f );	
			// With rot = -2, the end offset is 700·(cos -2, sin -2) ≈ (-291, -636) from
			// (0.4·mScreenX, 0).
			desc.mPos1.set(desc.mPos0.mX + len* UnityEngine.Mathf.Cos(rot), desc.mPos0.mY + len*UnityEngine.Mathf.Sin(rot) );
			desc.mRot0  = UnityEngine.Mathf.PI/2 - rot;
		
			desc.mRot1 = desc.mRot0 - 0.5f;
		
			desc.mLayer= RenderLayer.Layer4;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1;
			
			
		}
		
		BladeGame.mBladeGame.createBlade( 104, BladeType.Base, desc );	
		
		
		// π - 2 reverses the travel direction to about (+291, +636). The start (0.6, 1.0) is the
		// point reflection of blade 104's (0.4, 0) about the centre.
		rot= UnityEngine.Mathf.PI - 2;
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.9f;			
			desc.mPos0.set(Game.mScreenX * 0.6f, Game.mScreenY * 1f );	
			desc.mPos1.set(desc.mPos0.mX + len* UnityEngine.Mathf.Cos(rot), desc.mPos0.mY + len*UnityEngine.Mathf.Sin(rot) );
			// mRot0 = π/2 - rot, which is about 3.57 for blade 104 and about 0.43 here. Each blade
			// then turns back 0.5 for mRot1.
			desc.mRot0  = UnityEngine.Mathf.PI/2 - rot;
		
			desc.mRot1 = desc.mRot0 - 0.5f;
		
			desc.mLayer= RenderLayer.Layer6;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1;
			desc.mFlip = true;
			
		}
		
		BladeGame.mBladeGame.createBlade( 106, BladeType.Base, desc );	
	
		
		StreamCreator.CloseCreatorStream();
	}
}
