/*
 * Builds the Dancing on Edge stage by loading a 17-rule table, then a timer, two counters, a
 * 3-by-4 grid of twelve finish buttons and two automatic bone knives with ids 103 and 104, both of
 * which the table names. The knives are placed off-screen at −0.5 and 1.5 of the screen width, on
 * separate render layers 3 and 4.
 */
using UnityEngine;

public class Creator_FlourishButcher : StageCreator
{
#region ========== 생성자 ==========

	public Creator_FlourishButcher()
	{
	}

#endregion

	public override string getName(){
		return "Flourish Butcher";
	}

	public override string getDispName(){
		return "Dancing on Edge";
	}
	public override string getHint(){
		return "Careful, this one's going to take some concentration.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Normal;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// Rules are cut into consecutive groups of six by position, not by line layout. Each lone
		// 103,13,0 joins the values after it, so 103,13,0,103,19,0 forms one rule. The array holds
		// 102 values, which is 17 rules.
		int[] ruleTables = new int[]{
			1,1,0,103,29,393280,
			1,1,0,103,19,0,
			1,1,0,103,33,179303,
			
			1,1,0,50,25,50,
			50,4,0,104,29,393280,
			50,4,0,104,19,0,
			50,4,0,104,33,179303,
			
			103,26,0,	20,5,0,
			103,13,0,	
			103,19,0,	103,26,0,	21,5,0,
			103,13,0,	
			
			104,19,0,	20,14,1,	103,29,393281,
			
			20,14,2,	103,29,393280,
			
			20,14,2,	20,3,0,
			
			21,14,1,	104,29,393281,
			
			21,14,2,	104,29,393280,
			
			21,14,2,	21,3,0,
		
		};
		
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);

		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// 피니쉬 버튼을 만들어 준다.
		for(int	yy = 0;yy < 4;++yy){
			for(int	xx = 0;xx < 3;++xx){
				// Ids run 2 + xx + 3·yy, giving 2 to 13. For example, yy = 2 and xx = 1 give id 9,
				// placed at 0.5 of the width and 0.62 of the height.
				new FinalButton((ushort)(2 + xx + yy * 3), ExecuteLayer.Layer0, RenderLayer.Layer0,
					new VectF(Game.mScreenX * (0.15f + xx * 0.35f), Game.mScreenY * (0.12f + yy*0.25f)));
			}
		}


		// 왼쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.9f;

				// The two positions are equal, and the two rotations differ by 0.8 (−1.17 to
				// −1.97).
				bladeDesc.mPos0.set(-Game.mScreenX * 0.5f, Game.mScreenY * 0.2f);
				bladeDesc.mPos1.set(-Game.mScreenX * 0.5f, Game.mScreenY * 0.2f);
				bladeDesc.mRot0 = -1.1707964f;
				bladeDesc.mRot1 = -1.9707963f;
				bladeDesc.mLayer = RenderLayer.Layer3;
				bladeDesc.mLockTime = 0.1f;
				bladeDesc.mMoveBackTime = 1.8f;
				bladeDesc.mAuto = true;
				BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bladeDesc);
			}
		}

		// 오른쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.9f;

				// This mirrors knife 103 on the right, at 1.5 of the width and 0.4 of the height.
				// Its rotations also differ by 1.0, with a shorter lock time and move-back time.
				bladeDesc.mPos0.set(Game.mScreenX * 1.5f, Game.mScreenY * 0.4f);
				bladeDesc.mPos1.set(Game.mScreenX * 1.5f, Game.mScreenY * 0.4f);
				bladeDesc.mRot0 = 2.0707965f;
				bladeDesc.mRot1 = 1.0707964f;
				// Layer4, against the left knife's Layer3, keeps the two knives on separate render
				// layers.
				bladeDesc.mLayer = RenderLayer.Layer4;
				bladeDesc.mLockTime = 0.01f;
				bladeDesc.mMoveBackTime = 1.5f;
				bladeDesc.mAuto = true;
				BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, bladeDesc);
			}
		}

		StreamCreator.CloseCreatorStream();

	}
}
