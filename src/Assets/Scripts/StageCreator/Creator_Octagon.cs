/// <summary>
/// Builds the "Octagon" stage from eight saws, counter 20 and nine final buttons. The 32-row route
/// table falls into three groups: rows 0–7 pair source 1 with IDs 11–18, the outer buttons. Rows
/// 8–23 give each saw ID two rows that both target counter 20, and rows 24–31 pair counter 20 with
/// the same IDs 11–18. Each saw slides between two points inside the screen. The saws form four
/// mirrored pairs and all share the lock time held in add, so that one variable sets the pace of
/// the whole stage.
/// </summary>
public class Creator_Octagon:StageCreator 
{
	public override string getName()
	{
		return "Octagon";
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
		
		// Rows 24–31 all carry 8 in the third column and 1 in the sixth, where rows 0–7 carry 0
		// and 0.
		int [] routeList = new int []{
		/*0:toku*/		1,1,0,	11, 3, 		0,   
		/*1:toku*/		1,1,0,	12, 3, 		0, 
		/*2:toku*/		1,1,0,	13, 3, 		0,  
		/*3:toku*/		1,1,0,	14, 3, 		0, 
		/*4:toku*/		1,1,0,	15, 3, 		0, 
		/*5:toku*/		1,1,0,	16, 3, 		0, 
		/*6:toku*/		1,1,0,	17, 3, 		0, 
		/*7:toku*/		1,1,0,	18, 3, 		0, 
		/*8:outsaw*/	103,17,0,	20, 5, 0, 	
		/*9:outsaw*/	103,13,0,	20, 6, 0,  	
		/*10:outsaw*/	106,17,0,	20, 5, 0, 	
		/*11:outsaw*/	106,13,0,	20, 6, 0,
		/*12:outsaw*/	101,17,0,	20, 5, 0,
		/*13:outsaw*/	101,13,0,	20, 6, 0,
		/*14:outsaw*/	108,17,0,	20, 5, 0,
		/*15:outsaw*/	108,13,0,	20, 6, 0,  
		/*16:outsaw*/	109,17,0,	20, 5, 0,
		/*17:outsaw*/	109,13,0,	20, 6, 0,
		/*18:outsaw*/	102,17,0,	20, 5, 0,
		/*19:outsaw*/	102,13,0,	20, 6, 0,
		/*20:outsaw*/	105,17,0,	20, 5, 0,
		/*21:outsaw*/	105,13,0,	20, 6, 0,
		/*22:outsaw*/	107,17,0,	20, 5, 0,
		/*23:outsaw*/	107,13,0,	20, 6, 0,
		/*24:toku*/		20,14,8,	11, 3, 		1,
		/*25:toku*/		20,14,8,	12, 3, 		1,
		/*26:toku*/		20,14,8,	13, 3, 		1,
		/*27:toku*/		20,14,8,	14, 3, 		1,
		/*28:toku*/		20,14,8,	15, 3, 		1,
		/*29:toku*/		20,14,8,	16, 3, 		1,
		/*30:toku*/		20,14,8,	17, 3, 		1,
		/*31:toku*/		20,14,8,	18, 3, 		1};
		 		
		// 32 rows: 192 / 6 = 32.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		
		// Counter 20 is the target of rows 8–23 and the source of rows 24–31.
		new StageCounter( 20,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton( 10,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f ) );	
		
		// Buttons 11 to 18 ring the centre button 10. The top pair sits at y 0.1, the bottom pair
		// at 0.9, and the side pairs at x 0.11 and 0.89.
		new FinalButton( 11,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.3f, Game.mScreenY * 0.1f ) );
		new FinalButton( 12,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.7f, Game.mScreenY * 0.1f ) );
		new FinalButton( 13,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.3f, Game.mScreenY * 0.9f ) );	
		new FinalButton( 14,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.7f, Game.mScreenY * 0.9f ) );
		new FinalButton( 15,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.11f, Game.mScreenY * 0.35f ) );	
		new FinalButton( 16,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.11f, Game.mScreenY * 0.65f ) );	
		new FinalButton( 17,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.89f, Game.mScreenY * 0.35f ) );	
		new FinalButton( 18,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.89f, Game.mScreenY * 0.65f ) );
		
		// This lock time is shared by all eight saws; editing this one value changes every saw's
		// mLockTime.
		float add  = 25;
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			// Saws 103 and 106 start at x 0.6 and travel left to x 0.27, at y 0.35 and 0.65
			// respectively.
			desc.mPos0.set(Game.mScreenX * 0.6f, Game.mScreenY * 0.35f );	
			desc.mPos1.set(Game.mScreenX * 0.27f, Game.mScreenY * 0.35f );
			// PIh is used here as it stands. Saws 103 and 106 face -PIh, while 101 and 108 use
			// +PIh.
			desc.mRot0 =-PIh;
			desc.mRot1 = desc.mRot0;
			// Layers 1, 2, 3, 5, 6, 7, 8 and 9 are each used by exactly one saw in this stage;
			// Layer4 is left free.
			desc.mLayer= RenderLayer.Layer3;
			
			desc.mLockTime = add;
            desc.mMoveBackTime =3;
			
			
		}	
		BladeGame.mBladeGame.createBlade( 103, BladeType.Saw, desc );	
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			desc.mPos0.set(Game.mScreenX * 0.6f, Game.mScreenY * 0.65f );	
			desc.mPos1.set(Game.mScreenX * 0.27f, Game.mScreenY * 0.65f );
			desc.mRot0 =-PIh;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer6;
			
			desc.mLockTime = add;
            desc.mMoveBackTime = 3;
			
		}	
		BladeGame.mBladeGame.createBlade( 106, BladeType.Saw, desc );
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			// Saws 101 and 108 mirror 103 and 106 horizontally, running right from x 0.4 to 0.73.
			desc.mPos0.set(Game.mScreenX * 0.4f, Game.mScreenY * 0.35f );	
			desc.mPos1.set(Game.mScreenX * 0.73f, Game.mScreenY * 0.35f );
			desc.mRot0 = PIh;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer1;
			
			desc.mLockTime = add;
            desc.mMoveBackTime = 3;
			
			// mFlip is set on saws 101, 108, 102 and 105, but not on 103, 106, 109 or 107.
			desc.mFlip = true;
			
		}	
		BladeGame.mBladeGame.createBlade( 101, BladeType.Saw, desc );
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			desc.mPos0.set(Game.mScreenX * 0.4f, Game.mScreenY * 0.65f );	
			desc.mPos1.set(Game.mScreenX * 0.73f, Game.mScreenY * 0.65f );
			desc.mRot0 = PIh;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer8;
			
			desc.mLockTime = add;
            desc.mMoveBackTime =3;
			desc.mFlip = true;
			
			
		}	
		BladeGame.mBladeGame.createBlade( 108, BladeType.Saw, desc );
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			// Saws 109 and 102 run vertically from y 0.33 to 0.66 at x 0.32 and 0.68. Saws 105 and
			// 107 run the opposite way, 0.67 to 0.34, turned by π.
			desc.mPos0.set(Game.mScreenX * 0.32f, Game.mScreenY * 0.33f );	
			desc.mPos1.set(Game.mScreenX * 0.32f, Game.mScreenY * 0.66f );
			
			desc.mRot0  = 0f;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer9;
			
			desc.mLockTime = add;
            desc.mMoveBackTime =3;
			
			
		}	
		BladeGame.mBladeGame.createBlade( 109, BladeType.Saw, desc );
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			desc.mPos0.set(Game.mScreenX * 0.68f, Game.mScreenY * 0.33f );	
			desc.mPos1.set(Game.mScreenX * 0.68f, Game.mScreenY * 0.66f );
			
			desc.mRot0  = 0f;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer2;
			
			desc.mLockTime = add;
            desc.mMoveBackTime = 3;
			
			desc.mFlip = true;
		}	
		BladeGame.mBladeGame.createBlade( 102, BladeType.Saw, desc );
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			desc.mPos0.set(Game.mScreenX * 0.32f, Game.mScreenY * 0.67f );	
			desc.mPos1.set(Game.mScreenX * 0.32f, Game.mScreenY * 0.34f );
			
			desc.mRot0  = UnityEngine.Mathf.PI;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer5;
			
			desc.mLockTime = add;
            desc.mMoveBackTime =3;
			
			desc.mFlip = true;
			
		}	
		BladeGame.mBladeGame.createBlade( 105, BladeType.Saw, desc );
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.4f;			
			desc.mPos0.set(Game.mScreenX * 0.68f, Game.mScreenY * 0.67f );	
			desc.mPos1.set(Game.mScreenX * 0.68f, Game.mScreenY * 0.34f );
			
			desc.mRot0  = UnityEngine.Mathf.PI;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer7;
			
			desc.mLockTime = add;
            desc.mMoveBackTime =3;
			
		}	
		BladeGame.mBladeGame.createBlade( 107, BladeType.Saw, desc );
		
		StreamCreator.CloseCreatorStream();
	}
}
