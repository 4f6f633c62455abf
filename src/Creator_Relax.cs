/*
 * Builds the "Relax" stage between an open and a close of the creator stream. It loads a 28-row
 * rule table, lays out 17 FinalButtons on a staggered grid, and creates two silent TacticalKnife
 * blades far outside the screen. It also creates two trios of auto BoneKnife blades at the centre.
 * Within each trio the knives are spaced a third of a turn apart, and the two trios differ in flip
 * and in the sign of mJustRot. The rule table refers to every blade id used here, 102 to 109.
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class Creator_Relax : StageCreator
{
    public override string getName() { return "Relax"; }
    public override string getDispName() { return "Relax"; }
    public override string getHint() { return "no comment."; }
    public override int getDifficulty() { return LevelDifficulty.Hard; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        {
            // The 168 ints make 168 / 6 = 28 rows. For each fifth value 26, 25, 32 and 33 there is
            // one row per id from 103 to 108. Within each of these groups, ids 103 to 105 share
            // one last value and ids 106 to 108 share another, matching the two knife trios below.
            // The final four rows involve only 102 and 109, the TacticalKnife ids, and the last
            // two begin with that id instead of 1, 1, 0.
            int[] ruleTable = { 1, 1, 0, 103, 26, 512, 1, 1, 0, 104, 26, 512, 1, 1, 0, 105, 26, 512, 1, 1, 0, 106, 26, -128, 1, 1, 0, 107, 26, -128, 1, 1, 0, 108, 26, -128, 1, 1, 0, 106, 25, 256, 1, 1, 0, 107, 25, 256, 1, 1, 0, 108, 25, 256, 1, 1, 0, 103, 25, -600, 1, 1, 0, 104, 25, -600, 1, 1, 0, 105, 25, -600, 1, 1, 0, 103, 32, 256109, 1, 1, 0, 104, 32, 256109, 1, 1, 0, 105, 32, 256109, 1, 1, 0, 106, 32, 179565, 1, 1, 0, 107, 32, 179565, 1, 1, 0, 108, 32, 179565, 1, 1, 0, 103, 33, 179558, 1, 1, 0, 104, 33, 179558, 1, 1, 0, 105, 33, 179558, 1, 1, 0, 106, 33, 256102, 1, 1, 0, 107, 33, 256102, 1, 1, 0, 108, 33, 256102, 1, 1, 0, 102, 19, 0, 1, 1, 0, 109, 19, 0, 102, 13, 0, 102, 19, 0, 109, 13, 0, 109, 19, 0 };
            RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length / 6, ruleTable);
        }
        {
            // Button10 is the centre of a 17-button staggered grid. Columns sit at x ≈ 0.166,
            // 0.333, 0.5, 0.666 and 0.833. The outer two columns and the middle column use y 0.25,
            // 0.5 and 0.75. The 0.333 and 0.666 columns use 0.125, 0.375, 0.625 and 0.875, offset
            // by an eighth of the height.
            FinalButton finalBtn = new FinalButton((int)Button.Button10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        }
        {
            // Button11, Button13 and Button14 form the left column at x 0.166.
            FinalButton finalBtn = new FinalButton((int)Button.Button11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.166f, Game.mScreenY * 0.25f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.166f, Game.mScreenY * 0.5f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.166f, Game.mScreenY * 0.75f));
        }
        {
            // Buttons 15 to 17 and 26 fill the 0.333 column, and buttons 20 to 22 and 27 fill the
            // 0.666 column, each at y 0.125, 0.375, 0.625 and 0.875.
            FinalButton finalBtn = new FinalButton((int)Button.Button15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.333f, Game.mScreenY * 0.125f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button16, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.333f, Game.mScreenY * 0.375f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button17, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.333f, Game.mScreenY * 0.625f));
        }
        {
            // Button18 and Button19 complete the middle column above and below Button10.
            FinalButton finalBtn = new FinalButton((int)Button.Button18, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.25f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button19, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.75f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button20, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.666f, Game.mScreenY * 0.125f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button21, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.666f, Game.mScreenY * 0.375f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button22, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.666f, Game.mScreenY * 0.625f));
        }
        {
            // Buttons 23 to 25 mirror the left column at x 0.833.
            FinalButton finalBtn = new FinalButton((int)Button.Button23, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.833f, Game.mScreenY * 0.25f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button24, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.833f, Game.mScreenY * 0.5f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button25, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.833f, Game.mScreenY * 0.75f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button26, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.333f, Game.mScreenY * 0.875f));
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button27, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.666f, Game.mScreenY * 0.875f));
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.6f;
                // The position goes from 4 to 3 screen sizes on both axes, for example (4000,
                // 4000) to (3000, 3000) on a 1000 × 1000 screen. That is far outside the 0 to 1
                // span the buttons use.
                bDesc.mPos0.set(Game.mScreenX * 4, Game.mScreenY * 4);
                bDesc.mPos1.set(Game.mScreenX * 3, Game.mScreenY * 3);
                // The chained assignment stores 0 in mRot0 and then copies it into mRot1, so the
                // blade never changes angle.
                bDesc.mRot1 = bDesc.mRot0 = 0;
                bDesc.mLayer = RenderLayer.Layer10;
                bDesc.mMoveBackTime = 7.6f;
                bDesc.mAuto = true;
                bDesc.mSilent = true;
                BladeGame.mBladeGame.createBlade(109, BladeType.TacticalKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.6f;
                bDesc.mPos0.set(Game.mScreenX * 4, Game.mScreenY * 4);
                bDesc.mPos1.set(Game.mScreenX * 3, Game.mScreenY * 3);
                bDesc.mRot1 = bDesc.mRot0 = 0;
                bDesc.mLayer = RenderLayer.Layer10;
                // This knife repeats blade 109 exactly except for its id and an mMoveBackTime of
                // 4.6 instead of 7.6.
                bDesc.mMoveBackTime = 4.6f;
                bDesc.mAuto = true;
                bDesc.mSilent = true;
                BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.8f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                // 4.1887903 is 4π/3. Together with the angles 0 (blade 104) and 2.0943952 = 2π/3
                // (blade 105), the first trio sits a third of a turn apart, on render layers 5, 4
                // and 3.
                bDesc.mRot1 = bDesc.mRot0 = 4.1887903f;
                bDesc.mLayer = RenderLayer.Layer5;
                // All six knives share an mLockTime of 0.1 and an mMoveBackTime of 1.2, and all
                // keep the centre as both start and end position.
                bDesc.mLockTime = 0.1f;
                bDesc.mMoveBackTime = 1.2f;
                // The first trio uses an mJustRot of −0.02. The flipped second trio uses 0.014,
                // which has the opposite sign and a smaller size.
                bDesc.mJustRot = -0.02f;
                bDesc.mAuto = true;
                BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.8f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot1 = bDesc.mRot0 = 0;
                bDesc.mLayer = RenderLayer.Layer4;
                bDesc.mLockTime = 0.1f;
                bDesc.mMoveBackTime = 1.2f;
                bDesc.mJustRot = -0.02f;
                bDesc.mAuto = true;
                BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.8f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot1 = bDesc.mRot0 = 2.0943952f;
                bDesc.mLayer = RenderLayer.Layer3;
                bDesc.mLockTime = 0.1f;
                bDesc.mMoveBackTime = 1.2f;
                bDesc.mJustRot = -0.02f;
                bDesc.mAuto = true;
                BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.8f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                // The second trio repeats the angles 4π/3, 0 and 2π/3 in the same id order, 106 to
                // 108, on render layers 8, 7 and 6.
                bDesc.mRot1 = bDesc.mRot0 = 4.1887903f;
                bDesc.mLayer = RenderLayer.Layer8;
                bDesc.mLockTime = 0.1f;
                bDesc.mMoveBackTime = 1.2f;
                bDesc.mJustRot = 0.014f;
                bDesc.mAuto = true;
                bDesc.mFlip = true;
                BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.8f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot1 = bDesc.mRot0 = 0;
                bDesc.mLayer = RenderLayer.Layer7;
                bDesc.mLockTime = 0.1f;
                bDesc.mMoveBackTime = 1.2f;
                bDesc.mJustRot = 0.014f;
                bDesc.mAuto = true;
                bDesc.mFlip = true;
                BladeGame.mBladeGame.createBlade(107, BladeType.BoneKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.8f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot1 = bDesc.mRot0 = 2.0943952f;
                bDesc.mLayer = RenderLayer.Layer6;
                bDesc.mLockTime = 0.1f;
                bDesc.mMoveBackTime = 1.2f;
                bDesc.mJustRot = 0.014f;
                bDesc.mAuto = true;
                bDesc.mFlip = true;
                BladeGame.mBladeGame.createBlade(108, BladeType.BoneKnife, bDesc);
            }
        }
        StreamCreator.CloseCreatorStream();
    }
}
