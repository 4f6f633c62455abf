/*
 * Builds the "Connected" stage inside an open/close pair of creator-stream calls for this creator.
 * Within that pair it loads a six-row rule table into the shared RouteManager, places one
 * FinalButton at screen centre, and creates three Saw blades with ids 101 to 103, all anchored at
 * screen centre. The rule table contains those same values, 101 to 103.
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class Creator_Connected : StageCreator
{
    public override string getName() { return "Connected"; }
    public override string getDispName() { return "Connected"; }
    public override string getHint() { return "no comment."; }
    public override int getDifficulty() { return LevelDifficulty.Hard; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        {
            // Each row is six ints, so 36 ints give 36 / 6 = 6 rows; integer division would
            // silently drop any trailing partial row.
            int[] ruleTable = { 1, 1, 0, 101, 26, 0, 1, 1, 0, 102, 26, 0, 1, 1, 0, 103, 26, 0, 1, 1, 0, 102, 32, 128101, 1, 1, 0, 103, 32, 128102, 1, 1, 0, 101, 32, 128103 };
            RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length / 6, ruleTable);
        }
        {
            // The local is never read again, so anything the button does comes from its
            // constructor.
            FinalButton finalBtn = new FinalButton((int)Button.Button10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        }
        {
            // Each braced block gives its own scope, which lets every blade reuse the name bDesc.
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.1f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = 0.0f;
                // 3.1215928 equals π − 0.02 to float precision. The other two saws end at
                // −1.5507964, which is −(π/2 − 0.02), and at 0.02, so each end angle sits 0.02
                // from a multiple of π/2.
                bDesc.mRot1 = 3.1215928f;
                bDesc.mLayer = RenderLayer.Layer1;
                bDesc.mMoveBackTime = 3.0f;
                BladeGame.mBladeGame.createBlade(101, BladeType.Saw, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.0f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                // Across the three saws the starting angle steps 0, PIh, PI, the scale runs 1.1,
                // 1.0, 1.1, and the render layers run 1 to 3.
                bDesc.mRot0 = PIh;
                bDesc.mRot1 = -1.5507964f;
                bDesc.mLayer = RenderLayer.Layer2;
                bDesc.mMoveBackTime = 3.0f;
                BladeGame.mBladeGame.createBlade(102, BladeType.Saw, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.1f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = PI;
                bDesc.mRot1 = 0.02f;
                bDesc.mLayer = RenderLayer.Layer3;
                bDesc.mMoveBackTime = 3.0f;
                BladeGame.mBladeGame.createBlade(103, BladeType.Saw, bDesc);
            }
        }
        StreamCreator.CloseCreatorStream();
    }
}
