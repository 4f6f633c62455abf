/// <summary>
/// Builds the "Diagonal" stage with a 23-row route table, timers 58 and 59, counters 28 and 29,
/// five final buttons and three drills. Timer 58 and counter 28 share rows with drill 108, and
/// timer 59 and counter 29 with drill 109, so the two halves of the table mirror each other. The
/// large drill 105 slides along a line set by len and rot. The five buttons are laid out on that
/// same line through its start point.
/// </summary>
public class Creator_Diagonal:StageCreator 
{
	public override string getName()
	{
		return "Diagonal";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream( this );

		int [] routeList = new int []{
		/*0*/			1,1,0,	105,27,0,	
		/*1*/			1,1,0,	108,26,1024,	
		/*2*/			1,1,0,	109,26,1024,	
		/*3*/			1,1,0,	58,25,140,	
		/*4*/			1,1,0,	59,25,110,	
		/*5*/			58,4,0,	 28,5 ,0,	
		/*6*/			59,4,0,	 29,5 ,0,
		 
		/*7*/			28,14,1,108,28,236097,
		
		/*8*/			28,14,1,108,29,314689,  
		
		/*9*/			28,14,1,58,25,300,    
		
		/*10*/			28,14,2,108,28,236096,
		
		/*11*/			28,14,2,58,25,300,    
		/*12*/			28,14,3,108,29,314688,
		/*13*/			28,14,3,58,25,300, 
		
		/*14*/			28,14,3,28,3,0,
		
		/*15*/			29,14,1,109,28,236096,
		/*16*/			29,14,1,109,29,314688, 
		/*17*/			29,14,1,59,25,300,	
		/*18*/			29,14,2,109,28,236097,
		/*19*/			29,14,2,59,25,300,
		/*20*/			29,14,3,109,29,314689,
		/*21*/			29,14,3,59,25,300,  
		/*22*/			29,14,3,29,3,0};	 
		
		// 23 rows of six ints give routeList.Length/6 = 138/6 = 23.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		
		new StageTimer( 58,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer( 59,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		
		new StageCounter( 28,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter( 29,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		
		// len and rot are shared by the button loop and drill 105. rot equals π minus 0.92, so
		// cos(rot) ≈ -0.61 and sin(rot) ≈ 0.80.
		float len=2400;
		float rot= 2.2215927f;
		for( int i=0;i  <5;i++)
		{
			// Radii are 750, 1150, 1550, 1950 and 2350 for i = 0..4. The minus signs put each
			// button at distance r from drill 105's start, on the side opposite its end point; i =
			// 0 gives an offset of about (+454, -597).
			float r = 750+i*400;
			
			float x = -r*UnityEngine.Mathf.Cos(rot);
			float y = -r*UnityEngine.Mathf.Sin(rot);
				
			// Button IDs run 10 to 14, all offset from the same start point that drill 105 uses.
			new FinalButton( (ushort)(10+i),  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF(-Game.mScreenX *0.1f+x , Game.mScreenY *1.1f+y) );
			
		}	
		
		
		
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.8f;			
			desc.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.2f );	
			// Pos0 equals Pos1, so drill 109 does not travel.
			desc.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.2f );
			desc.mRot0 =-UnityEngine.Mathf.PI/2;
			desc.mRot1 = desc.mRot0;

			desc.mLayer= RenderLayer.Layer9;
			desc.mJustRot = 0.04f;
		}	
		
		BladeGame.mBladeGame.createBlade( 109, BladeType.Drill, desc );
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.8f;			
			desc.mPos0.set(Game.mScreenX * 0.8f, Game.mScreenY * 0.8f );	
			// Drill 108 mirrors drill 109 across the screen centre, at (0.8, 0.8) against (0.2,
			// 0.2).
			desc.mPos1.set(Game.mScreenX * 0.8f, Game.mScreenY * 0.8f );
			desc.mRot0 =-UnityEngine.Mathf.PI/2;
			desc.mRot1 = desc.mRot0;

			desc.mLayer= RenderLayer.Layer8;
			desc.mJustRot = 0.04f;
		}	
		
		BladeGame.mBladeGame.createBlade( 108, BladeType.Drill, desc );
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 1.5f;			
			desc.mPos0.set(-Game.mScreenX *0.1f, Game.mScreenY *1.1f );	
			// The end point lies len = 2400 along angle rot, an offset of about (-1454, +1909)
			// from the start.
			desc.mPos1.set(desc.mPos0.mX + len* UnityEngine.Mathf.Cos(rot), desc.mPos0.mY + len*UnityEngine.Mathf.Sin(rot) );
			// mRot0 = π/2 - rot ≈ -0.65, and mRot1 turns a further 0.5 to about -1.15.
			desc.mRot0  = UnityEngine.Mathf.PI/2 - rot;
		
			desc.mRot1 =  desc.mRot0 - 0.5f;
			desc.mLayer= RenderLayer.Layer5;
			
			desc.mLockTime = 2;
            desc.mMoveBackTime =1.5f;
			
			
		}	
		
		BladeGame.mBladeGame.createBlade( 105, BladeType.Drill, desc );

		StreamCreator.CloseCreatorStream();
	}
}
