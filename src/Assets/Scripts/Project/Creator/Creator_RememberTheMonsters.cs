/*
 * Builds a stage with two StageCounters (20, 21), a StageTimer (50), five FinalButtons and two
 * groups of four blades. The rule table links Base blades 101–104 and buttons 15–18 to the
 * counters by paired values. It then drives Drills 107–110 from counter 20 and Base blades 101–104
 * from counter 21. The Drills sit at the left and right edges, and the Base blades sit at the four
 * corners. Every object is created between StreamCreator.OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_RememberTheMonsters : StageCreator
{
	public Creator_RememberTheMonsters()
	{
	}
	
	public override string getName() { return "Remember the Monsters"; }
	public override string getDispName() { return "Rememberance"; }
	public override string getHint() { return "Dramatic? Sure, but once you look past the hard edges, the solution is really simple."; }
	public override int    getDifficulty() { return LevelDifficulty.Hard; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// The blade rows come in pairs keyed on codes 17 and 4, and each pair sends counter 20 the
		// same magnitude with opposite signs: 1 for 101, 2 for 102, 3 for 103 and 7 for 104. The
		// button rows send counter 21 the same magnitudes 1, 2, 3 and 7 for buttons 15–18,
		// matching blades 101–104 in order. The remaining rows key on counters 20 and 21 and
		// target the blades.
		int[] rules =
			{
				1, 1, 0,       50, 3, 1, 
				1, 1, 0,       20, 3, 0, 
				1, 1, 0,       21, 3, 0, 
				101, 17, 1,       20, 15, 1, 
				101, 4, 1,       20, 15, -1, 
				102, 17, 1,       20, 15, 2, 
				102, 4, 1,       20, 15, -2, 
				103, 17, 1,       20, 15, 3, 
				103, 4, 1,       20, 15, -3, 
				104, 17, 1,       20, 15, 7, 
				104, 4, 1,       20, 15, -7, 


				20, 14, 13,       107, 28, 65425, 
				20, 14, 13,       108, 28, 65426, 
				20, 14, 13,       109, 28, 65425, 
				20, 14, 13,       110, 28, 65426, 




				15, 9, 0,       21, 15, 1,  
				16, 9, 0,       21, 15, 2,  
				17, 9, 0,       21, 15, 3,  
				18, 9, 0,       21, 15, 7,  
				21, 14, 13,       101, 29, 69778, 
				21, 14, 13,       102, 29, 69778, 
				21, 14, 13,       103, 29, 69777, 
				21, 14, 13,       104, 29, 69777, 



			};
		
		// 108 ints / 6 gives 18 rules.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		// Button 10 sits at the centre. Buttons 15–18 form a square 0.175 of each screen dimension
		// away from it, with x/y fractions 0.675/0.325, 0.325/0.325, 0.675/0.675 and 0.325/0.675.
		// These four ids are the ones named in the button rows of the table.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.675f, Game.mScreenY * 0.325f));
		new FinalButton(16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.325f, Game.mScreenY * 0.325f));
		new FinalButton(17, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.675f, Game.mScreenY * 0.675f));
		new FinalButton(18, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.325f, Game.mScreenY * 0.675f));



		// Ids 20, 21 and 50 must match the ids the rule table uses for the counters and the timer.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		
		
		// side and movebacktimes are shared by the four Drills, then reassigned before the Base
		// blades are built.
		float side = 0.75f;

		float movebacktimes = 0.6f;

		BladeDesc bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			// Drills 107 and 109 share the left point (−0.05, 0.5), and 108 and 110 share the
			// right point (1.05, 0.5). In each Drill, mPos0 equals mPos1 and mRot0 equals mRot1.
			bd.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 0.5f);
			bd.mPos1 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 0.5f);
			// The four Drills are set at ±π/4 and ±3π/4, one per diagonal direction.
			bd.mRot0 = -Mathf.PI/4.0f;
			bd.mRot1 = -Mathf.PI/4.0f;
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = movebacktimes;	
			bd.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade(107, BladeType.Drill, bd);
			
			
		}

		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
			bd.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
			bd.mRot0 = Mathf.PI/4.0f;
			bd.mRot1 = Mathf.PI/4.0f;
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = movebacktimes;	
			bd.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade(108, BladeType.Drill, bd);
			
			
		}
		
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 0.5f);
			bd.mPos1 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 0.5f);
			bd.mRot0 = -3*Mathf.PI/4.0f;
			bd.mRot1 = -3*Mathf.PI/4.0f;
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = movebacktimes;	
			bd.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade(109, BladeType.Drill, bd);
			
			
		}
		
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
			bd.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
			bd.mRot0 = 3*Mathf.PI/4.0f;
			bd.mRot1 = 3*Mathf.PI/4.0f;
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = movebacktimes;	
			bd.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade(110, BladeType.Drill, bd);
			
			
		}
		
		// The reassignment of side to 0.7 applies only to the Base blades created from here on.
		side = 0.7f;
		
		movebacktimes = 0.6f;
		
		
		//第一个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			// Each Base blade sits just outside one corner (−0.05 or 1.05 of each dimension) and
			// changes angle from 54° to 21.6° off its reference line. For this blade that means
			// −126° to −158.4°.
			bd.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * -0.05f);
			bd.mPos1 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * -0.05f);
			bd.mRot0 = -(180 - 54) * Mathf.PI / 180.0f;
			bd.mRot1 = -(180 - 21.6f) * Mathf.PI / 180.0f;
			// Lock times rise by 1 per blade (1.5, 2.5, 3.5 and 4.5 for 101–104).
			bd.mLockTime = 1.5f;
			bd.mMoveBackTime = movebacktimes;		
			bd.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, bd);
			
			
		}
		
		// 第2个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * -0.05f);
			bd.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * -0.05f);
			// This is the mirror of 101 about the vertical centre line: the angles are negated and
			// mFlip is set.
			bd.mRot0 = (180 - 54) * Mathf.PI / 180.0f;
			bd.mRot1 = (180 - 21.6f) * Mathf.PI / 180.0f;
			bd.mLockTime = 2.5f;
			bd.mMoveBackTime = movebacktimes;		
			bd.mFlip = true;
			bd.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, bd);
			
			
		}
		
		// 第3个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 1.05f);
			bd.mPos1 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 1.05f);
			// This is the mirror of 101 about the horizontal centre line: it uses −54° to −21.6°
			// and sets mFlip.
			bd.mRot0 = -54 * Mathf.PI / 180.0f;
			bd.mRot1 = -21.6f* Mathf.PI / 180.0f;
			bd.mLockTime = 3.5f;
			bd.mMoveBackTime = movebacktimes;		
			bd.mFlip = true;
			bd.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
			
			
		}
		
		// 第4个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 1.05f);
			bd.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 1.05f);
			// The bottom-right corner uses the positive angles 54° to 21.6° without flipping.
			bd.mRot0 = 54 * Mathf.PI / 180.0f;
			bd.mRot1 = 21.6f * Mathf.PI / 180.0f;
			bd.mLockTime = 4.5f;
			bd.mMoveBackTime = movebacktimes;		
			bd.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, bd);
			
			
		}
		
		StreamCreator.CloseCreatorStream();
		
	}
	
	
}
