/*
 * Builds a Hard stage around three Base blades pivoting at y = -0.078 screen heights (102 left of
 * centre, 103 right of it, 101 at the centre), plus a cleaver (id 106) beyond the right edge, with
 * three FinalButtons. The rule table has one row each starting 1, 1, 0 for blades 102, 103 and
 * 106, and a further row keyed on 102. The rows for 103 and 106 carry 102 and 101 in their last
 * column. Blades 102 and 103 are mAuto and differ only in x and lock time, while 101 derives its
 * end point from its own angle.
 */
using UnityEngine;

public class Creator_Wiper : StageCreator
{
    public Creator_Wiper()
    {
    }

    public override string getName()
    {
        return "Wiper";
    }

    public override string getDispName()
    {
        return "Wiper Blades";
    }

    public override string getHint()
    {
        return "Another timing game. Tick tock, tick tock. Follow the motion back and forth.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Four rows make 24 ints; the blank line before the closing brace adds nothing to the
        // count.
        int[] rule_table_route = new int[]{
            1, 1, 0, 102, 19, 0,
            1, 1, 0, 103, 23, 102,
            1, 1, 0, 106, 23, 101,
            102, 13, 0, 102, 19, 0,

        };
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        // Buttons 10 and 11 are mirrored at centre ± 0.312 widths, that is x = 0.812 and 0.188, at
        // the same height of 0.391.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2f + Game.mScreenX * 0.312f, Game.mScreenY * 0.391f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2f - Game.mScreenX * 0.312f, Game.mScreenY * 0.391f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f));

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.9f;
                // Blade 102 pivots 0.228 widths left of centre (x = 0.272) and turns from -0.85π
                // to -1.15π. Blade 103 below uses the mirrored x with the same angles.
                desc.mPos0.set(Game.mScreenX / 2f - Game.mScreenX * 0.228f, 0f - Game.mScreenY * 0.078f);
                desc.mPos1.set(Game.mScreenX / 2f - Game.mScreenX * 0.228f, 0f - Game.mScreenY * 0.078f);
                desc.mRot0 = -2.670354f;
                desc.mRot1 = -3.6128316f;
                desc.mLockTime = 0.55f;
                desc.mMoveBackTime = 0.9f;
                desc.mAuto = true;
                desc.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc);
            }
        }
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.9f;
                desc.mPos0.set(Game.mScreenX / 2f + Game.mScreenX * 0.228f, 0f - Game.mScreenY * 0.078f);
                desc.mPos1.set(Game.mScreenX / 2f + Game.mScreenX * 0.228f, 0f - Game.mScreenY * 0.078f);
                desc.mRot0 = -2.670354f;
                desc.mRot1 = -3.6128316f;
                // A lock time of 1 against 102's 0.55 offsets the two otherwise identical blades
                // by 0.45.
                desc.mLockTime = 1f;
                desc.mMoveBackTime = 0.9f;
                desc.mAuto = true;
                desc.mLayer = RenderLayer.Layer3;
                BladeGame.mBladeGame.createBlade(103, BladeType.Base, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.9f;
                desc.mRot0 = -3.6128316f;
                desc.mRot1 = -3.6128316f;
                desc.mPos0.set(Game.mScreenX / 2f, 0f - Game.mScreenY * 0.078f); 
                var pos_dist = Game.mScreenX * .661f;
                // The end point lies 0.661 widths from the start along the blade's angle. At
                // -1.15π, sin ≈ 0.454 and cos ≈ -0.891, so the end is about 0.5 + 0.300 widths in
                // x and -0.078 heights - 0.589 widths in y.
                desc.mPos1.set(desc.mPos0.mX + pos_dist * Mathf.Sin(desc.mRot0), desc.mPos0.mY + pos_dist * Mathf.Cos(desc.mRot0));

                // A lock time of 5 is the longest in this stage.
                desc.mLockTime = 5f;
                desc.mMoveBackTime = 0.9f;
                desc.mLayer = RenderLayer.Layer1;
                BladeGame.mBladeGame.createBlade(101, BladeType.Base, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.95f;
                desc.mPos0.set(Game.mScreenX * 1.2f, Game.mScreenY * 0.9f);
                desc.mPos1.set(Game.mScreenX * 1.2f, Game.mScreenY * 0.9f);
                // Cleaver 106 turns from about 1.428 to 0.698 radians (about 81.8° down to 40°) at
                // 1.2 widths, beyond the right edge, and 0.9 heights. Its rule row has 101 in the
                // last column.
                desc.mRot0 = 1.4279966f;
                desc.mRot1 = 0.69813174f;
                desc.mLockTime = 1;
                desc.mMoveBackTime = 0.5f;
                desc.mLayer = RenderLayer.Layer6;
                BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }

}
