/*
 * Builds a stage with three FinalButtons in a row, a StageTimer (50), two auto Cleavers that sweep
 * horizontally past the top and bottom, and a TacticalKnife held across the middle. The rule table
 * starts Cleaver 110 immediately and Cleaver 109 from the timer, then keeps each Cleaver
 * re-triggering itself. Every object is created between StreamCreator.OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_RoadKill : StageCreator
{
	public Creator_RoadKill()
	{
	}
	
	public override string getName() { return "Road Kill"; }
	public override string getDispName() { return "Ride the Edge"; }
	public override string getHint() { return "Don't take your finger off that center blade, just roll out of the way."; }
	public override int    getDifficulty() { return LevelDifficulty.Hard; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		// There are seven six-int rules, and 42 ints / 6 gives 7. Cleaver 109's first rule is
		// keyed on timer 50, not on id 1, so it starts later than 110. Both Cleavers then get the
		// same pair of self-targeting rows.
		int[] rules =
			{
				1, 1, 0,       50, 3, 2, 
				1, 1, 0,       110, 19, 0, 



				50, 4, 0,        109, 19, 0,
				109, 4, 0,       109, 31, 0,
				109, 13, 0,      109, 19, 0,
				110, 4, 0,       110, 31, 0,
				110, 13, 0,      110, 19, 0,


			};
		
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);


		// The buttons are spaced 0.25·mScreenX apart on the horizontal centre line, at x fractions
		// 0.15, 0.4 and 0.65.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.5f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.5f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.65f, Game.mScreenY * 0.5f));



		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		
		
		// 第1个刀
		BladeDesc bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 0.9f;
			// Cleaver 110 runs along y = 1.35 from x 1.35 to −0.35, entirely outside the 0..1
			// range of both dimensions, with mFlip set. Cleaver 109 mirrors it at y = −0.35,
			// rotated by π.
			bd.mPos0 = new VectF(Game.mScreenX * 1.35f, Game.mScreenY * 1.35f);
			bd.mPos1 = new VectF(Game.mScreenX * -0.35f, Game.mScreenY *  1.35f);
			bd.mRot0 = 0;
			bd.mRot1 = 0;
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = 4.0f;		
			bd.mAuto = true;	
			bd.mFlip = true;
			bd.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, bd);
			
			
		}
		
		// 第2个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 0.9f;
			bd.mPos0 = new VectF(Game.mScreenX * 1.35f, Game.mScreenY * -0.35f);
			bd.mPos1 = new VectF(Game.mScreenX * -0.35f, Game.mScreenY *  -0.35f);
			bd.mRot0 = Mathf.PI;
			bd.mRot1 = Mathf.PI;
			bd.mLockTime = 0.1f;
			bd.mMoveBackTime = 4.0f;		
			bd.mAuto = true;	
			bd.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, bd);
			
			
		}
		
		// 第3个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 1f;
			// The knife moves from x −0.4 to 0.89 at mid-height, with a lock time of 5.1 and a
			// move-back time of 1.6.
			bd.mPos0 = new VectF(Game.mScreenX * -0.4f, Game.mScreenY * 0.51f);
			bd.mPos1 = new VectF(Game.mScreenX * 0.89f, Game.mScreenY *  0.51f);
			bd.mRot0 = -Mathf.PI/2.0f;
			bd.mRot1 = -Mathf.PI/2.0f;
			bd.mLockTime = 5.1f;
			bd.mMoveBackTime = 1.6f;		
			bd.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bd);
			
			
		}
		
		StreamCreator.CloseCreatorStream();
		
	}
	
	
}
