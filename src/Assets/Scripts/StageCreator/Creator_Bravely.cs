/// <summary>
/// Builds the "Bravely" stage, a Normal-difficulty stage, and createStage sets it up. It loads a
/// nine-row route table, creates counter 23 and final button 10, and spawns four blades. The IDs
/// used in the table match the objects made here: saw 103, cleaver 109, bone knives 105 and 106,
/// and counter 23. Everything is created between OpenCreatorStream and CloseCreatorStream, and each
/// blade is given its own new BladeDesc.
/// </summary>
public class Creator_Bravely:StageCreator 
{
	public override string getName()
	{
		return "Bravely";
	}
	
	public override string getHint()
	{
		return "Be brave.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}
	public override void createStage()
	{
		
		// Opens the creator bracket; the table, counter, button and blades below are all made
		// before the matching CloseCreatorStream at the end.
		StreamCreator.OpenCreatorStream( this );
	
		
		int [] routeList = new int []{
		/*0:send*/ 		1,1,0, 	103,3,400,  	
		/*1:outsaw*/ 	103,22,0,	23, 5,  0,  
		/*2:outsaw*/	103,13,0,	103,3,400,
		/*3*/			103,13,0,	23,3,0,
		/*4*/			23,14,1,	103,3,550,
		/*5*/			23,14,1,	109,19,0,
		/*6*/			23,14,1,	105,19,0,
		/*7*/			23,14,2,	106,19,0,
		/*8*/			23,14,2,	23,3,0,
		};	 
		// The row count comes from the flat array: 54 ints / 6 = 9 rows. Integer division drops
		// any remainder, so every added row must add exactly six ints.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		
		new StageCounter( 23,  ExecuteLayer.Layer0,RenderLayer.Layer0);
	
		new FinalButton( 10,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.8f, Game.mScreenY * 0.35f ) );	
		
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.35f;			
			// Start and end share x = 0.27·mScreenX, so the saw moves only vertically, from 0.57
			// to 1.1 of mScreenY, ending past mScreenY.
			desc.mPos0.set(Game.mScreenX * 0.27f, Game.mScreenY * 0.57f );	
			desc.mPos1.set(Game.mScreenX * 0.27f, Game.mScreenY * 1.1f );
			desc.mRot0  = 0;
		
			desc.mRot1 = desc.mRot0;
		
			desc.mLayer= RenderLayer.Layer3;
			
			desc.mLockTime = 1f;
            desc.mMoveBackTime = 1f;
			
			
		}	
		BladeGame.mBladeGame.createBlade( 103, BladeType.Saw, desc );
		
		
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 0.45f;			
			// The cleaver sits left of x = 0 at -0.14·mScreenX and runs from y 0.2 to 0.87 with
			// its rotation fixed at -π/2.
			desc.mPos0.set(-Game.mScreenX*0.14f, Game.mScreenY*0.2f );	
			desc.mPos1.set(-Game.mScreenX*0.14f, Game.mScreenY*0.87f );
			desc.mRot0 = -UnityEngine.Mathf.PI/2;
			desc.mRot1 = desc.mRot0;
			desc.mLayer= RenderLayer.Layer9;
		
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 7;
			
			
			
			desc.mAuto = true;
		}	
		BladeGame.mBladeGame.createBlade( 109, BladeType.Cleaver, desc );	
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.6f;			
			// Knives 105 and 106 share the same vertical path from y 0.65 to 1.05, at x 0.744 and
			// 0.856. They differ in mFlip, layer and mMoveBackTime (5 against 1.5).
			desc.mPos0.set(Game.mScreenX * 0.744f, Game.mScreenY * 0.65f );	
			desc.mPos1.set(Game.mScreenX * 0.744f, Game.mScreenY * 1.05f );
			desc.mRot0  = 0;
		
			desc.mRot1 = desc.mRot0;
		
			desc.mLayer= RenderLayer.Layer5;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 5;
			
			desc.mFlip = true;
			desc.mAuto = true;
		}
		
		BladeGame.mBladeGame.createBlade( 105, BladeType.BoneKnife, desc );
		
		
		
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.6f;			
			desc.mPos0.set(Game.mScreenX * 0.856f, Game.mScreenY * 0.65f );	
			desc.mPos1.set(Game.mScreenX * 0.856f, Game.mScreenY * 1.05f );
			desc.mRot0  = 0;
		
			desc.mRot1 = desc.mRot0;
		
			desc.mLayer= RenderLayer.Layer6;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 1.5f;
			
			
			desc.mAuto = true;
		}
		
		BladeGame.mBladeGame.createBlade( 106, BladeType.BoneKnife, desc );
		
		StreamCreator.CloseCreatorStream();	
	}
	
	
}
