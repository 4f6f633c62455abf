/*
 * Builds the Magic Cross stage: four TacticalKnife blades close on the centre, where FinalButton
 * 10 sits. Two move vertically (103 from above y = mScreenY, 104 from y near 0) and two
 * horizontally (105 from the left, 106 from the right). In the rule table, blades 103 and 105 name
 * counters 33 and 35, those name 23 and 25, and those name blades 104 and 106.
 */
using UnityEngine;

public class Creator_MagicCross : StageCreator
{

    public Creator_MagicCross()
	{

	}

	public override string getName()
	{
		return "Magic Cross";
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

		// The 120 ints form 20 records, read six at a time rather than by line; for example, the
		// second record is 1,1,0,106,23,105. Counter 23's records with 1, 2 and 3 in the third
		// field give blade 104 a last field of 0, 1000 and -1000, and counter 25 does the same for
		// blade 106.
		int[] Rules =
		new int[]{
			1,1,0,104,23,
			103,1,1,0,106,23,
			105,1,1,0,104,44,-1000,
			1,1,0,106,44,-1000,
			103,17,0,35,
			3,1,103,13,0,
			33,5,0,103,13,0,
			33,3,0,105,17,0,
			33,3,1,105,13,0,
			35,5,0,105,13,0,
			35,3,0,33,14,2,
			23,5,0,35,14,2,
			25,5,0,23,14,1,
			104,44,0,23,14,2,
			104,44,1000,23,14,3,
			104,44,-1000,23,14,3,
			23,3,0,25,14,1,
			106,44,0,25,14,2,
			106,44,1000,25,14,3,
			106,44,-1000,25,14,3,
			25,3,0
		};

		RouteManager.mRouteManager.loadRuleTableL(Rules.Length / 6, Rules);

        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(33, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(35, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
		
		
		BladeDesc desc;

		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 0.545f;
			// Each blade is set slightly off centre (0.532 against 0.468 of mScreenX, 0.53 against
			// 0.485 of mScreenY) and moves 0.2 to 0.28 of a screen dimension outward.
			desc.mPos0.set(Game.mScreenX * 0.532f, Game.mScreenY * 1.000f);
			desc.mPos1.set(Game.mScreenX * 0.532f, Game.mScreenY * 1.2f);
			desc.mRot0 = desc.mRot1 = 0;
			desc.mLayer = RenderLayer.Layer3;
			desc.mLockTime = 0.5f;
			desc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, desc);
		}

		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 0.545f;
			desc.mPos0.set(Game.mScreenX * 0.468f, Game.mScreenY *0.004f);
			desc.mPos1.set(Game.mScreenX * 0.468f, -Game.mScreenY * 0.2f);
			desc.mRot0 = desc.mRot1 = Mathf.PI;
			desc.mLayer = RenderLayer.Layer4;
			desc.mLockTime = 0.5f;
			desc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, desc);
		}

		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 0.545f;
			desc.mPos0.set(-Game.mScreenX * 0.158f, Game.mScreenY * 0.53f);
			desc.mPos1.set(-Game.mScreenX * 0.44f, Game.mScreenY * 0.53f);
			desc.mRot0 = desc.mRot1 = -Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer5;
			desc.mLockTime = 0.5f;
			desc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, desc);
		}

		desc = new BladeDesc();		
		if(desc != null)
		{
			desc.mScale = 0.545f;
			desc.mPos0.set(Game.mScreenX * 1.16f,  Game.mScreenY * 0.485f);
			desc.mPos1.set(Game.mScreenX * 1.44f,  Game.mScreenY * 0.485f);
			desc.mRot0 = desc.mRot1 = Mathf.PI * 0.5f;
			desc.mLayer = RenderLayer.Layer6;
			desc.mLockTime = 0.5f;
			desc.mMoveBackTime = 1.2f;
			
			BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, desc);
		}

		StreamCreator.CloseCreatorStream();
	}

}
