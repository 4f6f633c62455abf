/*
 * Builds the "Cascade" stage from a rule table, seventeen stage timers, four final buttons with
 * ids 10–13 and eight cleaver blades with ids 101–108. The blades are made in a loop and share one
 * off-screen path to the left of the screen; they differ only in id and render layer. The table
 * gives each blade an eight-row block with its own timer (51–58). It also staggers the start of
 * timers 61–68 by COUNT in its opening rows. Numbers used in the table and in the constructor
 * calls must stay in step.
 */
using UnityEngine;

public class Creator_Cascade : StageCreator {
	
	public Creator_Cascade () : base () {
		
	}

	public override string getName()
	{
		return "Cascade";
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
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bd;
		
		// Spacing between the start values of timers 61–68. The formula 1 + k·COUNT gives 1, 20,
		// 39, 58, 77, 96, 115 and 134 for k = 0 to 7.
		int COUNT = 19;
		// The value placed after each of timers 51–58 at the end of its blade block.
		int interval = 50;
		
		// The opening 24 rows pair a 1,1,0 row with each setup row. Next come eight-row blocks for
		// blades 101–108, a block tying timer 50 to buttons 11–13, and two-row blocks that start
		// from timers 51–58 and 61–68.
		int[] ruleTable =
				{
					//开始
					1,		1,		0,
					50,		3,		5,
					1,		1,		0,
					11,		3,		0,
					1,		1,		0,
					12,		3,		0,
					1,		1,		0,
					13,		3,		0,
					1,		1,		0,
					61,		25,		1,
					1,		1,		0,
					62,		25,		1 + COUNT,
					1,		1,		0,
					63,		25,		1 + 2 * COUNT,
					1,		1,		0,
					64,		25,		1 + 3 * COUNT,
					1,		1,		0,
					65,		25,		1 + 4 * COUNT,
					1,		1,		0,
					66,		25,		1 + 5 * COUNT,
					1,		1,		0,
					67,		25,		1 + 6 * COUNT,
					1,		1,		0,
					68,		25,		1 + 7 * COUNT,

					101,	4,		0,
					101,	31,		0,
					101,	13,		0,
					101,	19,		0,
					101,	43,		0,
					101,	51,		1,
					101,	43,		0,
					51,		25,		interval,
					102,	4,		0,
					102,	31,		0,
					102,	13,		0,
					102,	19,		0,
					102,	43,		0,
					102,	51,		1,
					102,	43,		0,
					52,		25,		interval,
					103,	4,		0,
					103,	31,		0,
					103,	13,		0,
					103,	19,		0,
					103,	43,		0,
					103,	51,		1,
					103,	43,		0,
					53,		25,		interval,
					104,	4,		0,
					104,	31,		0,
					104,	13,		0,
					104,	19,		0,
					104,	43,		0,
					104,	51,		1,
					104,	43,		0,
					54,		25,		interval,
					105,	4,		0,
					105,	31,		0,
					105,	13,		0,
					105,	19,		0,
					105,	43,		0,
					105,	51,		1,
					105,	43,		0,
					55,		25,		interval,
					106,	4,		0,
					106,	31,		0,
					106,	13,		0,
					106,	19,		0,
					106,	43,		0,
					106,	51,		1,
					106,	43,		0,
					56,		25,		interval,
					107,	4,		0,
					107,	31,		0,
					107,	13,		0,
					107,	19,		0,
					107,	43,		0,
					107,	51,		1,
					107,	43,		0,
					57,		25,		interval,
					108,	4,		0,
					108,	31,		0,
					108,	13,		0,
					108,	19,		0,
					108,	43,		0,
					108,	51,		1,
					108,	43,		0,
					58,		25,		interval,
					
					50,		4,		0,
					11,		3,		1,
					50,		4,		0,
					12,		3,		1,
					50,		4,		0,
					13,		3,		1,
					
					51,		4,		0,
					101,	51,		0,
					52,		4,		0,
					102,	51,		0,
					53,		4,		0,
					103,	51,		0,
					54,		4,		0,
					104,	51,		0,
					55,		4,		0,
					105,	51,		0,
					56,		4,		0,
					106,	51,		0,
					57,		4,		0,
					107,	51,		0,
					58,		4,		0,
					108,	51,		0,
					
					61,		4,		0,
					101,	19,		0,
					62,		4,		0,
					102,	19,		0,
					63,		4,		0,
					103,	19,		0,
					64,		4,		0,
					104,	19,		0,
					65,		4,		0,
					105,	19,		0,
					66,		4,		0,
					106,	19,		0,
					67,		4,		0,
					107,	19,		0,
					68,		4,		0,
					108,	19,		0,
		};
		
		// There are 126 rows, which make 378 ints, so 378 / 6 passes 63 two-row groups.
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		// Timers 50–58 and 61–68 are exactly the timer ids named in the table; ids 59 and 60 are
		// never created.
		new StageTimer (50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (55, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (56, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (57, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (58, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (61, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (62, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (63, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (64, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (65, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (66, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (67, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer (68, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// Unlike stages that reuse id 10, each button here has its own id. They sit at (0.2, 0.2),
		// (0.6, 0.4), (0.4, 0.6) and (0.8, 0.8) of the screen.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.2f, Game.mScreenY * 0.2f));
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.6f, Game.mScreenY * 0.4f));
		new FinalButton (12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.4f, Game.mScreenY * 0.6f));
		new FinalButton (13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.8f, Game.mScreenY * 0.8f));

		// Eight blades with ids 101 + i. The render layer 1 + i keeps each layer equal to the id
		// minus 100.
		for (int i = 0; i < 8; ++i) {
			bd = new BladeDesc ();
			if (bd != null) {
				bd.mScale = 1.3f;
				// An x of −0.651 of the width puts every blade left of the visible area. Each
				// travels from y = −0.4 to 1.1 of the height at a fixed rotation of −π/2.
				bd.mPos0.set (-Game.mScreenX * 0.651f, -Game.mScreenY * 0.4f);
				bd.mPos1.set (-Game.mScreenX * 0.651f, Game.mScreenY * 1.1f);
				bd.mRot0 = bd.mRot1 = -Mathf.PI / 2;
				bd.mLayer = (RenderLayer)(1 + i);
				// A very short lock of 0.01 with a 3.0 move-back. Auto and silent are set on all
				// eight blades.
				bd.mLockTime = 0.01f;
				bd.mMoveBackTime = 3.0f;
				bd.mAuto = true;
				bd.mSilent = true;
				// The id counts up with i, matching the blade blocks 101–108 in the table.
				BladeGame.mBladeGame.createBlade (101 + i, BladeType.Cleaver, bd);
			}
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
