/// <summary>
/// Builds the "Simple Case" stage with a three-row route table and one final button. It adds an
/// automatic tactical knife 109 that swings in place and a Base blade 105 that travels on an angle.
/// Blade 105 is the source of rows 1 and 2, and knife 109 is the target of row 1.
/// </summary>
public class Creator_SimpleCase:StageCreator 
{
	public override string getName()
	{
		return "Simple Case";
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
		
			/*0*/		1,1,0, 105,3,800,   
			/*1*/		105,22,0,109,19,0 ,  
			/*2*/		105,13,0, 105,3,800};  	
		// 3 rows: 18 / 6.
		RouteManager.mRouteManager.loadRuleTableL( (routeList.Length/6 ), routeList );
		new FinalButton( 10,  ExecuteLayer.Layer0,RenderLayer.Layer0, new VectF( Game.mScreenX * 0.28f, Game.mScreenY * 0.43f ) );
		
		BladeDesc desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale		= 1.0f+0.01f;			
			desc.mPos0.set(-Game.mScreenX*0.05f, Game.mScreenY*0.5f );	
			desc.mPos1.set(-Game.mScreenX*0.05f, Game.mScreenY*0.5f );
			// 0.8707964 is π/2 - 0.7, so mRot0 = -π/2 + 0.7 and mRot1 = -π/2 - 0.7. That is a 1.4
			// swing centred on -π/2, and with Pos0 equal to Pos1 the knife does not travel.
			desc.mRot0 = -0.8707964f;
			desc.mRot1 = 0.8707964f-UnityEngine.Mathf.PI;
			
			
			desc.mLayer= RenderLayer.Layer9;
			
			desc.mLockTime = 0.2f;
			desc.mMoveBackTime = 2.5f;
			
			desc.mAuto = true;
			
			
			
		}	
		BladeGame.mBladeGame.createBlade( 109, BladeType.TacticalKnife, desc );	
		
		
		float len=650;
		float rot= 0.97f;
		desc=new BladeDesc() ;
		if ( desc != null )
		{
			desc.mScale = 0.9f;			
			desc.mPos0.set(Game.mScreenX * 0.83f, Game.mScreenY * 0.88f );	
			// len 650 at rot 0.97 gives an offset of about (367, 536). mRot0 = π/2 - 0.97 ≈ 0.60,
			// and mRot1 ≈ 0.10.
			desc.mPos1.set(desc.mPos0.mX + len* UnityEngine.Mathf.Cos(rot), desc.mPos0.mY + len*UnityEngine.Mathf.Sin(rot) );
			desc.mRot0  = UnityEngine.Mathf.PI/2 - rot;
		
			desc.mRot1 = desc.mRot0 - 0.5f;
		
		
			desc.mLayer= RenderLayer.Layer5;
			
			desc.mLockTime = 0.1f;
            desc.mMoveBackTime = 0.7f;
			
			
		}
		
		BladeGame.mBladeGame.createBlade( 105, BladeType.Base, desc );	
		
		StreamCreator.CloseCreatorStream();
	}
}
