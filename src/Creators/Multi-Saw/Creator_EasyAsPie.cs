/*
 * Builds the "Easy as Pie" stage: a three-row rule table, six scattered final buttons, and two
 * loops that lay four horizontal bases and three vertical knives in a grid. The loops interleave
 * ids and render layers so each blade's id is 100 plus its layer. Bases get the odd values and
 * knives the even ones.
 */
using UnityEngine;

public class Creator_EasyAsPie : StageCreator
{
	public override string getName()
	{
		return "Easy as Pie";
	}
	
	public override string getDispName ()
	{
		return "Order Bound";
	}
	
	public override string getHint ()
	{
		return "These blades are all overlapping, the ones on top are going to be the safest place to start.";
	}
	
	public override int getDifficulty ()
	{
		return LevelDifficulty.Normal;
	}
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		
		int[] in0 = new int[]{1,1,0,104,23,103,1,1,0,107,23,102,1,1,0,101,23,106};
		RouteManager.mRouteManager.loadRuleTableL(in0.Length/6,in0);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.49f, Game.mScreenY * 0.52f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.29f, Game.mScreenY * 0.12f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.16f, Game.mScreenY * 0.39f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.38f, Game.mScreenY * 0.81f));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.59f, Game.mScreenY * 0.22f));
		new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.71f));
		
		// End x per row, in screen widths; indexed by n, so it needs at least four entries.
		float[] len0 = new float[]{1.9f,1.7f,1.9f,1.9f};
		
		BladeDesc b0 = new BladeDesc();
		for (int n = 0; n < 4;++n) {
			b0 = new BladeDesc();
			if (b0 != null)
			{
				b0.mScale = 0.8f;
				// Rows are 0.18 screen heights apart: n = 0..3 gives y = 0.18, 0.36, 0.54 and
				// 0.72. Each blade slides from x = screenX out to len0[n].
				b0.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * (0.18f + 0.18f * n));
				b0.mPos1 = new VectF(Game.mScreenX * len0[n], Game.mScreenY * (0.18f + 0.18f * n));
				b0.mRot0 = Mathf.PI * 0.5f;
				b0.mRot1 = Mathf.PI * 0.5f;
				b0.mLockTime = 0.0f;
				b0.mMoveBackTime = 0.8f;
				b0.mFlip = true;
				b0.mLayer = (RenderLayer) (1 + n * 2);
				// For n = 2 the layer is 5 and the id is 105.
				BladeGame.mBladeGame.createBlade(100 + (1 + n * 2), BladeType.Base, b0);
			}
		}
		
		// End y per column, in screen heights; it needs at least three entries for i.
		float[] len1 = new float[]{1.7f,1.9f,1.8f};

		for (int i = 0; i < 3;++i) {
			b0 = new BladeDesc();
			if (b0 != null)
			{
				b0.mScale = 0.95f;
				// Columns sit at x = 0.15, 0.45 and 0.75 screen widths, sliding from y = screenY
				// to len1[i].
				b0.mPos0 = new VectF(Game.mScreenX * (0.15f + 0.3f * i), Game.mScreenY * 1.0f);
				b0.mPos1 = new VectF(Game.mScreenX * (0.15f + 0.3f * i), Game.mScreenY * len1[i]);
				b0.mRot0 = 0f;
				b0.mRot1 = 0f;
				b0.mLockTime = 0.0f;
				b0.mMoveBackTime = 0.8f;
				b0.mFlip = true;
				b0.mLayer = (RenderLayer) (2 + i * 2);
				// i = 0..2 gives layers 2, 4 and 6 with ids 102, 104 and 106, which slot between
				// the bases.
				BladeGame.mBladeGame.createBlade(100 + (2 + i * 2), BladeType.BoneKnife, b0);
			}
		}
		
		StreamCreator.CloseCreatorStream();
	}

}
