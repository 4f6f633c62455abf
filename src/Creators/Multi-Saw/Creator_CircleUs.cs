/*
 * Builds the "Circle Us" stage. It loads a rule table, then places one final button and counters
 * 20 and 21. It creates three bases at the screen centre, three knives on three spokes around it,
 * and one auto blade far to the side. Every object is created between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_CircleUs : StageCreator
{
	public override string getName()
	{
		return "Circle Us";
	}
	
	public override string getDispName ()
	{
		return "Bring it Around";
	}
	
	public override string getHint ()
	{
		return "Retracting those knives in the right order is the only way through this one.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Hard;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		int[] in0 = new int[]{1,1,0,105,26,0,1,1,0,105,25,0,1,1,0,106,26,0,1,1,0,106,25,0,1,1,0,107,26,0,1,1,0,107,25,0,101,17,0,20,15,1,101,4,0,20,15,-1,102,17,0,20,15,10,102,4,0,20,15,-10,103,17,0,20,15,100,103,4,0,20,15,-100,20,14,111,21,5,0,21,14,1,104,19,0,21,14,1,105,33,179560,21,14,1,106,33,179560,21,14,1,107,33,179560,21,14,1,21,3,0};
		// The table is read as rows of six ints, so 108 ints give 18 rows; integer division would
		// drop any trailing partial row.
		RouteManager.mRouteManager.loadRuleTableL(in0.Length/6,in0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2.0f, Game.mScreenY / 2.0f));
		
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		//101 102 103 are blades
		
		BladeDesc b0 = new BladeDesc();
		
		float expandBig = Game.mScreenX * 0.961f;
		float expandSmall = Game.mScreenX * 0.26f;
		
		for (int n = 0; n < 3;++n) {
			b0 = new BladeDesc();
			if (b0 != null)
			{
				b0.mScale = 0.8f;
				// 2.0943952 is 2π/3, so the knives point at π/3, -π/3 and -π, 120 degrees apart.
				// For n = 0, sin = 0.866 and cos = 0.5, so mPos0 is the centre plus about (0.832,
				// 0.48) screen widths.
				b0.mRot1=b0.mRot0 = n * -2.0943952f + Mathf.PI / 3.0f ;
				b0.mPos0.set(Game.mScreenX / 2.0f + expandBig * Mathf.Sin(b0.mRot0), Game.mScreenY / 2.0f + expandBig * Mathf.Cos(b0.mRot0));
				// mPos1 continues along the same direction by expandSmall, so each knife travels
				// straight along its own spoke.
				b0.mPos1.set(b0.mPos0.mX + expandSmall * Mathf.Sin(b0.mRot0), b0.mPos0.mY + expandSmall * Mathf.Cos(b0.mRot0));
				b0.mLockTime = 3.0f;
				b0.mMoveBackTime = 1.0f;
				// Knives take layers 1 to 3 and bases take 5 to 7, leaving layer 4 for blade 104.
				b0.mLayer = (RenderLayer) (1 + n);
				BladeGame.mBladeGame.createBlade(101 + n, BladeType.BoneKnife, b0);
			}
			
			b0 = new BladeDesc();
			if (b0 != null)
			{
				b0.mScale = 0.67f;
				b0.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				b0.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				// All three bases share the centre and differ only in angle: 0, -2π/3 and -4π/3.
				b0.mRot1=b0.mRot0 = n * -(Mathf.PI * 2.0f / 3.0f);
				b0.mLockTime = 0f;
				b0.mMoveBackTime = 0.5f;
				b0.mJustRot = 0.027f;
				b0.mLayer = (RenderLayer) (5 + n);
				BladeGame.mBladeGame.createBlade(105 + n, BladeType.Base, b0);
			}
		}
		
		b0 = new BladeDesc();
		if (b0 != null)
		{
			b0.mScale = 0.2f;
			// x = 2.02 screen widths lies beyond x = screenX. The position is fixed, so only the
			// angle changes, from 0.5π to 0.9π.
			b0.mPos0.set(Game.mScreenX * 2.02f, Game.mScreenY * 0.1f);
			b0.mPos1.set(Game.mScreenX * 2.02f, Game.mScreenY * 0.1f);
			b0.mRot0 = Mathf.PI * 0.5f;
			b0.mRot1 = Mathf.PI * 0.9f;
			b0.mLockTime = 4.5f;
			b0.mMoveBackTime = 1.5f;
			b0.mAuto = true;
			
			b0.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, b0);
		}
		
		StreamCreator.CloseCreatorStream();
	}

}
