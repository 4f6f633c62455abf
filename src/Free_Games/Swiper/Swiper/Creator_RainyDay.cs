/*
 * Sets up a hard stage through the StageCreator overrides. createStage opens the creator stream,
 * loads sixteen rules (two for each of BD.Blade1 to BD.Blade8), and places three FinalButtons in a
 * vertical line. It then creates two waves of four TacticalKnives in loops, followed by a fixed
 * Saw and a fixed Drill, and closes the stream. The loop offsets put each knife at a fixed step
 * from the previous one, so their positions, timings and layers all follow from the loop index.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_RainyDay : StageCreator
{
    override public String getName()
    {
        return "Rainy Day";
    }
    override public String getDispName()
    {
        return "Flights of Edges";
    }
    override public String getHint()
    {
        return "Once that first wave passes, you'll have more room to manouver.";
    }
    override public int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }
    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rules rule->Port
        int[] t = {
			BD.Blade1, 4, 0, BD.Blade1, 31, 0,
			BD.Blade1, 13, 0, BD.Blade1, 19, 0,
			BD.Blade2, 4, 0, BD.Blade2, 31, 0,
			BD.Blade2, 13, 0, BD.Blade2, 19, 0,
			BD.Blade3, 4, 0, BD.Blade3, 31, 0,
			BD.Blade3, 13, 0, BD.Blade3, 19, 0,
			BD.Blade4, 4, 0, BD.Blade4, 31, 0,
			BD.Blade4, 13, 0, BD.Blade4, 19, 0,
			BD.Blade5, 4, 0, BD.Blade5, 31, 0,
			BD.Blade5, 13, 0, BD.Blade5, 19, 0,
			BD.Blade6, 4, 0, BD.Blade6, 31, 0,
			BD.Blade6, 13, 0, BD.Blade6, 19, 0,
			BD.Blade7, 4, 0, BD.Blade7, 31, 0,
			BD.Blade7, 13, 0, BD.Blade7, 19, 0,
			BD.Blade8, 4, 0, BD.Blade8, 31, 0,
			BD.Blade8, 13, 0, BD.Blade8, 19, 0
		};
        // Sixteen rows of six ints give 96 / 6 = 16 rules. Every blade BD.Blade1 to BD.Blade8 has
        // the same pair of rows, a 4-to-31 row and a 13-to-19 row, each pointing back at itself.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        // Button ids 10, 11 and 12 share x = 0.87 and are spaced 0.18 screen heights apart, at y =
        // 0.22, 0.40 and 0.58.
        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.87f, Game.mScreenY * 0.22F));
        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.87f, Game.mScreenY * 0.40F));
        FinalButton fb2 = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.87f, Game.mScreenY * 0.58F));

        // First wave, BD.Blade1 + i. The start x steps by -0.17 and the start y by +0.16, so i = 0
        // to 3 gives x = -0.73, -0.90, -1.07, -1.24 and y = -0.50, -0.34, -0.18, -0.02 (in screen
        // sizes). mPos1 keeps the same steps from (1.6, 0.5).
        for (int i = 0; i < 4; i++)
        {
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 0.88f;
                bd0.mPos0 = new VectF(-Game.mScreenX * 0.73f - Game.mScreenX * 0.17f * i, -Game.mScreenY * 0.5f + Game.mScreenY * 0.16f * i);
                bd0.mPos1 = new VectF(Game.mScreenX * 1.6f - Game.mScreenX * 0.17f * i, Game.mScreenY * 0.5f + Game.mScreenY * 0.16f * i);
                // The cast is applied before the division, so the float π / 1.5 gives about -2.094
                // radians, which is -120 degrees.
                bd0.mRot0 = -(float)Math.PI / 1.5f;
                bd0.mRot1 = -(float)Math.PI / 1.5f;
                bd0.mAuto = true;
                // The integer i % 2 alternates 0 and 1, giving mMoveBackTime values of 3.8, 5.8,
                // 3.8 and 5.8 for i = 0 to 3.
                bd0.mMoveBackTime = 3.8f + (i % 2) * 2;
                bd0.mLocked = 0.1f;
                bd0.mLayer = RenderLayer.Layer3 + i;
                BladeGame.mBladeGame.createBlade(BD.Blade1 + i, BladeType.TacticalKnife, bd0);
            }
        }

        // Second wave, BD.Blade5 + i on layers Layer7 + i, so it follows straight after the first
        // wave's Layer3 to Layer6. The start x grows by 0.13 per blade, from -0.34 to 0.05, and
        // mMoveBackTime = 6.8 - i falls 6.8, 5.8, 4.8, 3.8.
        for (int i = 0; i < 4; i++)
        {
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 0.5f;
                bd0.mPos0 = new VectF(-Game.mScreenX * 0.34f + Game.mScreenX * 0.13f * i, Game.mScreenY * 1.30f + Game.mScreenY * 0.16f * i);
                bd0.mPos1 = new VectF(Game.mScreenX * 0.68f + Game.mScreenX * 0.13f * i, -Game.mScreenY * 0.42f + Game.mScreenY * 0.16f * i);
                bd0.mRot0 = -(float)Math.PI / 6;
                bd0.mRot1 = -(float)Math.PI / 6;
                bd0.mAuto = true;
                bd0.mMoveBackTime = 6.8f - i;
                bd0.mLocked = 0.1f;
                bd0.mLayer = RenderLayer.Layer7 + i;
                BladeGame.mBladeGame.createBlade(BD.Blade5 + i, BladeType.TacticalKnife, bd0);
            }
        }

        {
            // The Saw on Layer1 stays at one point and only turns, from π to π/2, with mLockTime
            // 3.
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 0.8f;
                bd0.mPos0 = new VectF(Game.mScreenX * 0.78f, Game.mScreenY * 0.1f);
                bd0.mPos1 = new VectF(Game.mScreenX * 0.78f, Game.mScreenY * 0.1f);
                bd0.mRot0 = (float)Math.PI;
                bd0.mRot1 = (float)Math.PI / 2;
                bd0.mMoveBackTime = 1f;
                bd0.mLockTime = 3f;
                bd0.mLayer = RenderLayer.Layer1;
                BladeGame.mBladeGame.createBlade(BD.Blade9, BladeType.Saw, bd0);
            }
        }

        {
            // The Drill sets no mMoveBackTime, mLocked or mAuto, so it keeps the BladeDesc
            // defaults, and no table row names BD.Blade10.
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 0.7f;
                bd0.mPos0 = new VectF(Game.mScreenX * 1.50f, Game.mScreenY * 0.12f);
                bd0.mPos1 = new VectF(Game.mScreenX * 1.50f, Game.mScreenY * 0.12f);
                bd0.mRot0 = (float)Math.PI / 2;
                bd0.mRot1 = (float)Math.PI / 2;
                bd0.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(BD.Blade10, BladeType.Drill, bd0);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
