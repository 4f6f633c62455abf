using UnityEngine;


public class Creator_LockedAndLinked : StageCreator
{
	public override string getName()
	{
		return "Locked And Linked";
	}
	
	public override string getDispName()
	{
		return "Locked and Linked";
	}
	
	public override string getHint()
	{
		return "Just be careful and methodical, the solution is easy, but getting there means you have to get all your fingers in just the right place.";
	}
	
	public override int getDifficulty(){return LevelDifficulty.Hard;}//Set the difficulty level of stage by levelDifficulty.cs static class
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		int[] l_table = //LaTeX description of handling routing rules
			{
	1 , 1 , 0 , 110 , 23 , 10 ,
	12 , 9 , 0 , 20 , 5 , 0 ,
	13 , 9 , 0 , 20 , 5 , 0 ,
	11 , 9 , 0 , 21 , 5 , 0 ,
	14 , 9 , 0 , 21 , 5 , 0 ,
	20 , 14 , 1 , 104 , 18 , 0 ,
	20 , 14 , 1 , 103 , 18 , 0 ,
	21 , 14 , 1 , 105 , 18 , 0 ,
	21 , 14 , 1 , 110 , 19 , 0 ,
	21 , 14 , 2 , 110 , 19 , 0 ,
	103 , 13 , 0 , 110 , 23 , 103 ,
	104 , 13 , 0 , 105 , 23 , 104 ,};
		// The row count is Length / 6, here 72 / 6 = 12.
		RouteManager.mRouteManager.loadRuleTableL(l_table.Length/6, l_table);

		// Buttons 10, 11 and 14 sit in the centre column at 0.4, 0.65 and 0.85 of the screen
		// height. Buttons 12 and 13 sit near the top corners, at 0.2 and 0.8 of the width and 0.15
		// of the height.
		FinalButton l_start_node = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));
		FinalButton l_start_node_L = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f));
		FinalButton l_start_node_rot = new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.85f));
		FinalButton l_button_node_0 = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.15f));
		FinalButton l_button_node_1 = new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.15f));
		// The counters take an ID and layers but no position. Their IDs 20 and 21 appear in the
		// rule table.
		StageCounter l_sc1 = new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		StageCounter l_sc2 = new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

		BladeDesc l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 1f;
			// The cleaver stays at x = -0.39 screen widths with a fixed rotation of -π/2. It
			// travels from the full screen height up to 0.1 of it.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* -0.39f, Game.mScreenY * 1.0f);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* -0.39f, Game.mScreenY * 0.1f);
			l_blade_desc.mRot0 = -Mathf.PI/2;
			l_blade_desc.mRot1 = -Mathf.PI/2;
			l_blade_desc.mLayer = RenderLayer.Layer9;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 1f;
			l_blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, l_blade_desc);
		}	
		// A height of 0 puts blades 102 and 101 at y = 0. Blades 104 and 103 use
		// l_button_2_height, which is 0.7.
		float l_button_1_height = 0f;
		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.7f;
			// Blade 102 sits left of the screen at x = -0.2 widths. Blade 101 mirrors it at x =
			// 1.2, with negated mRot0 and mRot1 and with mFlip set.
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* -0.2f, Game.mScreenY * l_button_1_height);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* -0.2f, Game.mScreenY * l_button_1_height);
			l_blade_desc.mRot0 = -Mathf.PI * 0.65f;
			// The same magnitude appears with a positive sign for blades 101 and 103 and a
			// negative sign for blade 104.
			l_blade_desc.mRot1 = -3.11017680168152f;
			l_blade_desc.mLayer = RenderLayer.Layer2;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, l_blade_desc);
		}	

		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.7f;
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 1.2f, Game.mScreenY * l_button_1_height);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 1.2f, Game.mScreenY * l_button_1_height);
			l_blade_desc.mRot0 = Mathf.PI * 0.65f;
			l_blade_desc.mRot1 = 3.11017680168152f;
			l_blade_desc.mLayer = RenderLayer.Layer1;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.6f;
			l_blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade(101, BladeType.Base, l_blade_desc);
		}
		float l_button_2_height = 0.7f;
		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.7f;
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* -0.2f, Game.mScreenY * l_button_2_height);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* -0.2f, Game.mScreenY * l_button_2_height);
			l_blade_desc.mRot0 = -Mathf.PI * 0.35f;
			l_blade_desc.mRot1 = -3.11017680168152f;
			l_blade_desc.mLayer = RenderLayer.Layer4;
			// In this stage mLocked is set only on blades 104, 103 and 105. Blades 101, 102 and
			// 110 keep the BladeDesc default.
			l_blade_desc.mLocked = 999999f;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, l_blade_desc);
		}

		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.7f;
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 1.2f, Game.mScreenY * l_button_2_height);
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 1.2f, Game.mScreenY * l_button_2_height);
			l_blade_desc.mRot0 = Mathf.PI * 0.35f;
			l_blade_desc.mRot1 = 3.11017680168152f;
			l_blade_desc.mLayer = RenderLayer.Layer3;
			l_blade_desc.mLocked = 999999f;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.6f;
			l_blade_desc.mFlip = true;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base, l_blade_desc);
		}

		l_blade_desc = new BladeDesc();
		if (l_blade_desc != null)
		{
			l_blade_desc.mScale = 0.7f;
			// mPos1 is assigned before mPos0, but both are set before createBlade, so the order
			// has no effect. Blade 105 slides vertically at x = 0.47 widths, from -0.10 to -0.55
			// of the height, both outside the 0 to mScreenY range.
			l_blade_desc.mPos1 = new VectF(Game.mScreenX* 0.47f, Game.mScreenY * -0.55f);
			l_blade_desc.mPos0 = new VectF(Game.mScreenX* 0.47f, Game.mScreenY * -0.10f);
			l_blade_desc.mRot0 = Mathf.PI;
			l_blade_desc.mRot1 = Mathf.PI;
			l_blade_desc.mLayer = RenderLayer.Layer10;
			l_blade_desc.mLocked = 999999f;
			l_blade_desc.mLockTime = 0f;
			l_blade_desc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, l_blade_desc);
		}

		StreamCreator.CloseCreatorStream();
	}
}
