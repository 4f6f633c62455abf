/*
 * Builds one stage. After StreamCreator.OpenCreatorStream, createStage loads a rule table, places
 * four FinalButtons on a circle, and adds a StageCounter (20) and a StageTimer (50). It then
 * creates four auto Cleavers (101–104) that start outside the screen near its corners, and four
 * Base blades (105–108) fanned around the screen centre. It ends with CloseCreatorStream, so every
 * object is created between the open and close calls. The rules and the objects are linked only by
 * these shared numeric ids, so renumbering an object means changing every rule row that names it.
 */
using UnityEngine;

public class Creator_FourDiagonalCLeaver : StageCreator
{
	public Creator_FourDiagonalCLeaver()
	{
	}
	
	public override string getName() { return "Four Diagonal Cleaver"; }
	public override string getDispName() { return "Surrounded"; }
	public override string getHint() { return "Just go with the flow, you've got just enough space between those cleavers."; }
	public override int    getDifficulty() { return LevelDifficulty.Hard; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		// Each rule is six ints, laid out as two triples per row. The table holds 20 rows, which
		// is 120 ints, and every row names ids created below: 20, 50 and 101–108.
		int[] rules =
			{
				1, 1, 0,       105, 26, 50, 
				1, 1, 0,       106, 26, 50, 
				1, 1, 0,       107, 26, 50, 
				1, 1, 0,       108, 26, 50, 

				1, 1, 0,       105, 25, 132, 
				1, 1, 0,       106, 25, 132, 
				1, 1, 0,       107, 25, 132, 
				1, 1, 0,       108, 25, 132, 

				1, 1, 0,       20, 3, 0, 
				1, 1, 0,       50, 3, 3, 

				101, 13, 0,       20, 5, 0, 
				102, 13, 0,       20, 5, 0, 
				103, 13, 0,       20, 5, 0, 
				104, 13, 0,       20, 5, 0, 

				20, 14, 4,       50, 3, 2,
				20, 14, 4,       20, 3, 0,


				50, 4, 1,       101, 19, 0,
				50, 4, 1,       102, 19, 0,
				50, 4, 1,       103, 19, 0,
				50, 4, 1,       104, 19, 0,

			};
		
		// The rule count is rules.Length / 6, so 120 ints give 20 rules. Integer division would
		// silently drop a trailing partial row if a value were added or removed by mistake.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		float radius1 = 220f;
		float radius2 = 220f;
		int buttonCount = 4;
		float step = 0.0f;
		
		// Buttons 11..14 are spaced 2π/4 apart on a circle of radius 220 around the screen centre
		// (cx, cy), with Sin on x and Cos on y. The trace gives i=0 at (cx, cy+220), i=1 at
		// (cx+220, cy), i=2 at about (cx, cy−220) and i=3 at about (cx−220, cy).
		for (int i = 0; i < buttonCount; i ++)
		{
			new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + radius1 * Mathf.Sin(step), Game.mScreenY * 0.5f + radius2 * Mathf.Cos(step)));	
			
			step += 2 * Mathf.PI / buttonCount;
			
		}

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);


		// side scales all four Cleavers equally. The two arrays are indexed 0..3 in the order the
		// Cleavers are created, and currently every entry is 1.0.
		float side = 1.92f;
		float[] movebacktimes = {1.0f,  1.0f, 1.0f, 1.0f};
		float[] locktimes = {1.0f,  1.0f, 1.0f, 1.0f};

		BladeDesc bd = new BladeDesc();

		//第一个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mRot0 = -Mathf.PI/4.0f;
			bd.mRot1 = -Mathf.PI/4.0f;
			// Both points lie left of the 0..mScreenX range. mPos1 is offset from mPos0 by
			// +0.3·mScreenX and +0.3·mScreenY.
			bd.mPos0.set(Game.mScreenX * -1.52f, Game.mScreenY * 0.6f);
			bd.mPos1.set(Game.mScreenX * -1.22f, Game.mScreenY * 0.9f);
			bd.mLockTime = locktimes[0];
			bd.mMoveBackTime = movebacktimes[0];		
			bd.mAuto = true;	
			bd.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bd);
			
			
		}
		
		// 第2个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mRot0 = Mathf.PI/4.0f;
			bd.mRot1 = Mathf.PI/4.0f;
			// Mirrors the first Cleaver about x = 0.5·mScreenX (−1.52 becomes 2.52, −1.22 becomes
			// 2.22), with the rotation negated and mFlip set.
			bd.mPos0.set(Game.mScreenX * 2.52f, Game.mScreenY * 0.6f);
			bd.mPos1.set(Game.mScreenX * 2.22f, Game.mScreenY * 0.9f);
			bd.mLockTime = locktimes[1];
			bd.mMoveBackTime = movebacktimes[1];		
			bd.mAuto = true;	
			bd.mFlip = true;
			bd.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, bd);
			
			
		}
		
		// 第3个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mRot0 = Mathf.PI/4.0f;
			bd.mRot1 = Mathf.PI/4.0f;
			// Starts below the 0..mScreenY range (y 2.22 to 1.92) and moves 0.3·mScreenX in x.
			bd.mPos0.set(Game.mScreenX * 0.9f, Game.mScreenY * 2.22f);
			bd.mPos1.set(Game.mScreenX * 1.2f, Game.mScreenY * 1.92f);
			bd.mLockTime = locktimes[2];
			bd.mMoveBackTime = movebacktimes[2];		
			bd.mAuto = true;	
			bd.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade(103, BladeType.Cleaver, bd);
			
			
		}
		
		// 第4个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mRot0 = -Mathf.PI/4.0f;
			bd.mRot1 = -Mathf.PI/4.0f;
			// Mirrors the third Cleaver about x = 0.5·mScreenX (0.9 becomes 0.1, 1.2 becomes
			// −0.2), with the rotation negated and mFlip set.
			bd.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 2.22f);
			bd.mPos1.set(Game.mScreenX * -0.2f, Game.mScreenY * 1.92f);
			bd.mLockTime = locktimes[3];
			bd.mMoveBackTime = movebacktimes[3];		
			bd.mAuto = true;	
			bd.mFlip = true;
			bd.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade(104, BladeType.Cleaver, bd);
			
			
		}
		
		// 旋转固定刀
		for (int i = 0; i < 4; i ++)
		{
			bd = new BladeDesc();
			if (bd != null)
			{
				bd.mScale = 0.9f;
				bd.mRot0 = (i * 2 * Mathf.PI / 4.0f);
				bd.mRot1 = bd.mRot0;
				bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				float width = Game.mScreenX * 0.35f;
				// mPos1 lies 0.35·mScreenX from the centre along (Sin, Cos) of the rotation, the
				// same convention as the button loop. Blade 105+i is therefore offset in the same
				// direction as button 11+i.
				bd.mPos1.set(bd.mPos0.mX + width * Mathf.Sin(bd.mRot0), bd.mPos0.mY + width * Mathf.Cos(bd.mRot0));

				bd.mMoveBackTime = 0.6f;		
				// Lock times step by 0.8, giving 0.8, 1.6, 2.4 and 3.2 for i = 0..3.
				bd.mLockTime = 0.8f + i * 0.8f;		
				// Adding i to Layer1 yields the enum value i steps after it, one layer per blade.
				bd.mLayer = RenderLayer.Layer1 + i;
				BladeGame.mBladeGame.createBlade(((ushort)(105 + i)), BladeType.Base, bd);
				
				
			}
		}

		// Closes the stream opened at the top of createStage, after every object has been created.
		StreamCreator.CloseCreatorStream();
		
	}
	
	
}
