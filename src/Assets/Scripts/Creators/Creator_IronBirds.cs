/*
 * Builds the Clay Pigeons stage by loading a 28-rule table, then creating two counters, three
 * finish buttons and six blades. Four small, silent tactical knives (103–106) form two pairs at
 * mid-width, one pair at 0.1 of the height and one at 0.4. Each pair uses rotations of opposite
 * sign and flips its second knife. Two larger base blades (101, 102) sit near the bottom corners.
 * In the table, counter 20 is tied to knives 103 and 104, and counter 21 to knives 105 and 106.
 */
using UnityEngine;

public class Creator_IronBirds : StageCreator
{
#region ========== 생성자 ==========

	public Creator_IronBirds()
	{
	}

#endregion

	public override string getName(){
		return "Iron Birds";
	}

	public override string getDispName(){
		return "Clay Pigeons";
	}
	public override string getHint(){
		return "Don't get impatient. I know you want to, but you're got to take your time of you're going to get cut.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Hard;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// The first twelve rules, each starting 1,1,0, set up knives 103 to 106. After them the
		// lone triples join their neighbours by position: 103,13,0 with 103,19,0 forms one rule,
		// and 103,26,0 with 20,5,0 forms the next. There are 168 values, which is 28 rules.
		int[] ruleTables = new int[]{
			1,1,0,103,26,2020,
			1,1,0,104,26,2020,
			1,1,0,105,26,2020,
			1,1,0,106,26,2020,
			
			1,1,0,103,29,262176,
			1,1,0,103,19,0,
			
			1,1,0,104,29,262176,
			1,1,0,104,19,0,
			
			1,1,0,105,29,262184,
			1,1,0,105,19,0,
			
			1,1,0,106,29,262184,
			1,1,0,106,19,0,
			
			103,13,0,	
			103,19,0,	103,26,0,	20,5,0,

			105,13,0,
			105,19,0,	105,26,0,	21,5,0,

			104,13,0,	
			104,19,0,

			106,13,0,
			106,19,0,
			
			20,14,1,	103,29,262177,
			
			20,14,1,	104,29,262177,

			20,14,2,	103,29,262176,
			
			20,14,2,	104,29,262176,
			
			20,14,2,	20,3,0,
			
			21,14,1,	105,29,262185,
			
			21,14,1,	106,29,262185,

			21,14,2,	105,29,262184,

			21,14,2,	106,29,262184,
		
			21,14,2,	21,3,0
		};
		
		// This stage creates no timer, and no rule names a 50-range id.
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);
		
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);


		// Button 10 is centred, while 11 and 12 mirror each other at 0.2 and 0.8 of the width.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.3f));
		
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.3f));

		// 위에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				// Knives 103 and 104 share position and scale but take rotations of equal size and
				// opposite sign, −1.97→−1.17 and 1.97→1.17. Knife 104 also sets mFlip.
				bladeDesc.mScale = 0.4f;

				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f);
				bladeDesc.mRot0 = -1.9707963f;
				bladeDesc.mRot1 = -1.1707964f;
				bladeDesc.mLayer = RenderLayer.Layer3;
				bladeDesc.mLockTime = 0.01f;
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

				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f);
				bladeDesc.mRot0 = 1.9707963f;
				bladeDesc.mRot1 = 1.1707964f;
				bladeDesc.mLayer = RenderLayer.Layer4;
				bladeDesc.mLockTime = 0.01f;
				bladeDesc.mMoveBackTime = 0.7f;
				bladeDesc.mFlip = true;
				bladeDesc.mSilent = true;
				BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bladeDesc);
			}
		}

		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.4f;

				// This pair uses the same layout as 103 and 104 but sits 0.3 of the height lower,
				// with a move-back time of 0.5 instead of 0.7.
				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
				bladeDesc.mRot0 = -1.9707963f;
				bladeDesc.mRot1 = -1.1707964f;
				bladeDesc.mLayer = RenderLayer.Layer5;
				bladeDesc.mLockTime = 0.01f;
				bladeDesc.mMoveBackTime = 0.5f;
				bladeDesc.mSilent = true;
				BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, bladeDesc);
			}
		}

		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.4f;

				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
				bladeDesc.mRot0 = 1.9707963f;
				bladeDesc.mRot1 = 1.1707964f;
				bladeDesc.mLayer = RenderLayer.Layer6;
				bladeDesc.mLockTime = 0.01f;
				bladeDesc.mMoveBackTime = 0.5f;
				bladeDesc.mFlip = true;
				bladeDesc.mSilent = true;
				BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, bladeDesc);
			}
		}

		// 왼쪽에서 나오는 칼.

		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.9f;

				// Unlike the knives, this blade's two points differ: y goes from 0.85 to 1.25 of
				// the height, past the bottom edge, at x 0.18. No rule in the table names 101 or
				// 102.
				bladeDesc.mPos0.set(Game.mScreenX * 0.18f, Game.mScreenY * 0.85f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.18f, Game.mScreenY * 1.25f);
				bladeDesc.mRot0 = bladeDesc.mRot1 = 0;
				bladeDesc.mLayer = RenderLayer.Layer1;
				bladeDesc.mLockTime = 0.5f;
				bladeDesc.mMoveBackTime = 1.5f;
				BladeGame.mBladeGame.createBlade(101, BladeType.Base, bladeDesc);
			}
		}

		// 오른쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.9f;

				// This mirrors blade 101 at x 0.82 (1 − 0.18), flipped and on Layer2.
				bladeDesc.mPos0.set(Game.mScreenX * 0.82f, Game.mScreenY * 0.85f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.82f, Game.mScreenY * 1.25f);
				bladeDesc.mRot0 = bladeDesc.mRot1 = 0;
				bladeDesc.mLayer = RenderLayer.Layer2;
				bladeDesc.mLockTime = 0.5f;
				bladeDesc.mMoveBackTime = 1.5f;
				bladeDesc.mFlip = true;
				BladeGame.mBladeGame.createBlade(102, BladeType.Base, bladeDesc);
			}
		}

		StreamCreator.CloseCreatorStream();

	}
}
