/*
 * Builds a stage around four small Base blades at the quarter points of the screen and two Drills
 * that sweep along the left and bottom edges. Its rule table starts the four Base blades, then
 * keeps each Drill (109, 110) re-triggering itself. Six FinalButtons sit on a circle, and every
 * object is created between StreamCreator.OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_Propeller : StageCreator
{
	public Creator_Propeller()
	{
	}
	
	public override string getName() { return "Propeller"; }
	public override string getDispName() { return "Spin Cycle"; }
	public override string getHint() { return "Those drill bits are mesmerizing, but they're just a distraction. You need to focus on bigger things."; }
	public override int    getDifficulty() { return LevelDifficulty.Hard; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// There are 14 six-int rules. The first ten start from id 1 and address blades 101–104
		// (two rows each) and the two Drills. The last four are keyed on the Drills themselves, so
		// each of 109 and 110 feeds rules that target itself again.
		int[] rules =
			{
				1, 1, 0,       101, 25, 122, 
				1, 1, 0,       101, 26, 1152,
				1, 1, 0,       102, 25, 122, 
				1, 1, 0,       102, 26, 1152,
				1, 1, 0,       103, 25, 122, 
				1, 1, 0,       103, 26, 1152, 
				1, 1, 0,       104, 25, 122, 
				1, 1, 0,       104, 26, 1152, 
				1, 1, 0,       109, 19, 0,
				1, 1, 0,       110, 19, 0,

				110, 4, 0,       110, 31, 0,
				110, 13, 0,      110, 19, 0,
				109, 4, 0,       109, 31, 0,
				109, 13, 0,      109, 19, 0,
	


			};
		
		// 84 ints / 6 gives 14 rules.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);

		// With radius 250 and six buttons the step is π/3. Button 11 sits at (cx, cy+250), and
		// button 12 sits about 217 from centre in x and 125 in y.
		float radius1 = 250f;
		float radius2 = 250f;
		int buttonCount = 6;
		float step = 0.0f;
		
		for (int i = 0; i < buttonCount; i ++)
		{
			new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + radius1 * Mathf.Sin(step), Game.mScreenY * 0.5f + radius2 * Mathf.Cos(step)));	
			
			step += 2 * Mathf.PI / buttonCount;
			
		}


		float side = 0.5f;
		
		//第一个
		BladeDesc bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f);
			bd.mPos1 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f);
			// Rotations are written in degrees and converted with π/180, so −(180−36) is −144°.
			// Blades 101 and 104 keep a single angle and set mJustRot to −0.06, with a lock time
			// of 3.
			bd.mRot0 = -(180 - 36) * Mathf.PI / 180.0f;
			bd.mRot1 = -(180 - 36) * Mathf.PI / 180.0f;
			bd.mLockTime = 3f;
			bd.mMoveBackTime = 0.6f;	
			bd.mJustRot = -0.06f;	
			bd.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, bd);
			
			
		}
		
		// 第2个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.25f);
			bd.mPos1 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.25f);
			// Blades 102 and 103 use two different angles (140.4° to 45°, and −39.6° to −135°)
			// with zero lock time.
			bd.mRot0 = 140.4f * Mathf.PI / 180.0f;
			bd.mRot1 = 45 * Mathf.PI / 180.0f;
			bd.mLockTime = 0f;
			bd.mMoveBackTime = 0.6f;		
			bd.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, bd);
			
			
		}
		
		// 第3个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.75f);
			bd.mPos1 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.75f);
			bd.mRot0 = -39.6f * Mathf.PI / 180.0f;
			bd.mRot1 = -(180 - 45)* Mathf.PI / 180.0f;
			bd.mLockTime = 0f;
			bd.mMoveBackTime = 0.6f;		
			bd.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
			
			
		}
		
		// 第4个
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = side;
			bd.mPos0 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f);
			bd.mPos1 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f);
			bd.mRot0 = 36 * Mathf.PI / 180.0f;
			bd.mRot1 = 36 * Mathf.PI / 180.0f;
			bd.mLockTime = 3f;
			bd.mMoveBackTime = 0.6f;	
			bd.mJustRot = -0.06f;
			bd.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, bd);
			
			
		}

		bd = new BladeDesc();

		if (bd != null)
		{
			bd.mScale = 0.8f;
			bd.mRot0 = -Mathf.PI / 2.0f;
			bd.mRot1 = -Mathf.PI / 2.0f;
			// Drill 110 keeps x at −0.02 of the width and spans y from 1.05 to −0.05, just past
			// both ends of the screen height.
			bd.mPos0.set(Game.mScreenX * -0.02f, Game.mScreenY * 1.05f);
			bd.mPos1.set(Game.mScreenX * -0.02f, Game.mScreenY * -0.05f);
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = 3.8f;
			bd.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade(110, BladeType.Drill, bd);
		}

		bd = new BladeDesc();
		
		if (bd != null)
		{
			bd.mScale = 1.1f;
			bd.mRot0 = 0;
			bd.mRot1 = 0;
			// Drill 109 keeps y at 1.05 and spans x from 1.05 to −0.05. Its move-back time is 2.8,
			// against 3.8 for 110, so the two Drills run at different rates.
			bd.mPos0.set(Game.mScreenX * 1.05f, Game.mScreenY * 1.05f);
			bd.mPos1.set(Game.mScreenX * -0.05f, Game.mScreenY * 1.05f);
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = 2.8f;
			bd.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade(109, BladeType.Drill, bd);
		}
		
		StreamCreator.CloseCreatorStream();
		
	}
	
	
}
