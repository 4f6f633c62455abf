/*
 * Builds the "Unnamed" stage between an open and a close of the creator stream. It loads a 29-row
 * rule table and starts a StageTimer. It then places nine FinalButtons in a symmetric pattern and
 * uses two loops to stack four cleavers and four smaller saws at screen centre. The cleavers get
 * mJustRot values that grow with each step, and the saws get the negatives of those values. Blade
 * ids and render layers come from the loop counter, so both loops must agree with the ids 101 to
 * 108 in the table.
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class Creator_Unnamed : StageCreator
{
	public override string getName() { return "Unnamed"; }
	public override string getDispName() { return "Unnamed"; }
	public override string getHint() { return "no comment."; }
	public override int getDifficulty() { return LevelDifficulty.Normal; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		{
			// The 174 ints make 174 / 6 = 29 rows. The value 50 opens the first row and the last
			// eight rows, and it is also the first StageTimer argument below. Rows for the
			// cleavers 101 to 104 carry 1400 (with 26) and 450 (with 25), while rows for the saws
			// 105 to 108 carry −380. The last eight rows each begin 50, 4, 1 and end with a value
			// from 11 to 18 followed by 3, 1.
			int[] ruleTable = { 1, 1, 0, 50, 3, 1, 1, 1, 0, 11, 3, 0, 1, 1, 0, 12, 3, 0, 1, 1, 0, 13, 3, 0, 1, 1, 0, 14, 3, 0, 1, 1, 0, 15, 3, 0, 1, 1, 0, 16, 3, 0, 1, 1, 0, 17, 3, 0, 1, 1, 0, 18, 3, 0, 1, 1, 0, 101, 26, 1400, 1, 1, 0, 101, 25, 450, 1, 1, 0, 102, 26, 1400, 1, 1, 0, 102, 25, 450, 1, 1, 0, 103, 26, 1400, 1, 1, 0, 103, 25, 450, 1, 1, 0, 104, 26, 1400, 1, 1, 0, 104, 25, 450, 1, 1, 0, 105, 26, -380, 1, 1, 0, 106, 26, -380, 1, 1, 0, 107, 26, -380, 1, 1, 0, 108, 26, -380, 50, 4, 1, 11, 3, 1, 50, 4, 1, 12, 3, 1, 50, 4, 1, 13, 3, 1, 50, 4, 1, 14, 3, 1, 50, 4, 1, 15, 3, 1, 50, 4, 1, 16, 3, 1, 50, 4, 1, 17, 3, 1, 50, 4, 1, 18, 3, 1 };
			RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length / 6, ruleTable);
		}
        {
            // The timer is never referenced again, so anything it does comes from its constructor.
            StageTimer stageTimer = new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        }
        {
            // The nine buttons are the centre point, points at 0.15 and 0.85 of height on the
            // vertical midline, points at 0.16 and 0.84 of width on the horizontal midline, and
            // four corners at x 0.27 or 0.73 and y 0.3 or 0.7.
            FinalButton finalBtn = new FinalButton((int)Button.Button10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.85f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.26999998f, Game.mScreenY * 0.3f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.26999998f, Game.mScreenY * 0.7f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.73f, Game.mScreenY * 0.3f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.73f, Game.mScreenY * 0.7f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.15f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.16f, Game.mScreenY * 0.5f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button17, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.84000003f, Game.mScreenY * 0.5f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button18, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        }
        {
            BladeDesc bDes = new BladeDesc();
            // For i = 0 to 3 this creates cleavers 101 to 104. mJustRot steps 0.012, 0.024, 0.036,
            // 0.048, and each blade is a fresh BladeDesc so no settings carry over.
            for (int i = 0; i < 4; i++)
            {
                bDes = new BladeDesc();
                if (bDes != null)
                {
                    bDes.mScale = 0.7f;
                    bDes.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                    bDes.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                    bDes.mRot0 = 0f;
                    bDes.mRot1 = 0f;
                    // The int is cast to RenderLayer, so the layer is whichever member has the
                    // underlying value 1 + i, that is 1 to 4.
                    bDes.mLayer = (RenderLayer)(1 + i);
                    bDes.mLockTime = 0f;
                    bDes.mMoveBackTime = 0.6f;
                    bDes.mFlip = true;
                    bDes.mJustRot = 0.012f * (i + 1);
                    BladeGame.mBladeGame.createBlade(101 + i, BladeType.Cleaver, bDes);
                }
            }
            // The second loop creates saws 105 to 108 on layers 5 + i (5 to 8) at the smaller
            // scale 0.55. Each saw's mJustRot is the negative of the cleaver's with the same i,
            // for example −0.036 against 0.036 when i = 2.
            for (int i = 0; i < 4; i++)
            {
                bDes = new BladeDesc();
                if (bDes != null)
                {
                    bDes.mScale = 0.55f;
                    bDes.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                    bDes.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                    bDes.mRot0 = 0f;
                    bDes.mRot1 = 0f;
                    bDes.mLayer = (RenderLayer)(5 + i);
                    bDes.mLockTime = 0f;
                    bDes.mMoveBackTime = 0.6f;
                    bDes.mFlip = true;
                    bDes.mJustRot = -0.012f * (i + 1);
                    BladeGame.mBladeGame.createBlade(105 + i, BladeType.Saw, bDes);
                }
            }
        }
		StreamCreator.CloseCreatorStream();
	}
}
