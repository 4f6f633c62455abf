/*
 * Builds the High Noon stage: nine TacticalKnife blades, ids 101 to 109, share the screen centre
 * and are spaced evenly around it. Each blade k has its own chain in the rule table of two
 * StageCounters (20 + k and 30 + k) and one StageTimer (50 + k). The table's 63 records are nine
 * copies of one seven-record pattern that differ only in their ids. FinalButton 10 sits at the
 * centre.
 */
using UnityEngine;

public class Creator_HighNoon : StageCreator
{

    public Creator_HighNoon()
	{

	}

	public override string getName()
	{
		return "High Noon";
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

		StreamCreator.OpenCreatorStream(this);

		// All nine timer records in the table share this value, so changing it changes every
		// blade's chain at once.
		int timerDelay = 5;
		// For k = 3: blade 103 names counters 23 and 33, and counter 23 names blade 103. Counter
		// 33 names timer 53 with timerDelay and counters 23 and 33 with 0, and timer 53 names
		// blade 103. Adding a blade means adding all seven records plus the matching counters and
		// timer.
		int[] Rules =
		new int[]{
			101,43,0,21,5,0,
			101,40,0,31,5,0,
			
			102,43,0,22,5,0,
			102,40,0,32,5,0,
			
			103,43,0,23,5,0,
			103,40,0,33,5,0,
			
			104,43,0,24,5,0,
			104,40,0,34,5,0,
			
			105,43,0,25,5,0,
			105,40,0,35,5,0,
			
			106,43,0,26,5,0,
			106,40,0,36,5,0,
			
			107,43,0,27,5,0,
			107,40,0,37,5,0,
			
			108,43,0,28,5,0,
			108,40,0,38,5,0,
			
			109,43,0,29,5,0,
			109,40,0,39,5,0,
			
			21,14,1,101,38,204832,
			22,14,1,102,38,204832,
			23,14,1,103,38,204832,
			24,14,1,104,38,204832,
			25,14,1,105,38,204832,
			26,14,1,106,38,204832,
			27,14,1,107,38,204832,
			28,14,1,108,38,204832,
			29,14,1,109,38,204832,
			
			31,14,1,51,3,timerDelay,
			31,14,2,21,3,0,
			31,14,2,31,3,0,
			32,14,1,52,3,timerDelay,
			32,14,2,22,3,0,
			32,14,2,32,3,0,
			33,14,1,53,3,timerDelay,
			33,14,2,23,3,0,
			33,14,2,33,3,0,
			34,14,1,54,3,timerDelay,
			34,14,2,24,3,0,
			34,14,2,34,3,0,
			35,14,1,55,3,timerDelay,
			35,14,2,25,3,0,
			35,14,2,35,3,0,
			36,14,1,56,3,timerDelay,
			36,14,2,26,3,0,
			36,14,2,36,3,0,
			37,14,1,57,3,timerDelay,
			37,14,2,27,3,0,
			37,14,2,37,3,0,
			38,14,1,58,3,timerDelay,
			38,14,2,28,3,0,
			38,14,2,38,3,0,
			39,14,1,59,3,timerDelay,
			39,14,2,29,3,0,
			39,14,2,39,3,0,
			
			51,4,0,101,38,204833,
			52,4,0,102,38,204833,
			53,4,0,103,38,204833,
			54,4,0,104,38,204833,
			55,4,0,105,38,204833,
			56,4,0,106,38,204833,
			57,4,0,107,38,204833,
			58,4,0,108,38,204833,
			59,4,0,109,38,204833,
		};
		
		RouteManager.mRouteManager.loadRuleTableL(Rules.Length / 6, Rules);
		
		// Timer ids 51 to 59 and counter ids 21 to 29 and 31 to 39 must match the ids used in the
		// table above.
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(56, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(58, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(59, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(26, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(27, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(28, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(29, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new StageCounter(31, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(32, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(33, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(34, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(35, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(36, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(37, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(38, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(39, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		BladeDesc desc;
		int rect = 9;

		// Blade ids (101 + i), layers (1 + i) and angles all come from i, so the loop bound, rect
		// and the table's nine blades must agree. With rect = 9, i = 1 gives 2 * PI / 9, about
		// 0.698 rad.
		for(int i = 0; i < 9; ++i)
		{
			desc = new BladeDesc();
			if(desc != null)
			{
				desc.mScale = 0.47f;
				desc.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
				desc.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY  * 0.5f);
				desc.mRot0 = desc.mRot1 = i * 2 * Mathf.PI / rect;
				desc.mLayer = (RenderLayer)(1 + i);
				// Every blade gets the same mJustRot, so all nine keep their even spacing.
				desc.mJustRot = 0.012f;
				desc.mAuto = true;
				
				BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.TacticalKnife, desc);
			}
		}

		StreamCreator.CloseCreatorStream();
	}

}
