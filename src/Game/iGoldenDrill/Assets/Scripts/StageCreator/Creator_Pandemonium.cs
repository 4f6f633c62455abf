/*
 * Builds the "Pandemonium" stage from the longest rule table here, eleven stage timers, eleven
 * stage counters, three final buttons and five drills. The drills all share one spot and one
 * angle. The table gives each drill n = 103…107 its own counters 2x and 3x, and its own timers 5x
 * and 6x, where x is the last digit of n. The per-drill blocks are laid out alike: rows copied for
 * one drill are copied for all five with the digits changed. Timer 50 and counter 20 are shared
 * across all drills.
 */
using UnityEngine;

public class Creator_Pandemonium : StageCreator {
	
	public Creator_Pandemonium () : base () {
		
	}

	public override string getName()
	{
		return "Pandemonium";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bd;
		
		// Stagger between the start values of timers 53–57. The formula 1 + TIMER·k gives 1, 84,
		// 167, 250 and 333 for k = 0 to 4.
		int TIMER = 83;
		// The value set again on timers 53–57 at the end of each of their blocks, in the rows that
		// read 5x, 25, interval.
		int interval = 60;
		
		// The first 30 rows hold three setup pairs for each drill. Twelve rows start timers 53–57
		// and 50. After those come blocks keyed on timer 50, timers 53–57, counter 20, counters
		// 23–27, drills 103–107, counters 33–37 and timers 63–67.
		int[] ruleTable =
				{
					//开始
					1,		1,		0,
					103,	35,		64,
					1,		1,		0,
					103,	10,		0,
					1,		1,		0,
					23,		3,		2,
					1,		1,		0,
					104,	35,		64,
					1,		1,		0,
					104,	10,		0,
					1,		1,		0,
					24,		3,		2,
					1,		1,		0,
					105,	35,		64,
					1,		1,		0,
					105,	10,		0,
					1,		1,		0,
					25,		3,		2,
					1,		1,		0,
					106,	35,		64,
					1,		1,		0,
					106,	10,		0,
					1,		1,		0,
					26,		3,		2,
					1,		1,		0,
					107,	35,		64,
					1,		1,		0,
					107,	10,		0,
					1,		1,		0,
					27,		3,		2,
					
					1,		1,		0,
					53,		25,		1 + TIMER * 0,
					1,		1,		0,
					54,		25,		1 + TIMER,
					1,		1,		0,
					55,		25,		1 + TIMER * 2,
					1,		1,		0,
					56,		25,		1 + TIMER * 3,
					1,		1,		0,
					57,		25,		1 + TIMER * 4,
					1,		1,		0,
					50,		3,		2,
					
					50,		4,		0,
					20,		5,		0,
					
					53,		4,		0,
					23,		5,		0,
					53,		4,		0,
					103,	9,		0,
					53,		4,		0,
					53,		25,		interval,
					
					54,		4,		0,
					24,		5,		0,
					54,		4,		0,
					104,	9,		0,
					54,		4,		0,
					54,		25,		interval,
					
					55,		4,		0,
					25,		5,		0,
					55,		4,		0,
					105,	9,		0,
					55,		4,		0,
					55,		25,		interval,
					
					56,		4,		0,
					26,		5,		0,
					56,		4,		0,
					106,	9,		0,
					56,		4,		0,
					56,		25,		interval,
					
					57,		4,		0,
					27,		5,		0,
					57,		4,		0,
					107,	9,		0,
					57,		4,		0,
					57,		25,		interval,
					
					20,		14,		1,
					103,	27,		0,
					20,		14,		1,
					104,	27,		0,
					20,		14,		1,
					105,	27,		0,
					20,		14,		1,
					106,	27,		0,
					20,		14,		1,
					107,	27,		0,
					20,		14,		1,
					50,		3,		3,
					
					20,		14,		2,
					103,	27,		1,
					20,		14,		2,
					104,	27,		1,
					20,		14,		2,
					105,	27,		1,
					20,		14,		2,
					106,	27,		1,
					20,		14,		2,
					107,	27,		1,
					20,		14,		2,
					50,		3,		2,
					20,		14,		2,
					20,		3,		0,
					
					23,		14,		6,
					103,	11,		-1,
					23,		14,		6,
					23,		3,		0,
					24,		14,		6,
					104,	11,		-1,
					24,		14,		6,
					24,		3,		0,
					25,		14,		6,
					105,	11,		-1,
					25,		14,		6,
					25,		3,		0,
					26,		14,		6,
					106,	11,		-1,
					26,		14,		6,
					26,		3,		0,
					27,		14,		6,
					107,	11,		-1,
					27,		14,		6,
					27,		3,		0,
					
					103,	43,		0,
					33,		5,		0,
					104,	43,		0,
					34,		5,		0,
					105,	43,		0,
					35,		5,		0,
					106,	43,		0,
					36,		5,		0,
					107,	43,		0,
					37,		5,		0,
					
					33,		14,		1,
					103,	51,		1,
					33,		14,		1,
					63,		3,		3,
					34,		14,		1,
					104,	51,		1,
					34,		14,		1,
					64,		3,		3,
					35,		14,		1,
					105,	51,		1,
					35,		14,		1,
					65,		3,		3,
					36,		14,		1,
					106,	51,		1,
					36,		14,		1,
					66,		3,		3,
					37,		14,		1,
					107,	51,		1,
					37,		14,		1,
					67,		3,		3,
					
					63,		4,		0,
					103,	51,		0,
					63,		4,		0,
					33,		3,		0,
					64,		4,		0,
					104,	51,		0,
					64,		4,		0,
					34,		3,		0,
					65,		4,		0,
					105,	51,		0,
					65,		4,		0,
					35,		3,		0,
					66,		4,		0,
					106,	51,		0,
					66,		4,		0,
					36,		3,		0,
					67,		4,		0,
					107,	51,		0,
					67,		4,		0,
					37,		3,		0,
				};
		
		// There are 170 rows, which make 510 ints, so 85 two-row groups are passed.
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		// Timer ids 50, 53–57 and 63–67 are exactly the 5x and 6x numbers that appear in the
		// table.
		new StageTimer (50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (55, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (56, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (57, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (63, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (64, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (65, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (66, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (67, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// Counter ids 20, 23–27 and 33–37 are exactly the 2x and 3x numbers that appear in the
		// table.
		new StageCounter (20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (24, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (25, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (26, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (27, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (33, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (34, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (35, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (36, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (37, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// None of the button ids 10–12 appears in this table.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.8f, Game.mScreenY * 0.8f));
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.74f, Game.mScreenY * 0.62f));
		new FinalButton (12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.6f));
		
		// Five drills with ids 103–107 on layers 3–7, so each layer equals the id minus 100.
		for (int i = 0; i < 5; ++i) {
			bd = new BladeDesc ();
			if (bd != null) {
				bd.mScale = 1.2f;
				
				// The start and end positions are both the origin (0, 0), so this drill's
				// placement never varies.
				bd.mPos0.set (Game.mScreenX * 0.0f, Game.mScreenY * 0.0f);
				bd.mPos1.set (Game.mScreenX * 0.0f, Game.mScreenY * 0.0f);
				
				// All five drills use the same fixed angle π + 0.65; only id and layer differ
				// between them.
				bd.mRot0 = bd.mRot1 = Mathf.PI + 0.65f;
				
				bd.mLayer = (RenderLayer)(3 + i);
				
				// mJustRot is −0.01 for every drill, and auto and silent are set on all five.
				bd.mJustRot = -0.01f;
				
				bd.mAuto = true;
				bd.mSilent = true;
				
				BladeGame.mBladeGame.createBlade (103 + i, BladeType.Drill, bd);
			}
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
