/*
 * Builds a Hard stage of seven Drill blades in a centred row past the screen height, driven by a
 * large rule table. The table follows one pattern for each index i from 0 to 6. Timer 50+i ties to
 * counter 20+i, counter 20+i ties to id 101+i, id 101+i ties to counters 30 and 41+i, and counter
 * 41+i ties to counter 30. A final row links counter 30 to id 10, the final button. The
 * constructors create the timers and counters those rows name, and each drill takes its own lock
 * time from layerOffL.
 */
using UnityEngine;
using Route_State;

// Drill Ranking
public class Creator_DrillRanking : StageCreator {

	public Creator_DrillRanking(){}
	
	public override string getName() {
		return "Drill Ranking";
	}
	
	public override string getDispName() {
		return "Fingertips Only";
	}
	
	public override string getHint() {
		return "Drills are different, they're sharp in all directions. They're not as reliable as a blade so watch your fingers!";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}

	public override void createStage() {
	
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bladeDesc;

		// There are 86 rows of six ints, 516 values in all, and the count passed is 516/6 = 86. A
		// row with a missing or extra value would shift every row after it.
		int[] dataL	= new int[] {
			
			1,1,0,10,3,0,
			
			1,1,0,50,25,30,
			
			1,1,0,51,25,60,
			
			1,1,0,52,25,20,
			
			1,1,0,53,25,70,
			
			1,1,0,54,25,50,
			
			1,1,0,55,25,10,
			
			1,1,0,56,25,40,
			
			50,4,0,20,5,0,
			50,4,0,50,3,2,
			
			51,4,0,21,5,0,
			51,4,0,51,3,2,
			
			52,4,0,22,5,0,
			52,4,0,52,3,2,
			
			53,4,0,23,5,0,
			53,4,0,53,3,2,
			
			54,4,0,24,5,0,
			54,4,0,54,3,2,
			
			55,4,0,25,5,0,
			55,4,0,55,3,2,
			
			56,4,0,26,5,0,
			56,4,0,56,3,2,
			
			20,14,1,101,27,0,
			20,14,2,101,27,1,
			20,14,2,20,3,0,
			
			21,14,1,102,27,0,
			21,14,2,102,27,1,
			21,14,2,21,3,0,
			
			22,14,1,103,27,0,
			22,14,2,103,27,1,
			22,14,2,22,3,0,
			
			23,14,1,104,27,0,
			23,14,2,104,27,1,
			23,14,2,23,3,0,
			
			24,14,1,105,27,0,
			24,14,2,105,27,1,
			24,14,2,24,3,0,
			
			25,14,1,106,27,0,
			25,14,2,106,27,1,
			25,14,2,25,3,0,
			
			26,14,1,107,27,0,
			26,14,2,107,27,1,
			26,14,2,26,3,0,
			
			101,17,0,30,5,0, 
			101,17,0,41,3,10, 
			101,13,0,41,5,0,  
			
			102,17,0,30,5,0, 
			102,17,0,42,3,10,
			102,13,0,42,5,0,
			
			103,17,0,30,5,0, 
			103,17,0,43,3,10,
			103,13,0,43,5,0,
			
			104,17,0,30,5,0,  
			104,17,0,44,3,10,
			104,13,0,44,5,0,
			
			105,17,0,30,5,0,  
			105,17,0,45,3,10,
			105,13,0,45,5,0,
			
			106,17,0,30,5,0,  
			106,17,0,46,3,10,
			106,13,0,46,5,0,
			
			107,17,0,30,5,0,  
			107,17,0,47,3,10,
			107,13,0,47,5,0,
			
			41,14,1,41,3,0,  
			41,14,11,30,6,0, 
			41,14,11,41,3,0, 
			
			42,14,1,42,3,0,  
			42,14,11,30,6,0, 
			42,14,11,42,3,0, 

			43,14,1,43,3,0,  
			43,14,11,30,6,0, 
			43,14,11,43,3,0, 
			
			44,14,1,44,3,0,  
			44,14,11,30,6,0, 
			44,14,11,44,3,0, 
			
			45,14,1,45,3,0,  
			45,14,11,30,6,0, 
			45,14,11,45,3,0, 
			
			46,14,1,46,3,0,  
			46,14,11,30,6,0, 
			46,14,11,46,3,0, 
			
			47,14,1,47,3,0,  
			47,14,11,30,6,0, 
			47,14,11,47,3,0, 
			
			30,14,7,10,3,1,
		};

		RouteManager.mRouteManager.loadRuleTableL (dataL.Length/6, dataL);

		// One timer per group, ids 50 to 56, matching the first column of the seven timer rows.
		new StageTimer (50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (55, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (56, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// Counters 20 to 26, 30 and 41 to 47 cover every counter id the table names. Counter 30 is
		// shared by all seven groups.
		new StageCounter (20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (22, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (24, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (25, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (26, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new StageCounter (30, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new StageCounter (41, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (42, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (43, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (44, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (45, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (46, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (47, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX*0.5f, Game.mScreenY*0.23f));

		// Control blades
		int bladeCount				= 7;
		float lenBlade				= 132;
		float gap					= lenBlade/2;

		// Centres the row. The total width is 7*132 + 6*66 = 1320, half the leftover screen width
		// goes on the left, and lenBlade/2 steps from the row edge to the first blade's centre.
		// With a 1320-wide screen, pos0x is 66 and the centres fall at 66, 264, ... up to 1254,
		// 198 apart.
		float pos0x					= (lenBlade/2) + (Game.mScreenX - (bladeCount*lenBlade+(bladeCount-1)*gap))/2;
		float pos0y					= Game.mScreenY*1.4f;
		float pos1x					= pos0x;
		float pos1y					= Game.mScreenY*1.6f;
		
		// The multipliers peak in the middle: they rise 1, 3, 5, 7 up to index 3 and then fall 6,
		// 4, 2, alternating between the left and right sides.
		float[] layerOffL			= new float[] {
			1.0f,
			3.0f,
			5.0f,
			7.0f,
			6.0f,
			4.0f,
			2.0f,
		};
		
		for (int bladeI=0; bladeI<bladeCount; bladeI++ ) {
			
			bladeDesc = new BladeDesc ();
		
			if (bladeDesc != null) {
				
				bladeDesc.mScale 		= 1.0f;
				
				bladeDesc.mPos0.set	(pos0x + bladeI*(lenBlade + gap), pos0y);
				bladeDesc.mPos1.set	(pos1x + bladeI*(lenBlade + gap), pos1y);
				
				// Zero written in degrees-to-radians form. Both rotations are 0, so these drills
				// only move in y, from 1.4 to 1.6 of the screen height.
				bladeDesc.mRot0 		= 0.0f*(2.0f*Mathf.PI/360.0f);

				bladeDesc.mRot1 		= bladeDesc.mRot0;
				
				// Layer1 through Layer7, with names counting up from Blade01_TopRight4, both by
				// index.
				bladeDesc.mLayer 	= (RenderLayer)((int)RenderLayer.Layer1 + bladeI);
				// With the multipliers above, this gives lock times of 3.75, 9.25, 14.75, 20.25,
				// 17.5, 12.0 and 6.5 for indices 0 to 6.
				bladeDesc.mLockTime	= 1.0f + (layerOffL[bladeI])*2.75f;
				bladeDesc.mMoveBackTime	= 1.0f;
				
				BladeGame.mBladeGame.createBlade (BladeName.Blade01_TopRight4 + bladeI, BladeType.Drill, bladeDesc);
			}
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
