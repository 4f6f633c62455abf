/*
 * Builds the Sharp Mustachios stage by loading a 14-rule table and creating counter 20, timer 50,
 * four finish buttons and four blades. Two small, silent tactical knives (103, 104) share one
 * point at mid-width and 0.51 of the height. Two base blades (105, 106) are placed above the top
 * edge at 0.22 and 0.78 of the width. The table names the counter, the timer and all four blades.
 */
using UnityEngine;

public class Creator_MustachedClown : StageCreator
{
#region ========== 생성자 ==========

	public Creator_MustachedClown()
	{
	}

#endregion

	public override string getName(){
		return "Mustached Clown";
	}

	public override string getDispName(){
		return "Sharp Mustachios";
	}
	public override string getHint(){
		return "Sometimes you're going to grab life by the handle, sometimes the pointy end is best.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Normal;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// Groups are cut by position, so each lone 103,13,0 joins the values that follow it. This
		// gives the rules 103,13,0,50,3,4, then 103,13,0,105,23,105, then 103,13,0,106,23,106.
		// There are 84 values, which is 14 rules.
		int[] ruleTables = new int[]{
			1,1,0,103,26,2020,
			1,1,0,104,26,2020,
			
			1,1,0,104,23,103,
			1,1,0,50,3,5,
			
			1,1,0,105,23,105,
			1,1,0,106,23,106,
			
			50,4,0,	20,5,0,
			
			20,14,1,	103,19,0,
			
			20,14,1,	105,23,0,
			
			20,14,1,	106,23,0,
			
			20,14,1,	20,3,0,
			
			103,13,0,
			
			50,3,4,	103,13,0,
			
			105,23,105,	103,13,0,
			
			106,23,106
		
		};
		
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);
		
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// Buttons are created in the id order 10, 13, 11, 12. Button 13, at 0.38 of the height,
		// lies between button 10 at 0.7 and the pair 11/12 at 0.2.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7f));
		
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.38f));
		
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.23f, Game.mScreenY * 0.2f));
		
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.77f, Game.mScreenY * 0.2f));

		// 위에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.4f;

				// This point is 0.41 of the height lower than the matching knives in Clay Pigeons.
				// The lock time of 6.0 is set alike on both knives.
				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.51f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.51f);
				bladeDesc.mRot0 = -1.9707963f;
				bladeDesc.mRot1 = -1.1707964f;
				bladeDesc.mLayer = RenderLayer.Layer3;
				bladeDesc.mLockTime = 6.0f;
				bladeDesc.mMoveBackTime = 0.7f;
				bladeDesc.mSilent = true;
				BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladeDesc);
			}
		}

		// 위에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.4f;

				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.51f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.51f);
				bladeDesc.mRot0 = 1.9707963f;
				bladeDesc.mRot1 = 1.1707964f;
				// Knife 104 mirrors 103, with rotations of opposite sign, mFlip and Layer4 instead
				// of Layer3.
				bladeDesc.mLayer = RenderLayer.Layer4;
				bladeDesc.mLockTime = 6.0f;
				bladeDesc.mMoveBackTime = 0.7f;
				bladeDesc.mFlip = true;
				bladeDesc.mSilent = true;
				BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bladeDesc);
			}
		}

		// 왼쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.9f;

				// mPos0 at −0.5 and mPos1 at −1.2 of the height put both points above the screen,
				// and both rotations equal π. mLockTime and mMoveBackTime are left at BladeDesc's
				// defaults.
				bladeDesc.mPos0.set(Game.mScreenX * 0.22f, -Game.mScreenY * 0.5f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.22f, -Game.mScreenY * 1.2f);
				bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI;
				bladeDesc.mLayer = RenderLayer.Layer5;
				bladeDesc.mFlip = true;
				BladeGame.mBladeGame.createBlade(105, BladeType.Base, bladeDesc);
			}
		}

		// 오른쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.9f;

				// This mirrors blade 105 at 0.78 = 1 − 0.22 of the width, without mFlip.
				bladeDesc.mPos0.set(Game.mScreenX * 0.78f, -Game.mScreenY * 0.5f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.78f, -Game.mScreenY * 1.2f);
				bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI;
				bladeDesc.mLayer = RenderLayer.Layer6;
				BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladeDesc);
			}
		}

		StreamCreator.CloseCreatorStream();

	}
}
