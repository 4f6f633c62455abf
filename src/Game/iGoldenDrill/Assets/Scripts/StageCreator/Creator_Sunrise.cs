/*
 * Builds the "Sunrise" stage from one saw, seven drills and final button 10. Saw 101 swings from
 * −0.8 to 0.8 at a point below the screen centre. The drills fan out on rays from a common centre.
 * The rule table pairs saw 101 with each drill 102–108 in turn, in order.
 */
using UnityEngine;

public class Creator_Sunrise : StageCreator {
	
	public Creator_Sunrise () : base () {
		
	}

	public override string getName()
	{
		return "Sunrise";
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
		
		// There are 16 rows, which make 48 ints, so 8 two-row groups are passed.
		int[] ruleTable =
				{
					//开始
					1,		1,		0,
					101,	25,		247,
					
					101,	17,		0,
					102,	19,		0,
					101,	17,		0,
					103,	19,		0,
					101,	17,		0,
					104,	19,		0,
					101,	17,		0,
					105,	19,		0,
					101,	17,		0,
					106,	19,		0,
					101,	17,		0,
					107,	19,		0,
					101,	17,		0,
					108,	19,		0,
				};
		
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.9f));
		
		bd = new BladeDesc ();
		if (bd != null) {
			bd.mScale = 0.75f;
			
			bd.mPos0.set (Game.mScreenX * 0.5f, Game.mScreenY * 1.2f);
			bd.mPos1.set (Game.mScreenX * 0.5f, Game.mScreenY * 1.2f);
			
			bd.mRot0 = -0.8f;
			bd.mRot1 =  0.8f;
			
			bd.mLayer = RenderLayer.Layer1;
			
			bd.mLockTime = 2.0f;
			bd.mMoveBackTime = 2.0f;
			
			BladeGame.mBladeGame.createBlade (101, BladeType.Saw, bd);
		}
		
		// Each drill starts 1950 units from the point (0.5·width, 1.05·height), and its second
		// position lies 900 units further along the same ray.
		float radius0 = 1950;
		float radius1 = 1950 + 900;
		float deltaRot = 0.31f;
		// The start angle is −π/2 − 0.93. Steps of 0.31 give seven angles symmetric about −π/2,
		// and the middle one (i = 3) is exactly −π/2.
		float rot = -Mathf.PI / 2 - 3 * deltaRot;
		for (int i = 0; i < 7; ++i) {
			bd = new BladeDesc ();
			if (bd != null) {
				bd.mScale = 1.0f;
				
				bd.mPos0.set (Game.mScreenX * 0.5f + radius0 * Mathf.Cos (rot), Game.mScreenY * 1.05f + radius0 * Mathf.Sin (rot));
				bd.mPos1.set (Game.mScreenX * 0.5f + radius1 * Mathf.Cos (rot), Game.mScreenY * 1.05f + radius1 * Mathf.Sin (rot));
				
				// The orientation is π/2 − rot, running from π + 0.93 at i = 0 to π − 0.93 at i =
				// 6.
				bd.mRot0 = bd.mRot1 = Mathf.PI / 2 - rot;
				
				bd.mLayer = (RenderLayer)(2 + i);
				
				bd.mLockTime = 0.5f;
				bd.mMoveBackTime = 1.2f;
				bd.mAuto = true;
				
				BladeGame.mBladeGame.createBlade (102 + i, BladeType.Drill, bd);
			}
			// Advances the angle after each drill.
			rot += deltaRot;
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
