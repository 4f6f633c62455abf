/// <summary>
/// Builds the "Three Pair" stage with timer 50, counter 20, three final buttons stacked at x 0.5,
/// and an automatic, silent tactical knife 109. Three pairs of bone knives approach each button
/// from the left and right. Rows 5–24 tie counter 20's values 1 to 20 to knife 109, each with a
/// different sixth value. A loop builds the pairs, deriving their IDs, heights and layers from its
/// index.
/// </summary>
public class Creator_ThreePair:StageCreator 
{
	public override string getName()
	{
		return "Three Pair";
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
		
		// Rows 5–24 step the sixth value down by 100 from 900 to 100 at value 9, to 1 at value 10,
		// then back up by 100 to 1000 at value 20. Row 25 also has third value 20 and names
		// counter 20 itself.
		int [] routeList = new int []{
		/*0:outsaw*/	1,1,0,	109,19,0,	
		/*1:*/			1,1,0,	50,25,30, 
		/*2:outsaw*/	109,13,0,	109,19,0,	
		/*3:*/			50,4,0,	 20,5,0,  
		
		/*4:*/			50,4,0,	 50,25,5,
		
		/*5:*/			20,14,1,	109,50,900,
		/*6:*/			20,14,2,	109,50,800,
		/*7:*/			20,14,3,	109,50,700,
		/*8:*/			20,14,4,	109,50,600,
		/*9:*/			20,14,5,	109,50,500,
		
		/*10:*/			20,14,6,	109,50,400,
		/*11:*/			20,14,7,	109,50,300,
		/*12:*/			20,14,8,	109,50,200,
		/*13:*/			20,14,9,	109,50,100,
		/*14:*/			20,14,10,	109,50,1,
		/*15:*/			20,14,11,	109,50,100,
		/*16:*/			20,14,12,	109,50,200,
		/*17:*/			20,14,13,	109,50,300,
		/*18:*/			20,14,14,	109,50,400,
		/*19:*/			20,14,15,	109,50,500,
		/*20:*/			20,14,16,	109,50,600,
		
		/*21:*/			20,14,17,	109,50,700,
		/*22:*/			20,14,18,	109,50,800,
		/*23:*/			20,14,19,	109,50,900,
		/*24:*/			20,14,20,	109,50,1000,
		/*25:*/			20,14,20,	20,3,0,
		};	 
		
		
		// 26 rows: 156 / 6.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		
		new StageTimer( 50,  ExecuteLayer.Layer0,RenderLayer.Layer0);
		
		new StageCounter( 20,  ExecuteLayer.Layer0,RenderLayer.Layer0);
	
		
		new FinalButton( 10,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.3f ) );	
		
		new FinalButton( 11,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.5f ) );	
		
		new FinalButton( 12,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.5f, Game.mScreenY * 0.7f ) );
		
		
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale= 0.9f;			
			desc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.95f );	
			// Knife 109 moves along x -0.1·mScreenX from y 0.95 to 0.05 without changing rotation.
			desc.mPos1.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.05f );
			desc.mRot0  =-UnityEngine.Mathf.PI/2;
			
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer9;
			
			desc.mLockTime = 0.01f;
            desc.mMoveBackTime = 1.5f;
			
			desc.mAuto = true;
			
			desc.mSilent = true;
			
		}	
		BladeGame.mBladeGame.createBlade( 109, BladeType.TacticalKnife, desc );
		
		// The loop runs three times, once for each button at y 0.3, 0.5 and 0.7.
		for( int i=0;i  <3;i++ )
		{
			desc=new BladeDesc() ;
			if ( desc != null )
			{
				desc.mScale = 1;			
				// Left knife heights are 0.3 + 0.2i - 0.015, giving 0.285, 0.485 and 0.685. The
				// right knife adds 0.015, so each pair is split by 0.03 around its button.
				desc.mPos0.set(-Game.mScreenX * 0.3f, Game.mScreenY * (0.3f+0.2f*i-0.015f ));	
				desc.mPos1.set(-Game.mScreenX * 0.9f, Game.mScreenY * (0.3f+0.2f*i-0.015f)  );
				desc.mRot0  =-UnityEngine.Mathf.PI/2;
				
				desc.mRot1 = desc.mRot0;
				// Left knives take layers 1, 3 and 5, and right knives 2, 4 and 6, for i = 0, 1
				// and 2.
				desc.mLayer= (RenderLayer)1 + i*2;
				
				desc.mLockTime = 0.9f;
            	desc.mMoveBackTime = 1.1f;
			
				
			}	
			// Left IDs are 101, 103 and 105; right IDs are 102, 104 and 106.
			BladeGame.mBladeGame.createBlade( 101 + (ushort)(i *2), BladeType.BoneKnife, desc );
			
			desc=new BladeDesc() ;
			if ( desc != null )
			{
				desc.mScale  = 1;			
				// Right knives start at x 1.3 and move out to 1.9, facing +π/2, opposite the left
				// ones at -π/2.
				desc.mPos0.set(Game.mScreenX * 1.3f, Game.mScreenY * (0.3f+0.2f*i+0.015f)  );	
				desc.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY * (0.3f+0.2f*i+0.015f)  );
				desc.mRot0  = UnityEngine.Mathf.PI/2;
				
				desc.mRot1 = desc.mRot0;
				desc.mLayer= (RenderLayer)2 + i*2;
				
				desc.mLockTime = 0.9f;
            	desc.mMoveBackTime = 1.1f;
			}	
			BladeGame.mBladeGame.createBlade( 102 + (ushort)(i *2), BladeType.BoneKnife, desc );
			
		}
		
		StreamCreator.CloseCreatorStream();
	}
}
