/*
 * Builds the Combination Blade stage from an 8-rule table, two finish buttons and three saws. One
 * is a small automatic saw, 101, just above the top edge. The other two are large saws, 103 and
 * 104, placed off-screen on mirrored diagonals. The table names all three saws and uses the local
 * dist in two rules, and no counters or timers are created.
 */
using UnityEngine;

public class Creator_Sawyer : StageCreator
{
#region ========== 생성자 ==========

	public Creator_Sawyer()
	{
	}

#endregion

	public override string getName(){
		return "Sawyer";
	}

	public override string getDispName(){
		return "Combination Blade";
	}
	public override string getHint(){
		return "Each of the saw blades triggers a motion, figure out which blade should go first.";
	}
	
	public override int getDifficulty(){
		return LevelDifficulty.Hard;
	}
	
	/// <summary>
	/// Creates the stage.
	/// </summary>
	public override void createStage(){

		StreamCreator.OpenCreatorStream(this);
		
		// This is the last value of two rules on 103, so changing it changes both.
		int dist = 700;		// 다른 칼이 나타날 타이머.

		// 0-1 evaluates to −1 and is the last value of three rules. Each row here is one rule: 48
		// values, 8 rules.
		int[] ruleTables = new int[]{
			1,1,0,101,35,80,
			
			1,1,0,101,10,0,
			
			1,1,0,103,3,dist,
			
			103,22,0,101,9,0-1,
			
			103,17,0,101,9,0-1,
			
			103,13,0,103,3,dist,
			
			104,17,0,101,9,0,
			
			104,13,0,101,11,0-1
		};
		
		
		RouteManager.mRouteManager.loadRuleTableL((ruleTables.Length/6),ruleTables);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.62f));
		
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
			new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.12f));
			

		// 위에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 0.35f;

				bladeDesc.mPos0.set(Game.mScreenX * 0.47f, -Game.mScreenY * 0.11f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.47f, -Game.mScreenY * 0.11f);
				bladeDesc.mRot1 = bladeDesc.mRot0 = Mathf.PI;
				bladeDesc.mLayer = RenderLayer.Layer1;

				bladeDesc.mAuto = true;

				// mJustRot is set only on this saw. mLockTime and mMoveBackTime are left at
				// BladeDesc's defaults.
				bladeDesc.mJustRot = -0.02f;
				
				BladeGame.mBladeGame.createBlade(101, BladeType.Saw, bladeDesc);
			}
		}

		// Both side saws share these distances. mPos0 lies dist1 = 1200 from the anchor, and mPos1
		// lies a further dist2 = 500 along the same angle.
		float	dist1 = 1200;
		float	dist2 = 500;

		// 왼쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;

				bladeDesc.mRot0 = bladeDesc.mRot1 = -0.85f;

				// With rot −0.85, sin ≈ −0.751 and cos ≈ 0.660. This gives mPos0 ≈ (0.28X − 902,
				// 0.6Y + 792) and mPos1 ≈ (0.28X − 1278, 0.6Y + 1122).
				bladeDesc.mPos0.set(	Game.mScreenX * 0.28f + dist1 * Mathf.Sin(bladeDesc.mRot0), 
											Game.mScreenY * 0.6f + dist1 * Mathf.Cos(bladeDesc.mRot0));

				bladeDesc.mPos1.set(	
					bladeDesc.mPos0.mX + dist2 * Mathf.Sin(bladeDesc.mRot0), 
					bladeDesc.mPos0.mY + dist2 * Mathf.Cos(bladeDesc.mRot0));

				bladeDesc.mLayer = RenderLayer.Layer3;

				bladeDesc.mLockTime = 1.0f;
				bladeDesc.mMoveBackTime = 2.0f;
				BladeGame.mBladeGame.createBlade(103, BladeType.Saw, bladeDesc);
			}
		}

		// 오른쪽에서 나오는 칼.
		{
			BladeDesc bladeDesc = new BladeDesc();
			if(bladeDesc != null){

				bladeDesc.mScale = 1.0f;

				bladeDesc.mRot0 = bladeDesc.mRot1 = 0.85f;

				// This mirrors saw 103: +0.85 flips the sine's sign, giving mPos0 ≈ (0.72X + 902,
				// 0.6Y + 792). The anchors at 0.28 and 0.72 are symmetric about mid-width.
				bladeDesc.mPos0.set(	Game.mScreenX * 0.72f + dist1 * Mathf.Sin(bladeDesc.mRot0), 
											Game.mScreenY * 0.6f + dist1 * Mathf.Cos(bladeDesc.mRot0));

				bladeDesc.mPos1.set(	
					bladeDesc.mPos0.mX + dist2 * Mathf.Sin(bladeDesc.mRot0), 
					bladeDesc.mPos0.mY + dist2 * Mathf.Cos(bladeDesc.mRot0));

				bladeDesc.mLayer = RenderLayer.Layer4;
				bladeDesc.mLockTime = 1.0f;
				bladeDesc.mMoveBackTime = 2.0f;
				bladeDesc.mFlip = true;
				BladeGame.mBladeGame.createBlade(104, BladeType.Saw, bladeDesc);
			}
		}
	
		// All three saws and both buttons are constructed before the stream is closed.
		StreamCreator.CloseCreatorStream();



	}
}
