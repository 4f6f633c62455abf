/*
 * Builds a Normal stage with four FinalButtons (ids 10 to 13) and four blades: a large cleaver
 * with id 110 and three smaller blades with ids 101 to 103. The rule table has only two rows, and
 * both name blade 110 in the fourth column. The first row starts with 13, 9 and the second with
 * 110, 13. None of the three small blades is referenced by the table.
 */
using UnityEngine;

public class Creator_WhichFirst : StageCreator
{
    public Creator_WhichFirst()
    {
    }

    public override string getName()
    {
        return "Which First";
    }
    public override string getDispName()
    {
        return "Choose Wisely";
    }

    public override string getHint()
    {
        return "Sometimes you just have to move with confidence, you can't wait for the trap to be sprung.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Two rows make 12 ints, so the loader receives a count of 2.
        int[] rule_table_route = new int[]{
            13, 9, 0, 110, 18, 0,

            110, 13, 0, 110, 19, 0,
        };
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.6f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.75f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.45f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.3f));

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                // At scale 1.4 this is the largest blade in the stage. It goes from (0.3, 1.6) to
                // (1.3, 1.9) in screen units: one screen width further in x and 0.3 heights
                // further in y. No other blade in this stage sets mLocked.
                desc.mScale = 1.4f;
                desc.mPos0 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 1.6f);
                desc.mPos1 = new VectF(Game.mScreenX * 1.3f, Game.mScreenY * 1.9f);
                desc.mRot0 = -0.62831855f;
                desc.mRot1 = -0.62831855f;
                desc.mLocked = 999999f;
                desc.mLockTime = 0;
                desc.mMoveBackTime = 1;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer10;
                BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.95f;
                desc.mPos0 = new VectF(Game.mScreenX * 1f, Game.mScreenY * 0.2f);
                desc.mPos1 = new VectF(Game.mScreenX * 1f, Game.mScreenY * 0.2f);
                // π - 0.6283186 is 4π/5. The rotation turns from there to 0.3π (0.9424779), a
                // change of 0.5π, while the position stays at the right edge.
                desc.mRot0 = Mathf.PI - 0.6283186f;
                desc.mRot1 = 0.9424779f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.6f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer1;
                BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, desc);
            }
        }
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.65f;
                desc.mPos0 = new VectF(0f - Game.mScreenX * 0.2f, Game.mScreenY * 0.8f);
                desc.mPos1 = new VectF(0f - Game.mScreenX * 0.2f, Game.mScreenY * 0.8f);
                // The blade turns from -PIh to -π/10 around a pivot 0.2 widths left of the screen
                // at 0.8 of its height.
                desc.mRot0 = -PIh;
                desc.mRot1 = -0.31415927f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.6f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc);
            }
        }
        
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                desc.mPos0 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 1.1f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 2f);
                // Mathf.PI * 2 is one full turn. This blade only slides in y, from 1.1 to 2 screen
                // heights, at x = 0.3, the same x as button 13.
                desc.mRot0 = Mathf.PI * 2;
                desc.mRot1 = Mathf.PI * 2;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.6f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer3;
                BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }

}
