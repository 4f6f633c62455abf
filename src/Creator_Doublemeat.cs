/*
 * Builds the "Doublemeat Sandwich" stage between an open and a close of the creator stream. It
 * loads a six-row rule table, puts a FinalButton near the top-right corner, and creates seven
 * blades. Four cleavers (101, 102, 106, 107) start far to the right, one drill (103) starts just
 * right of the screen, and two Base blades (104, 105) sit on the play area. The first five table
 * rows end in 104 or 105, the ids of the two Base blades, and their fourth value is one of the
 * other five blade ids.
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class Creator_Doublemeat : StageCreator
{
    public override string getName() { return "Doublemeat Sandwich"; }
    public override string getDispName() { return "Doublemeat Sandwich"; }
    public override string getHint() { return "no comment."; }
    public override int getDifficulty() { return LevelDifficulty.Normal; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        {
            // 36 ints make 36 / 6 = 6 rows. The last row is the only one with 26 in its fifth
            // value, and it pairs Base blade 104 with −300.
            int[] ruleTable = { 1, 1, 0, 101, 23, 104, 1, 1, 0, 102, 23, 104, 1, 1, 0, 106, 23, 105, 1, 1, 0, 107, 23, 105, 1, 1, 0, 103, 23, 105, 1, 1, 0, 104, 26, -300 };
            RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length / 6, ruleTable);
        }
        {
            // The button sits at 85% of width and 12% of height, for example (850, 120) on a 1000
            // × 1000 screen.
            FinalButton finalBtn = new FinalButton((int)Button.Button10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.85f, Game.mScreenY * 0.12f));
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                // The x value is 2.3 × mScreenX, which is 2300 on a 1000-wide screen and far past
                // the 0 to mScreenX span the button uses. The y value runs from 1.75 to 0.85
                // screen heights, for example 1750 to 850, while the angle stays at PIh.
                bDesc.mScale = 2.0f;
                bDesc.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 1.75f);
                bDesc.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.85f);
                bDesc.mRot0 = PIh;
                bDesc.mRot1 = PIh;
                bDesc.mLayer = RenderLayer.Layer4;
                bDesc.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bDesc);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                // This cleaver is the flipped partner of 101 at the same x. Its y runs from 0.12
                // to −0.68, a 0.8-height travel against 101's 0.9.
                bDes.mScale = 2.0f;
                bDes.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.12f);
                bDes.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * -0.68f);
                bDes.mRot0 = PIh;
                bDes.mRot1 = PIh;
                bDes.mLayer = RenderLayer.Layer5;
                bDes.mMoveBackTime = 2.5f;
                bDes.mFlip = true;
                BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, bDes);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                // Blade 106 repeats 101's settings exactly and differs only in id and render layer
                // (6 instead of 4).
                bDes.mScale = 2.0f;
                bDes.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 1.75f);
                bDes.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.85f);
                bDes.mRot0 = PIh;
                bDes.mRot1 = PIh;
                bDes.mLayer = RenderLayer.Layer6;
                bDes.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, bDes);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                // Blade 107 repeats 102's settings, including the flip, and differs only in id and
                // render layer (7 instead of 5).
                bDes.mScale = 2.0f;
                bDes.mPos0 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * 0.12f);
                bDes.mPos1 = new VectF(Game.mScreenX * 2.3f, Game.mScreenY * -0.68f);
                bDes.mRot0 = PIh;
                bDes.mRot1 = PIh;
                bDes.mLayer = RenderLayer.Layer7;
                bDes.mMoveBackTime = 2.5f;
                bDes.mFlip = true;
                BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, bDes);
            }
        }
        {
            BladeDesc bDes3 = new BladeDesc();
            if (bDes3 != null)
            {
                // The drill keeps x at 1.12 screen widths and moves straight up from 0.86 to 0
                // screen heights without turning.
                bDes3.mScale = 0.9f;
                bDes3.mPos0 = new VectF(Game.mScreenX * 1.12f, Game.mScreenY * 0.86f);
                bDes3.mPos1 = new VectF(Game.mScreenX * 1.12f, Game.mScreenY * 0f);
                bDes3.mRot0 = PIh;
                bDes3.mRot1 = PIh;
                bDes3.mLayer = RenderLayer.Layer3;
                bDes3.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade(103, BladeType.Drill, bDes3);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                // The start and end positions are equal, so this Base blade only turns in place,
                // from 0.01 to PI. It uses mLockTime 0 and a shorter mMoveBackTime of 0.6.
                bDes.mScale = 0.9f;
                bDes.mPos0 = new VectF(Game.mScreenX * 0.060000002f, Game.mScreenY * 0.5f);
                bDes.mPos1 = new VectF(Game.mScreenX * 0.060000002f, Game.mScreenY * 0.5f);
                bDes.mRot0 = 0.01f;
                bDes.mRot1 = PI;
                bDes.mLayer = RenderLayer.Layer1;
                bDes.mLockTime = 0f;
                bDes.mMoveBackTime = 0.6f;
                bDes.mFlip = true;
                BladeGame.mBladeGame.createBlade(104, BladeType.Base, bDes);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.9f;
                bDesc.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 1.05f);
                bDesc.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.15f);
                // 0.7853982 is π/4. Base 105 keeps that angle while moving diagonally from (1.1,
                // 1.05) to (0.1, 0.15) in screen fractions.
                bDesc.mRot0 = 0.7853982f;
                bDesc.mRot1 = 0.7853982f;
                bDesc.mLayer = RenderLayer.Layer2;
                bDesc.mLockTime = 0f;
                bDesc.mMoveBackTime = 0.6f;
                bDesc.mFlip = true;
                BladeGame.mBladeGame.createBlade(105, BladeType.Base, bDesc);
            }
        }
        StreamCreator.CloseCreatorStream();
    }
}
