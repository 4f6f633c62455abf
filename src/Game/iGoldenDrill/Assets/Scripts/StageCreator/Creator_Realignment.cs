/*
 * Builds the "Realignment" stage from a rule table, counter 20, final buttons 10 and 11, and four
 * small tactical knives that share lock time 10. The table opens with a row naming button 11. It
 * then gives knives 108, 105, 103 and 101 a four-row block each, all tied to counter 20, and ends
 * with a pair that names 20 and 11. Two knives move vertically at x = 0.22, and the other two
 * cross each other diagonally.
 */
using UnityEngine;

public class Creator_Realignment : StageCreator {
	
	public Creator_Realignment () : base () {
		
	}

	public override string getName()
	{
		return "Realignment";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream (this);
		
		BladeDesc bd;
		
		// There are 20 rows, which make 60 ints, so 10 two-row groups are passed.
		int[] ruleTable =
				{
					//开始
					1,		1,		0,
					11,		3,		0,
					
					108,	17,		0,
					20,		5,		0,
					108,	4,		0,
					20,		6,		0,
					105,	17,		0,
					20,		5,		0,
					105,	4,		0,
					20,		6,		0,
					103,	17,		0,
					20,		5,		0,
					103,	4,		0,
					20,		6,		0,
					101,	17,		0,
					20,		5,		0,
					101,	4,		0,
					20,		6,		0,
					
					20,		14,		4,
					11,		3,		1,
				};
		
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		// The single counter that every knife block in the table uses.
		new StageCounter (20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		// Both buttons sit in the centre column, at 70% and 30% of the height; only 11 is named in
		// the table.
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));
		new FinalButton (11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.3f));
		
		// One lock time shared by all four knives, with a move-back of 2.0 on each.
		float lockTime = 10f;
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.5f;
			
			// Knife 108 moves from 0.45 to 0.85 of the height, and 105 moves from 0.15 to 0.56,
			// both at x = 0.22. Their paths overlap between 0.45 and 0.56.
			bd.mPos0.set (Game.mScreenX * 0.22f, Game.mScreenY * 0.45f);
			bd.mPos1.set (Game.mScreenX * 0.22f, Game.mScreenY * 0.85f);
			
			bd.mRot0 = bd.mRot1 = -Mathf.PI / 2;
			
			// The layer equals the id minus 100 for all four knives (8, 5, 3, 1).
			bd.mLayer = RenderLayer.Layer8;
			
			bd.mLockTime = lockTime;
			bd.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade (108, BladeType.TacticalKnife, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.5f;
			
			bd.mPos0.set (Game.mScreenX * 0.22f, Game.mScreenY * 0.15f);
			bd.mPos1.set (Game.mScreenX * 0.22f, Game.mScreenY * 0.56f);
			
			bd.mRot0 = bd.mRot1 = -Mathf.PI / 2;
			
			bd.mLayer = RenderLayer.Layer5;
			
			bd.mLockTime = lockTime;
			bd.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade (105, BladeType.TacticalKnife, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.5f;
			
			// Knives 103 and 101 cross: 103 goes from (0.27, 0.5) to (0.73, 0.91) and 101 does the
			// mirror, both at rotation 0.
			bd.mPos0.set (Game.mScreenX * 0.27f, Game.mScreenY * 0.5f);
			bd.mPos1.set (Game.mScreenX * 0.73f, Game.mScreenY * 0.91f);
			
			bd.mRot0 = 0.0f;
			bd.mRot1 = 0.0f;
			
			bd.mLayer = RenderLayer.Layer3;
			
			bd.mLockTime = lockTime;
			bd.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade (103, BladeType.TacticalKnife, bd);
		}
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.5f;
			
			bd.mPos0.set (Game.mScreenX * 0.73f, Game.mScreenY * 0.5f);
			bd.mPos1.set (Game.mScreenX * 0.27f, Game.mScreenY * 0.91f);
			
			bd.mRot0 = bd.mRot1 = 0.0f;
			
			bd.mLayer = RenderLayer.Layer1;
			
			bd.mLockTime = lockTime;
			bd.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade (101, BladeType.TacticalKnife, bd);
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
