/*
 * Builds the Big Blades stage: it loads an eight-record rule table, places FinalButton 10 at the
 * screen centre and creates six TacticalKnife blades. Four of them, ids 105 to 108, sit on the
 * four corners and only turn. Each of those has mPos0 equal to mPos1 and a quarter-turn gap
 * between mRot0 and mRot1. The rule table names ids 1 and 105 to 108, so the blade ids and the
 * table must be changed together. Every object is built between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_BigBlades : StageCreator
{

    public Creator_BigBlades()
	{

	}

	public override string getName()
	{
		return "Big Blades";
	}

	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// Four records start with 1,1,0 and name blades 105 to 108. The other four start with one
		// of those blade ids and name the same blade again, once with 13 in the second field and
		// once with 19.
		int[] Rules =
		new int[]{
			1,1,0,105,19,0,1,1,0,106,19,0,
			1,1,0,107,19,0,1,1,0,108,19,0,
			
			105,13,0,105,19,0,106,13,0,106,19,0,
			107,13,0,107,19,0,108,13,0,108,19,0,
		};
		
		// Integer division gives the record count, 48 / 6 = 8, so the table must stay a whole
		// number of six-int records.
		RouteManager.mRouteManager.loadRuleTableL(Rules.Length / 6,Rules);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f, Game.mScreenY*0.5f));
		
		BladeDesc desc;
		
		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1.1f;
			// Corner (0, mScreenY). Start and end positions match, so this blade turns from 0 to
			// -PI/2 in place.
			desc.mPos0.set(Game.mScreenX * 0f,Game.mScreenY * 1f);
			desc.mPos1.set(Game.mScreenX * 0f,Game.mScreenY * 1f);
			desc.mRot0 = 0;
			desc.mRot1 = -Mathf.PI*0.5f;
			desc.mLayer = RenderLayer.Layer5;
			desc.mLockTime = 0.05f;
			desc.mMoveBackTime = 2f;
			desc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1.1f;
			// Mirrors blade 105 on the opposite x edge and turns the other way, from 0 to +PI/2.
			desc.mPos0.set(Game.mScreenX * 1f, Game.mScreenY * 1f);
			desc.mPos1.set(Game.mScreenX * 1f, Game.mScreenY * 1f);
			desc.mRot0 = 0;
			desc.mRot1 = Mathf.PI*0.5f;
			desc.mLayer = RenderLayer.Layer6;
			desc.mLockTime = 0.05f;
			desc.mMoveBackTime = 2f;
			desc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1.1f;
			desc.mPos0.set(Game.mScreenX * 0f,Game.mScreenY * 0f);
			desc.mPos1.set(Game.mScreenX * 0f,Game.mScreenY * 0f);
			// Blades 107 and 108 sit on the y = 0 corners and each turns a quarter turn from -PI:
			// 107 to -PI/2 and 108 to -3PI/2.
			desc.mRot0 = -Mathf.PI;
			desc.mRot1 = -Mathf.PI*0.5f;
			desc.mLayer = RenderLayer.Layer7;
			desc.mLockTime = 0.05f;
			desc.mMoveBackTime = 2f;
			desc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();
		if(desc != null)
		{
			desc.mScale = 1.1f;
			desc.mPos0.set(Game.mScreenX * 1f, Game.mScreenY * 0f);
			desc.mPos1.set(Game.mScreenX * 1f, Game.mScreenY * 0f);
			desc.mRot0 = -Mathf.PI;
			desc.mRot1 = -Mathf.PI * 1.5f;
			desc.mLayer = RenderLayer.Layer8;
			desc.mLockTime = 0.05f;
			desc.mMoveBackTime = 2f;
			desc.mAuto = true;
			
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1.1f;
			// Blade 101 travels straight along x = 0.5 * mScreenX, from mScreenY to 1.6 *
			// mScreenY, with no turn. Its lock and move-back times are 2 s, against 0.05 s lock
			// time for the corner blades.
			desc.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 1f);
			desc.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 1.6f);
			desc.mRot0 = desc.mRot1 = 0;
			desc.mLayer = RenderLayer.Layer1;
			desc.mLockTime = 2f;
			desc.mMoveBackTime = 2f;
			
			BladeGame.mBladeGame.createBlade(101, BladeType.TacticalKnife, desc);
		}
		
		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 1.1f;
			// Blade 102 starts a third of a screen width left of x = 0 and ends almost a full
			// width left (-0.97), at mid height.
			desc.mPos0.set(-Game.mScreenX * 0.33f, Game.mScreenY * 0.5f);
			desc.mPos1.set(-Game.mScreenX*0.97f, Game.mScreenY * 0.5f);
			desc.mRot0 = desc.mRot1 = -Mathf.PI*0.5f;
			desc.mLayer = RenderLayer.Layer2;
			desc.mLockTime = 4f;
			desc.mMoveBackTime = 5f;
			
			BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, desc);
		}
		
		
		StreamCreator.CloseCreatorStream();
	}

}
