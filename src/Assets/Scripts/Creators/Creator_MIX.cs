/*
 * Builds the Dodging Keen stage from a 14-rule table, two timers, two counters, three finish
 * buttons and five blades. The table splits into two chains with matching opcodes and values. One
 * chain covers counter 20, timer 50 and knife 107; the other covers counter 21, timer 51 and knife
 * 108. Knives 107 and 108 are automatic and mirrored at 0.1 and 0.9 of the width. The three bone
 * knives 103–105 are created but no rule names them.
 */
using UnityEngine;

public class Creator_MIX : StageCreator
{
#region ========== 생성자 ==========

	public Creator_MIX()
	{
	}

#endregion

	public override string getName(){
		return "MIX";
	}

	public override string getDispName(){
		return "Dodging Keen";
	}
	public override string getHint(){
		return "Tackle this one button at a time, learn how the knives move in turn.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Hard;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// Groups are cut by position, so 107,13,0 joins 50,25,80 as one rule, followed by
		// 50,4,0,20,5,0. The 108 chain splits the same way. There are 84 values, which is 14
		// rules.
		int[] ruleTables = new int[]{
			
			1,1,0,	20,5,0,
			
			1,1,0,	21,5,0,
			
			20,14,1,	107,29,524367,
			
			20,14,1,	107,19,0,
			
			20,14,1,	20,3,0,
			
			107,4,0,	107,29,524366,
			
			107,13,0,
			
			50,25,80,	50,4,0,	20,5,0,
			
			21,14,1,	108,29,524367,
			
			21,14,1,	108,19,0,
			
			21,14,1,	21,3,0,
			
			108,4,0,	108,29,524366,
			
			108,13,0,
			
			51,25,80,	51,4,0,	21,5,0
		
		};
		
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);

		// Timers 50 and 51 are the ids named in the two chains, one each.
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.25f));
		
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.15f, Game.mScreenY * 0.3f));
		
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 0.3f));
			
		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;
				// mPos0 and mPos1 are both at 1.15 of the height, below the screen. The rotation
				// runs from 0 to −2.9, and the mirrored knife 108 uses +2.9 with mFlip.
				bladeDesc.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.15f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.1f, Game.mScreenY * 1.15f);
				bladeDesc.mRot0 = 0.0f;
				bladeDesc.mRot1 = -2.9f;
				bladeDesc.mLayer = RenderLayer.Layer7;
				bladeDesc.mLockTime = 3.0f;
				bladeDesc.mMoveBackTime = 1.53f;

				bladeDesc.mAuto = true;

				BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, bladeDesc);
			}
		}
		
		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;
				// This is the right-hand twin of 107, with the same scale, times and auto flag.
				// Its mirrored x of 0.9 and positive rotation are why mFlip is set here.
				bladeDesc.mPos0.set(Game.mScreenX * 0.9f, Game.mScreenY * 1.15f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.9f, Game.mScreenY * 1.15f);
				bladeDesc.mRot0 = 0.0f;
				bladeDesc.mRot1 = 2.9f;
				bladeDesc.mLayer = RenderLayer.Layer8;
				bladeDesc.mLockTime = 3.0f;
				bladeDesc.mMoveBackTime = 1.53f;
				bladeDesc.mAuto = true;
				bladeDesc.mFlip = true;


				BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
			}
		}
		

		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;
				// This knife sits left of the screen at −0.1 of the width and is flipped. Knife
				// 104 mirrors it at 1.1 with opposite-signed rotations and no flip, so here the
				// flip is on the left knife, unlike the 107/108 pair.
				bladeDesc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 1.15f);
				bladeDesc.mPos1.set(-Game.mScreenX * 0.1f, Game.mScreenY * 1.15f);
				bladeDesc.mRot0 = -0.1f;
				bladeDesc.mRot1 = -0.45f;
				bladeDesc.mLayer = RenderLayer.Layer3;
				bladeDesc.mLockTime = 3.0f;
				bladeDesc.mMoveBackTime = 1.2f;
				bladeDesc.mFlip = true;

				BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bladeDesc);
			}
		}

		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;
				bladeDesc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 1.15f);
				bladeDesc.mPos1.set(Game.mScreenX * 1.1f, Game.mScreenY * 1.15f);
				bladeDesc.mRot0 = 0.1f;
				bladeDesc.mRot1 = 0.45f;
				bladeDesc.mLayer = RenderLayer.Layer4;
				bladeDesc.mLockTime = 3.0f;
				bladeDesc.mMoveBackTime = 1.2f;

				BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, bladeDesc);
			}
		}

		// 아래에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;
				// This is the only blade here whose two positions differ. It sits at x 0.5 and
				// runs from 0.955 to 1.3 of the height, with a lock time of 0.1 and a move-back
				// time of 3.0.
				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.955f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.3f);
				bladeDesc.mRot0 = bladeDesc.mRot1 = -0.03f;
				bladeDesc.mLayer = RenderLayer.Layer5;
				bladeDesc.mLockTime = 0.1f;
				bladeDesc.mMoveBackTime = 3.0f;

				BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bladeDesc);
			}
		}

		// Every object of this stage is constructed before this close call.
		StreamCreator.CloseCreatorStream();



	}
}
