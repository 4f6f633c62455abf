/*
 * Sets up a Nightmare stage. After opening the creator stream it loads a route rule table, places
 * six FinalButtons and creates seven blades with ids 102 to 108, then closes the stream. The rule
 * table is read six ints per row. The ids in its first and fourth columns are the same ids passed
 * to createBlade further down, so renumbering a blade means editing the table as well. Each blade
 * is configured through a fresh BladeDesc, whose poses, timing and render layer are filled in
 * before createBlade is called.
 */
using UnityEngine;

public class Creator_Chaotic : StageCreator
{
    public Creator_Chaotic()
    {
    }

    public override string getName()
    {
        return "Chaotic";
    }

    public override string getDispName()
    {
        return "WTF!";
    }

    public override string getHint()
    {
        return "Sometimes the tip is the least dangerous part to touch.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        // Everything below is created between this call and CloseCreatorStream at the end, so new
        // stage content must go before the close call.
        StreamCreator.OpenCreatorStream(this);

        // The first row uses 106 in both its first and fourth columns. Each later row pairs a
        // blade id in the first column with the next lower id in the fourth: 107 with 106, then
        // 105 with 104, 104 with 103 and 103 with 102.
        int[] rule_table_route = new int[]{
            106, 13, 0, 106, 19, 0,

            107, 21, 0, 106, 18, 0,
            105, 21, 0, 104, 18, 0,
            104, 21, 0, 103, 18, 0,
            103, 21, 0, 102, 18, 0,
        };
        // The row count is the array length divided by six, so 30 ints give 5 rows. Integer
        // division would drop any trailing partial row.
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        // Six buttons with ids 10 to 15 are created, with id 15 first, and none is kept in a
        // variable. Positions are fractions of Game.mScreenX and mScreenY, so they follow the
        // screen size.
        new FinalButton(15, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.65f));
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.2f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.4f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.4f, Game.mScreenY * 0.6f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.8f));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.35f));


        {
            // Blade 108 is the only blade not named in the rule table. Its two positions match and
            // both rotations are -2π/3 (about -120°). mAuto, mSilent and the small mJustRot of
            // -0.01 are set on no other blade in this stage.
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.9f;
                desc.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 0.1f);
                desc.mPos1.set(Game.mScreenX * 0.1f, Game.mScreenY * 0.1f);
                desc.mRot0 = -2.0943952f;
                desc.mRot1 = -2.0943952f;
                desc.mLockTime = 0;
                desc.mMoveBackTime = 2;
                desc.mAuto = true;
                desc.mSilent = true;
                desc.mJustRot = -0.01f;
                desc.mLayer = RenderLayer.Layer8;
                BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, desc);
            }
        }
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.9f;
                // Blade 107 travels between (0, 1.066 mScreenY) and (-0.5 mScreenX, 1.854
                // mScreenY) with a fixed rotation of -π/5.
                desc.mPos0.set(Game.mScreenX * 0, Game.mScreenY * 1.066f);
                desc.mPos1.set(0f - Game.mScreenX * 0.5f, Game.mScreenY * 1.854f);
                desc.mRot0 = -0.62831855f;
                desc.mRot1 = -0.62831855f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 1.3f;
                desc.mLayer = RenderLayer.Layer7;
                BladeGame.mBladeGame.createBlade(107, BladeType.Base, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.9f;
                // mPos1 is assigned before mPos0, but they are separate fields, so the order has
                // no effect. The saw keeps y at half the screen height and ranges from -0.2 to
                // -1.5 screen widths in x.
                desc.mPos1.set(0f - Game.mScreenX * 1.5f, Game.mScreenY * 0.5f);
                desc.mPos0.set(0f - Game.mScreenX * 0.2f, Game.mScreenY * 0.5f);
                desc.mRot0 = -Mathf.PI / 2f;
                desc.mRot1 = -Mathf.PI / 2f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 2.3f;
                // Blades 106, 104, 103 and 102 all get this same mLocked value; 108, 107 and 105
                // leave it unset.
                desc.mLocked = 9999999f;
                desc.mLayer = RenderLayer.Layer6;
                BladeGame.mBladeGame.createBlade(106, BladeType.Saw, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                // Blade 105 stays at one point and sweeps from π/20 to 7π/20, a change of 0.3π
                // (54°). Its mMoveBackTime of 0.5 is the shortest here and is shared with blades
                // 104 and 103.
                desc.mPos0.set(Game.mScreenX * 0.98f, Game.mScreenY * 1.1f);
                desc.mPos1.set(Game.mScreenX * 0.98f, Game.mScreenY * 1.1f);
                desc.mRot0 = Mathf.PI / 20f;
                desc.mRot1 = 7 * Mathf.PI / 20f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.5f;
                desc.mLayer = RenderLayer.Layer4;
                BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1f;
                desc.mPos0.set(Game.mScreenX * 1.1f, 0f - Game.mScreenY * 0.2f);
                desc.mPos1.set(Game.mScreenX * 1.1f, 0f - Game.mScreenY * 0.2f);
                // The rotation runs from 4π/5 down to π/5, the opposite direction to blade 105's
                // sweep.
                desc.mRot0 = 2.5132742f;
                desc.mRot1 = 0.62831855f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.5f;
                desc.mLocked = 9999999f;
                desc.mLayer = RenderLayer.Layer3;
                BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                // Blade 103 is smaller (0.75) and turns from π/5 to π. It is drawn on Layer5,
                // which places it between 106 and 105 by layer number rather than in id order.
                desc.mScale = 0.75f;
                desc.mPos0.set(Game.mScreenX * 1.08f, Game.mScreenY * 0.5f);
                desc.mPos1.set(Game.mScreenX * 1.08f, Game.mScreenY * 0.5f);
                desc.mRot0 = 0.62831855f;
                desc.mRot1 = Mathf.PI;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.5f;
                desc.mLocked = 9999999f;
                desc.mLayer = RenderLayer.Layer5;
                BladeGame.mBladeGame.createBlade(103, BladeType.Base, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.75f;
                // As with the other saw, mPos1 is assigned first. This saw ranges from 1.1 to 1.95
                // screen widths at three quarters of the screen height, and it is the only flipped
                // blade in this stage.
                desc.mPos1.set(Game.mScreenX * 1.95f, Game.mScreenY * 0.75f);
                desc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.75f);
                desc.mRot0 = Mathf.PI / 2f;
                desc.mRot1 = Mathf.PI / 2f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 1.3f;
                desc.mLocked = 9999999f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(102, BladeType.Saw, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
