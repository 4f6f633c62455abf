/*
 * Builds a Hard stage with one central FinalButton, a spinning saw (id 110) over it, and five
 * sliding blades (ids 101 to 105) spaced evenly on a ring around the screen centre. The rule table
 * mentions only id 110, in two rows whose last values are 200 and -250. Each ring blade computes
 * its start point from its angle, then pushes further out along the same direction for its end
 * point. Their lock times are staggered by two per blade.
 */
using UnityEngine;

public class Creator_SawKiller : StageCreator
{
    public Creator_SawKiller()
    {
    }

    public override string getName()
    {
        return "Saw Killer";
    }

    public override string getDispName()
    {
        return "Too Many Teeth";
    }

    public override string getHint()
    {
        return "Keep an eye on how quickly these blades spring back, they don't all stay put for very long.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        int[] rule_table_route = new int[]{
            1, 1, 0, 110, 25, 200,

            1, 1, 0, 110, 26, -250,
        };
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));


        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                // The saw sits exactly on the button position with a fixed rotation of π/5 and an
                // mJustRot of 0.027. It is on Layer10, above the ring blades' layers 1 to 5.
                desc.mScale = 0.87f;
                desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                desc.mRot0 = 0.62831855f;
                desc.mRot1 = 0.62831855f;
                desc.mMoveBackTime = 0.5f;
                desc.mLockTime = 0f;
                desc.mJustRot = 0.027f;
                desc.mLayer = RenderLayer.Layer10;
				BladeGame.mBladeGame.createBlade(110, BladeType.Saw, desc);
            }
        }
        // This array gives each ring blade its layer by index. It is a permutation of 1 to 5, so
        // no two ring blades share a layer.
        int[] layer_order = new int[5]
        {
            3,
            1,
            5,
            2,
            4
        };
        int count = 5;
        for (int i = 0; i < count; i++)
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 0.7f;
                // The float cast keeps (10 - i) / count fractional. Index i = 0 gives π + 4π = 5π,
                // and each later step subtracts 2π/5, so the five blades are 72° apart.
                desc.mRot0 = Mathf.PI + Mathf.PI * 2f * ((10 - i) / (float)count);
                desc.mRot1 = desc.mRot0;
                float ring_dist = Game.mScreenX * 0.761f;
                float move_dist = Game.mScreenX * 0.28f;
                // The x offset uses sin and the y offset uses cos. For i = 0 (angle 5π: sin 0, cos
                // -1) the start is (mScreenX / 2, mScreenY / 2 - 0.761 mScreenX). The end lies
                // 0.28 mScreenX further along the same line, at y = mScreenY / 2 - 1.041 mScreenX.
                desc.mPos0.set(Game.mScreenX / 2f + ring_dist * Mathf.Sin(desc.mRot0), Game.mScreenY / 2f + ring_dist * Mathf.Cos(desc.mRot0));
                desc.mPos1.set(desc.mPos0.mX + move_dist * Mathf.Sin(desc.mRot0), desc.mPos0.mY + move_dist * Mathf.Cos(desc.mRot0));
                // Lock times are 1.2, 3.2, 5.2, 7.2 and 9.2 for i = 0 to 4.
                desc.mLockTime = 1.2f + i * 2f;
                desc.mMoveBackTime = 0.5f;
                desc.mLayer = (RenderLayer)layer_order[i];
                BladeGame.mBladeGame.createBlade(100 + (i + 1), BladeType.Base, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
