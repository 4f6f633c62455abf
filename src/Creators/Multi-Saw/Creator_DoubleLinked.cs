/*
 * Builds the "Double Linked" stage: a four-row rule table, one final button near the centre and
 * six blades around it. Knives 101 and 102 slide straight along y with a 5 s lock. Bases 104 and
 * 105 slide along y on a shared column left of x = 0. Knives 106 and 107 pivot on a shared column
 * right of x = screenX. All creation sits between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_DoubleLinked : StageCreator
{
	public override string getName()
	{
		return "Double Linked";
	}
	
	public override string getDispName ()
	{
		return "Interconnected";
	}
	
	public override string getHint ()
	{
		return "Pay close attention here, everything's connected.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		int[] in0 = new int[]{1,1,0,104,23,102,1,1,0,105,23,102,1,1,0,106,23,101,1,1,0,107,23,101};
		// 24 ints at six per row give four rows.
		RouteManager.mRouteManager.loadRuleTableL(in0.Length/6,in0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2.0f, Game.mScreenY * 0.479f));
		
		BladeDesc b0 = new BladeDesc();
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// Angle 0 and fixed x; the knife slides 0.625 screen heights in +y from y = screenY.
			b0.mPos0.set(Game.mScreenX * 0.615f, Game.mScreenY);
			b0.mPos1.set(Game.mScreenX * 0.615f, Game.mScreenY + Game.mScreenY * 0.625f);
			b0.mRot0 = 0f;
			b0.mRot1 = 0f;
			b0.mLockTime = 5.0f;
			b0.mMoveBackTime = 0.6f;
			b0.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, b0);
		}
		
		// x is shared by bases 104 and 105, so one edit moves both; at -0.171 they sit left of x =
		// 0.
		float x = -0.171f;
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.95f;
			b0.mPos0.set(Game.mScreenX * x, Game.mScreenY * 0.053f);
			// Base 104 travels from y 0.053 to 2.1, while flipped base 105 goes from 0.95 to -1.1,
			// so the pair separate in opposite directions.
			b0.mPos1.set(Game.mScreenX * x, Game.mScreenY * 2.1f);
			b0.mRot0 = -Mathf.PI * 0.5f;
			b0.mRot1 = -Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.6f;
			b0.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, b0);
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.95f;
			b0.mPos0.set(Game.mScreenX * x, Game.mScreenY * 0.95f);
			b0.mPos1.set(Game.mScreenX * x, Game.mScreenY * - 1.1f);
			b0.mRot0 = -Mathf.PI * 0.5f;
			b0.mRot1 = -Mathf.PI * 0.5f;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.6f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(105, BladeType.Base, b0);
		}
		
		

		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			// x = 0.5 - 0.125 = 0.375 screen widths. The knife moves from y -0.021 to -0.65,
			// opposite in direction to knife 102.
			b0.mPos0.set(Game.mScreenX / 2.0f - Game.mScreenX * 0.125f, Game.mScreenY * -0.021f);
			b0.mPos1.set(Game.mScreenX / 2.0f - Game.mScreenX * 0.125f, Game.mScreenY * -0.65f);
			b0.mRot0 = Mathf.PI;
			b0.mRot1 = Mathf.PI;
			b0.mLockTime = 5.0f;
			b0.mMoveBackTime = 0.6f;
			b0.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, b0);
		}
		
		// Shared by knives 106 and 107 so they pivot on the same vertical line.
		float xx = 1.25f;
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			b0.mPos0.set(Game.mScreenX * xx, Game.mScreenY * 0.41f);
			b0.mPos1.set(Game.mScreenX * xx, Game.mScreenY * 0.41f);
			b0.mRot0 = Mathf.PI * 0.5f;
			// Knife 106 turns from 0.5π to 0.15π and knife 107 from 0.5π to 0.85π: mirror sweeps
			// of 0.35π either side of their common start angle.
			b0.mRot1 = 0.15f * Mathf.PI;
			b0.mLockTime = 0f;
			b0.mMoveBackTime = 0.6f;
			b0.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, b0);
		}

		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 1.0f;
			b0.mPos0.set(Game.mScreenX * xx, Game.mScreenY * 0.55f);
			b0.mPos1.set(Game.mScreenX * xx, Game.mScreenY * 0.55f);
			b0.mRot0 = Mathf.PI * 0.5f;
			b0.mRot1 = 0.85f * Mathf.PI;
			b0.mLockTime = 0.0f;
			b0.mMoveBackTime = 0.6f;
			b0.mFlip = true;
			b0.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, b0);
		}
		
		StreamCreator.CloseCreatorStream();
	}

}
