/*
 * Builds the Lethal Peacock stage from seven matching rule chains, seven timers, seven counters,
 * one finish button and a fan of seven drills. Chain k (k = 0..6) links counter 20+k, timer 50+k
 * and drill 101+k with the same opcodes. Only the value after 25 differs between chains: 30, 60,
 * 90, 50, 80, 40 and 70. A loop builds the drills, stepping one angle evenly across a fan that is
 * symmetric about 0.
 */
using UnityEngine;

public class Creator_Palmetto : StageCreator
{
#region ========== 생성자 ==========

	public Creator_Palmetto()
	{
	}

#endregion

	public override string getName(){
		return "Palmetto";
	}

	public override string getDispName(){
		return "Lethal Peacock";
	}
	public override string getHint(){
		return "You can take these in turn, just make sure they've stopped spinning.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Normal;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// The first seven rules start 1,1,0 on counters 20–26. The next seven pair timer 50+k with
		// counter 20+k, and six rules per chain follow. There are 336 values, which is 56 rules.
		int[] ruleTables = new int[]{
			1,1,0,	20,5,0,
			1,1,0,	21,5,0,
			1,1,0,	22,5,0,
			1,1,0,	23,5,0,
			1,1,0,	24,5,0,
			1,1,0,	25,5,0,
			1,1,0,	26,5,0,
			
			50,4,0,	20,5,0,
			
			51,4,0,	21,5,0,
			
			52,4,0,	22,5,0,
			
			53,4,0,	23,5,0,
			
			54,4,0,	24,5,0,
			
			55,4,0,	25,5,0,
			
			56,4,0,	26,5,0,
			
			20,14,1,	50,25,30,
			
			20,14,2,	101,27,0,
			
			20,14,2,	50,3,3,
			
			20,14,3,	101,27,1,
			
			20,14,3,	50,3,1,
			
			20,14,3,	20,3,0,
			
			21,14,1,	51,25,60,
			
			21,14,2,	102,27,0,
			
			21,14,2,	51,3,3,
			
			21,14,3,	102,27,1,
			
			21,14,3,	51,3,1,
			
			21,14,3,	21,3,0,
			
			22,14,1,	52,25,90,
			
			22,14,2,	103,27,0,
			
			22,14,2,	52,3,3,
			
			22,14,3,	103,27,1,
			
			22,14,3,	52,3,1,
			
			22,14,3,	22,3,0,
			
			23,14,1,	53,25,50,
			
			23,14,2,	104,27,0,
			
			23,14,2,	53,3,3,
			
			23,14,3,	104,27,1,
			
			23,14,3,	53,3,1,
			
			23,14,3,	23,3,0,
			
			24,14,1,	54,25,80,
			
			24,14,2,	105,27,0,
			
			24,14,2,	54,3,3,
			
			24,14,3,	105,27,1,
			
			24,14,3,	54,3,1,
			
			24,14,3,	24,3,0,
			
			25,14,1,	55,25,40,
			
			25,14,2,	106,27,0,
			
			25,14,2,	55,3,3,
			
			25,14,3,	106,27,1,
			
			25,14,3,	55,3,1,
			
			25,14,3,	25,3,0,
			
			26,14,1,	56,25,70,
			
			26,14,2,	107,27,0,
			
			26,14,2,	56,3,3,
			
			26,14,3,	107,27,1,
			
			26,14,3,	56,3,1,
			
			26,14,3,	26,3,0
			
			
		
		};
		
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);
		
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(56, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(26, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// The single finish button sits at mid-width, 0.89 of the height.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.89f));



		// Both distances act along the blade's angle: dist1 moves the start point off the base
		// point, and dist2 moves the end point off the start. When the angle is 0, their negative
		// values subtract from y.
		float	dist1 = -100;
		float	dist2 = -610;
		int		count = 7;

		// step = 0.85/7 ≈ 0.1214, and rot starts at 0.425 − 0.0607 ≈ 0.3643. The seven angles are
		// therefore 0.3643, 0.2429, 0.1214, ≈0, −0.1214, −0.2429 and −0.3643, with the middle
		// drill (i = 3) centred.
		float	step = (0.85f) / count;
		float	rot = ((step * count) * 0.5f) - step * 0.5f;

		for(int	i = 0;i < count;++i){

			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;

				bladeDesc.mRot1 = bladeDesc.mRot0 = rot;

				// For i = 3 (rot ≈ 0), mPos0 = (0.5X, 1.1Y − 100) and mPos1 = (0.5X, 1.1Y − 710).
				bladeDesc.mPos0.set(	Game.mScreenX * 0.5f + dist1 * Mathf.Sin(bladeDesc.mRot0), 
				                    	Game.mScreenY * 1.1f + dist1 * Mathf.Cos(bladeDesc.mRot0));

				bladeDesc.mPos1.set(	
					bladeDesc.mPos0.mX + dist2 * Mathf.Sin(bladeDesc.mRot0), 
					bladeDesc.mPos0.mY + dist2 * Mathf.Cos(bladeDesc.mRot0));

				// The layer is Layer1's integer value plus i. The ids 101 + i give 101–107, the
				// drill ids that the table names.
				bladeDesc.mLayer = (RenderLayer)((int)RenderLayer.Layer1 + i);

				bladeDesc.mLockTime = 14.0f;

				bladeDesc.mMoveBackTime = 1.7f;
				BladeGame.mBladeGame.createBlade(101 + i, BladeType.Drill, bladeDesc);
			}

			// The decrement comes after use, so the first drill gets the largest angle.
			rot -= step;

		}

		StreamCreator.CloseCreatorStream();

	}
}
