/// <summary>
/// Builds a hard stage with four automatic knives and five buttons. The knives sit fixed at the
/// left and right screen edges, and each one's two rotation values differ by 0.69. The buttons form
/// a square with one more at the centre. createStage first loads a 48-row rule table, then creates
/// timers 50 and 53-56, counters 23-26, buttons 10-14 and blades 103-106. The table names these
/// objects by the same ids: timer 53 leads to blade 103, for example, and blade 103 leads to
/// counter 23.
/// </summary>
public class Creator_Oscillation :StageCreator
{
	// --------------------------------------------------------------------
	public override string getName()
	{
		return "Oscillation" ;
	}

	public override string getHint()
	{
		return "Be Fast." ;
	}

	public override int getDifficulty()
	{
		// Hard is also returned by Labyrinth, Lock Operator, Radiation Flood and Tandem in this
		// document; the other four stages return Easy.
		return	LevelDifficulty.Hard ;
	}

	public override void createStage()
	{
		// Every stage in this document builds all of its objects between this call and the
		// CloseCreatorStream call at the end of createStage.
		StreamCreator.OpenCreatorStream( this ) ;


			// The first argument, 48, matches the number of six-value rows, [00000] to [00047].
			// Each row is written as two triples of id, code and value. The ids reuse the numbers
			// given to the objects created below: 11-14 for buttons, 50 and 53-56 for timers,
			// 23-26 for counters and 103-106 for blades.
			RouteManager.mRouteManager.loadRuleTableL(
				48,
				new int[]{

						1,1,0, 11,3,0, //	[00000]
						1,1,0, 12,3,0, //	[00001]
						1,1,0, 13,3,0, //	[00002]
						1,1,0, 14,3,0, //	[00003]
						1,1,0, 50,3,3, //	[00004]
						1,1,0, 53,25,10, //	[00005]
						1,1,0, 54,25,40, //	[00006]
						1,1,0, 55,25,70, //	[00007]
						1,1,0, 56,25,100, //	[00008]
						1,1,0, 24,3,1, //	[00009]
						1,1,0, 25,3,2, //	[00010]
						1,1,0, 26,3,3, //	[00011],
						50,4,0, 11,3,1, //	[00012]
						50,4,0, 12,3,1, //	[00013]
						50,4,0, 13,3,1, //	[00014]
						50,4,0, 14,3,1, //	[00015]
						53,4,0, 103,19,0, //	[00016]
						54,4,0, 104,19,0, //	[00017]
						55,4,0, 105,19,0, //	[00018]
						56,4,0, 106,19,0, //	[00019]
						103,13,0, 23,5,0, //	[00020]
						103,13,0, 103,19,0, //	[00021]
						104,13,0, 24,5,0, //	[00022]
						104,13,0, 104,19,0, //	[00023]
						105,13,0, 25,5,0, //	[00024]
						105,13,0, 105,19,0, //	[00025]
						106,13,0, 26,5,0, //	[00026]
						106,13,0, 106,19,0, //	[00027]
						23,14,1, 103,45,1600, //	[00028], 
						23,14,2, 103,45,2400, //	[00029], 
						23,14,3, 103,45,3200, //	[00030], 
						23,14,4, 103,45,1000, //	[00031], 
						23,14,4, 23,3,0, //	[00032], 
						24,14,1, 104,45,1600, //	[00033], 
						24,14,2, 104,45,2400, //	[00034], 
						24,14,3, 104,45,3200, //	[00035], 
						24,14,4, 104,45,1000, //	[00036], 
						24,14,4, 24,3,0, //	[00037], 
						25,14,1, 105,45,1600, //	[00038], 
						25,14,2, 105,45,2400, //	[00039], 
						25,14,3, 105,45,3200, //	[00040], 
						25,14,4, 105,45,1000, //	[00041], 
						25,14,4, 25,3,0, //	[00042], 
						26,14,1, 106,45,1600, //	[00043], 
						26,14,2, 106,45,2400, //	[00044], 
						26,14,3, 106,45,3200, //	[00045], 
						26,14,4, 106,45,1000, //	[00046], 
						26,14,4, 26,3,0 //	[00047]
				}
			) ;


			// Timer 50 is the only timer that rows 12-15 pair with all four of buttons 11-14;
			// timers 53-56 each lead to one blade, 103-106, in rows 16-19.
			new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageTimer(53,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageTimer(54,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageTimer(55,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageTimer(56,ExecuteLayer.Layer0,RenderLayer.Layer0) ;

			// Rows 28-47 key each counter's values 1-4 to the blade ending in the same digit, 23
			// to 103 up to 26 to 106. Value 4 also has a row that targets the counter itself.
			new StageCounter(23,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageCounter(24,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageCounter(25,ExecuteLayer.Layer0,RenderLayer.Layer0) ;
			new StageCounter(26,ExecuteLayer.Layer0,RenderLayer.Layer0) ;


			// Button 10 sits at the screen centre and is the one button not named in the rule
			// table.
			new FinalButton(10
						   ,ExecuteLayer.Layer0
						   ,RenderLayer.Layer0
						   ,new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f)
						  ) ;
			// One offset serves both axes, so buttons 11-14 form a square 250 units from the
			// centre on x and y. On a 1000 by 800 screen, button 11 lands at (750, 650) and button
			// 14 at (250, 150).
			float	btn_off = 250 ;
			new FinalButton( 11
							,ExecuteLayer.Layer0
							,RenderLayer.Layer0
							,new VectF(Game.mScreenX * 0.5f + btn_off, Game.mScreenY * 0.5f + btn_off)
						   ) ;
			new FinalButton( 12
							,ExecuteLayer.Layer0
							,RenderLayer.Layer0
							,new VectF(Game.mScreenX * 0.5f + btn_off, Game.mScreenY * 0.5f - btn_off)
						   ) ;
			new FinalButton( 13
							,ExecuteLayer.Layer0
							,RenderLayer.Layer0
							,new VectF(Game.mScreenX * 0.5f - btn_off, Game.mScreenY * 0.5f + btn_off)
						   ) ;
			new FinalButton( 14
							,ExecuteLayer.Layer0
							,RenderLayer.Layer0
							,new VectF(Game.mScreenX * 0.5f - btn_off, Game.mScreenY * 0.5f - btn_off)
						   ) ;


			// All four blades below use this value as mMoveBackTime, so changing it retimes them
			// together.
			float move_time = 1.0f ;
			{	//-------------------

				BladeDesc	bld_desc = new BladeDesc() ;
				if( bld_desc != null )
				{
					bld_desc.mScale = 0.75f ;
					// Pos0 and Pos1 are equal, so this blade keeps one spot on the left edge at
					// 35% of the height; only its rotation values differ, -0.3 and -0.99.
					bld_desc.mPos0.set( Game.mScreenX * 0 , Game.mScreenY * 0.35f) ;
					bld_desc.mPos1.set( Game.mScreenX * 0 , Game.mScreenY * 0.35f) ;
					bld_desc.mRot0  = -0.3f ;
					bld_desc.mRot1  = bld_desc.mRot0 - 0.69f ;
					bld_desc.mLayer = RenderLayer.Layer3 ;
					bld_desc.mLockTime		= 0.01f ;
					bld_desc.mMoveBackTime	= move_time ;
					bld_desc.mAuto = true;
					BladeGame.mBladeGame.createBlade( 103 , BladeType.TacticalKnife , bld_desc ) ;
				}
			}
			{	//-------------------

				BladeDesc	bld_desc = new BladeDesc() ;
				if( bld_desc != null )
				{
					bld_desc.mScale = 0.75f ;
					bld_desc.mPos0.set( Game.mScreenX * 0 , Game.mScreenY * 0.65f) ;
					bld_desc.mPos1.set( Game.mScreenX * 0 , Game.mScreenY * 0.65f) ;
					// This blade sits lower on the same left edge, at 65% of the height, with
					// mFlip set; -PI + 0.3 is about -2.84, and adding 0.69 gives about -2.15.
					bld_desc.mRot0  = -PI + 0.3f ;
					bld_desc.mRot1  = bld_desc.mRot0 + 0.69f ;
					bld_desc.mLayer = RenderLayer.Layer4 ;
					bld_desc.mLockTime		= 0.01f ;
					bld_desc.mMoveBackTime	= move_time ;
					bld_desc.mFlip = true;
					bld_desc.mAuto = true;
					BladeGame.mBladeGame.createBlade( 104 , BladeType.TacticalKnife , bld_desc ) ;
				}
			}
			{	//-------------------

				BladeDesc	bld_desc = new BladeDesc() ;
				if( bld_desc != null )
				{
					bld_desc.mScale = 0.75f ;
					// Blades 105 and 106 repeat the left pair on the right edge at x = mScreenX
					// with reversed rotation signs: 0.30 to 0.99 here, against -0.3 to -0.99 for
					// blade 103.
					bld_desc.mPos0.set( Game.mScreenX * 1.0f , Game.mScreenY * 0.35f) ;
					bld_desc.mPos1.set( Game.mScreenX * 1.0f , Game.mScreenY * 0.35f) ;
					bld_desc.mRot0  =  0.30f ;
					bld_desc.mRot1  =  bld_desc.mRot0 + 0.69f ;
					bld_desc.mLayer = RenderLayer.Layer5 ;
					bld_desc.mLockTime		= 0.01f ;
					bld_desc.mMoveBackTime	= move_time ;
					bld_desc.mFlip = true;
					bld_desc.mAuto = true;
					BladeGame.mBladeGame.createBlade( 105 , BladeType.TacticalKnife , bld_desc ) ;
				}
			}
			{	//-------------------

				BladeDesc	bld_desc = new BladeDesc() ;
				if( bld_desc != null )
				{
					bld_desc.mScale = 0.75f ;
					bld_desc.mPos0.set( Game.mScreenX * 1.0f , Game.mScreenY * 0.65f) ;
					bld_desc.mPos1.set( Game.mScreenX * 1.0f , Game.mScreenY * 0.65f) ;
					// PI - 0.3 is about 2.84, and subtracting 0.69 gives about 2.15, the negatives
					// of blade 104's pair.
					bld_desc.mRot0  =  PI - 0.3f ;
					bld_desc.mRot1  =  bld_desc.mRot0 - 0.69f ;
					bld_desc.mLayer = RenderLayer.Layer6 ;
					bld_desc.mLockTime		= 0.01f ;
					bld_desc.mMoveBackTime	= move_time ;
					bld_desc.mAuto = true;
					BladeGame.mBladeGame.createBlade( 106 , BladeType.TacticalKnife , bld_desc ) ;
				}
			}//-------------------

		StreamCreator.CloseCreatorStream() ;
	}
}
