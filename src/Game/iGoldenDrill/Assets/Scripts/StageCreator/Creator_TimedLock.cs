/*
 * Builds the "Timed Lock" stage from a rule table, counters 20, 22 and 23, final button 10 and two
 * blades on the vertical line x = 0.36. The table's first block belongs to blade 102 and its
 * second to blade 103. Its last eight rows are keyed on counters 20 and 23.
 */
using UnityEngine;

public class Creator_TimedLock : StageCreator {
	
	public Creator_TimedLock () : base () {
		
	}

	public override string getName()
	{
		return "Timed Lock";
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

		// There are 22 rows, which make 66 ints, so 11 two-row groups are passed.
		int[] ruleTable =
				{
					//开始
					102,	17,		0,
					22,		5,		0,
					102,	4,		0,
					22,		6,		0,
					102,	4,		0,
					20,		3,		0,
					102,	4,		0,
					23,		3,		0,

					103,	17,		0,
					23,		46,		22,
					103,	13,		0,
					20,		5,		0,
					103,	13,		0,
					20,		3,		0,

					23,		14,		1,
					20,		15,		10,
					20,		14,		11,
					103,	29,		131120,
					20,		14,		11,
					103,	47,		2,
					20,		14,		11,
					23,		15,		5,
				};
		
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		new StageCounter (20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (22, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter (23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.4f, Game.mScreenY * 0.5f));
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 1f;
			
			// Blade 103 moves from 0.93 to 1.2 of the height while turning from 0 to −0.25.
			bd.mPos0.set (Game.mScreenX * 0.36f, Game.mScreenY * 0.93f);
			bd.mPos1.set (Game.mScreenX * 0.36f, Game.mScreenY * 1.2f);
			
			bd.mRot0 = 0.0f;
			bd.mRot1 = -0.25f;
			
			bd.mLayer = RenderLayer.Layer3;
			
			bd.mLockTime = 1.0f;
			bd.mMoveBackTime = 1.7f;
			
			BladeGame.mBladeGame.createBlade (103, BladeType.Base, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 1f;
			
			// Blade 102 faces blade 103 from the opposite edge. It moves from −0.2 to −0.55 of the
			// height at a fixed −π and is flipped.
			bd.mPos0.set (Game.mScreenX * 0.36f, -Game.mScreenY * 0.2f);
			bd.mPos1.set (Game.mScreenX * 0.36f, -Game.mScreenY * 0.55f);
			
			bd.mRot0 = bd.mRot1 = -Mathf.PI;
			
			bd.mLayer = RenderLayer.Layer2;
			
			// Blade 102 locks for 4 and moves back in 1.1, while blade 103 uses 1.0 and 1.7.
			bd.mLockTime = 4f;
			bd.mMoveBackTime = 1.1f;
			bd.mFlip = true;
			
			BladeGame.mBladeGame.createBlade (102, BladeType.Base, bd);
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
