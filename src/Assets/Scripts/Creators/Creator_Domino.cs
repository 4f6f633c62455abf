/*
 * Builds the Domino stage by loading a flat integer rule table into the route manager and then
 * constructing two counters, one timer and five finish buttons, all between the open and close
 * calls on the creator stream. The table and the constructors share ids such as 20, 21 and 50.
 */
using UnityEngine;

public class Creator_Domino : StageCreator
{
#region ========== 생성자 ==========

	public Creator_Domino()
	{
	}

#endregion

	public override string getName(){
		return "Domino";
	}

	public override string getDispName(){
		return "Domino Effect";
	}
	public override string getHint(){
		return "It's all or nothing.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Normal;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// There are fifteen groups of six integers, and the blank lines between rows are layout
		// only.
		int[] ruleTables = new int[]{
			
			11,9,0,	20,5,0,
			
			12,9,0,	20,5,0,
			
			13,9,0,	20,5,0,
			
			14,9,0,	20,5,0,

			20,14,1,	50,25,30,
			
			50,4,0,	11,13,0,
			
			50,4,0,	12,13,0,
			
			50,4,0,	13,13,0,
			
			50,4,0,	14,13,0,
			
			50,4,0,	20,3,0,
			
			10,22,0,	21,5,0,
			
			21,14,2,	11,27,0,
			
			21,14,2,	12,27,0,
			
			21,14,2,	13,27,0,
			
			21,14,2,	14,27,0
		
		};
		
		// The rule count is Length/6, which is 90/6 = 15 here. Integer division would drop a
		// trailing partial group, so entries must be added in whole groups of six.
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		// Buttons 11 and 12 sit at 1.0 − 0.8 = 0.2 of the width, which mirrors buttons 13 and 14
		// at 0.8.
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * (1.0f - 0.8f), Game.mScreenY * 0.15f));
		
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * (1.0f - 0.8f), Game.mScreenY * 0.85f));
		
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.15f));
		
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.85f));

		StreamCreator.CloseCreatorStream();

	}
}
