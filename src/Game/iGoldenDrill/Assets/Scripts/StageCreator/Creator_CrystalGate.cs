/*
 * Builds the "Crystal Gate" stage from a short rule table, counter 20, final button 10 and six
 * tactical knives. The knives come in three mirrored pairs fixed at the points (0, height) and
 * (width, height). The table's opening rows name the pairs 102/109, 107/106 and 105/103, which
 * match the two ids each loop pass creates. Each knife then has a four-row block tied to counter
 * 20.
 */
using UnityEngine;

public class Creator_CrystalGate : StageCreator {
	
	public Creator_CrystalGate () : base () {
		
	}

	public override string getName()
	{
		return "Crystal Gate";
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
		
		// There are 22 rows, which make 66 ints, so 11 two-row groups are passed to the loader.
		int[] ruleTable =
				{
					//开始
					1,		1,		0,
					10,		3,		0,
					1,		1,		0,
					102,	23,		109,
					1,		1,		0,
					107,	23,		106,
					1,		1,		0,
					105,	23,		103,
					
					109,	17,		0,
					20,		5,		0,
					109,	4,		0,
					20,		6,		0,
					106,	17,		0,
					20,		5,		0,
					106,	4,		0,
					20,		6,		0,
					103,	17,		0,
					20,		5,		0,
					103,	4,		0,
					20,		6,		0,
					
					20,		14,		3,
					10,		3,		1,
				};
		
		RouteManager.mRouteManager.loadRuleTableL (ruleTable.Length / 6, ruleTable);
		
		new StageCounter (20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new FinalButton (10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.5f, Game.mScreenY * 0.6f));
		
		// The lock time shared by all six knives.
		float timeToLock = 4.0f;
		for (int i = 0; i < 3; ++i) {
			// On pass i, index[i] and index2[i] give the layer and the id minus 100 of the left
			// and right knife. Pass 0 makes 109 and 102, pass 1 makes 106 and 107, and pass 2
			// makes 103 and 105.
			int[] index  = new int[]{9, 6, 3};
			int[] index2 = new int[]{2, 7, 5};
			
			bd = new BladeDesc ();
			if (bd != null) {
				bd.mScale = 1.0f;
				
				bd.mPos0.set (Game.mScreenX * 0.0f, Game.mScreenY * 1.0f);
				bd.mPos1.set (Game.mScreenX * 0.0f, Game.mScreenY * 1.0f);
				
				// The left knives fan out. At i = 0 a knife turns from 0 to −1.4, at i = 1 from
				// −0.12 to −1.28, and at i = 2 from −0.24 to −1.16, so each later knife swings
				// less.
				bd.mRot0 = -i * 0.12f;
				bd.mRot1 = -1.4f + i * 0.12f;
				
				bd.mLayer = (RenderLayer)index[i];
				
				bd.mLockTime = timeToLock;
				bd.mMoveBackTime = 2.0f;
				
				BladeGame.mBladeGame.createBlade (100 + index[i], BladeType.TacticalKnife, bd);
			}
			
			bd = new BladeDesc ();
			if (bd != null) {
				bd.mScale = 1.0f;
				
				bd.mPos0.set (Game.mScreenX * 1.0f, Game.mScreenY * 1.0f);
				bd.mPos1.set (Game.mScreenX * 1.0f, Game.mScreenY * 1.0f);
				
				// The right knives use the same angles with the sign reversed, and they also set
				// mFlip.
				bd.mRot0 =  i * 0.12f;
				bd.mRot1 =  1.4f - i * 0.12f;
				
				bd.mLayer = (RenderLayer)index2[i];
				
				bd.mLockTime = timeToLock;
				bd.mMoveBackTime = 2.0f;
				bd.mFlip = true;
				
				BladeGame.mBladeGame.createBlade (100 + index2[i], BladeType.TacticalKnife, bd);
			}
		}
		
		StreamCreator.CloseCreatorStream ();
	}
}
