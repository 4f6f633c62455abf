/*
 * Sets up a hard stage through the StageCreator overrides. createStage opens the creator stream,
 * loads a 14-row rule table, places FinalButton 10 near the top-left corner, and creates a column
 * of six Drill blades in a loop, then a Cleaver (BD.Blade9) and a Saw (BD.Blade8), before closing
 * the stream. The table rows refer to BD.Blade1 through BD.Blade6, BD.Blade9 and id 10, so those
 * ids must match what the code creates.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_Compression : StageCreator
{
    override public String getName()
    {
        return "Compression";
    }
    override public String getDispName()
    {
        return "Accordian";
    }
    override public String getHint()
    {
        return "Once you get an opening between those drill blades, you're going to have to move quickly.";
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
			1, 1, 0, BD.Blade1, 19, 0,
			1, 1, 0, BD.Blade2, 19, 0,
			1, 1, 0, BD.Blade3, 19, 0,
			1, 1, 0, BD.Blade4, 19, 0,
			1, 1, 0, BD.Blade5, 19, 0,
			1, 1, 0, BD.Blade6, 19, 0,
			1, 1, 0, 10, 3, 0,
			BD.Blade1, 13, 0, BD.Blade1, 19, 0,
			BD.Blade1, 13, 0, BD.Blade2, 19, 0,
			BD.Blade1, 13, 0, BD.Blade3, 19, 0,
			BD.Blade1, 13, 0, BD.Blade4, 19, 0,
			BD.Blade1, 13, 0, BD.Blade5, 19, 0,
			BD.Blade1, 13, 0, BD.Blade6, 19, 0,
			BD.Blade9, 17, 0, 10, 3, 1
		};
        // Fourteen rows of six ints give 84 / 6 = 14 rules. Both rows that name id 10 point at the
        // FinalButton created below.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.12f, Game.mScreenY * 0.1F));


        // The loop creates blade ids BD.Blade1 + i for i = 0 to 5, which the table lists as
        // BD.Blade1 to BD.Blade6. On layers Layer3 + i, each blade gets a distinct layer.
        for (int i = 0; i < 6; i++)
        {
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 0.79f;
                // The start y spreads 0.26 screen heights apart per blade, while the mPos1 y packs
                // them 0.032 apart. At i = 5 the start y is -0.15 + 1.30 = 1.15 screen heights and
                // the mPos1 y is 0.426 + 0.16 = 0.586, squeezing a span of 1.30 down to 0.16.
                bd0.mPos0 = new VectF(Game.mScreenX * 0.98f, Game.mScreenY * -0.15f + i * Game.mScreenY * 0.26f);
                bd0.mPos1 = new VectF(Game.mScreenX * 0.98f, Game.mScreenY * 0.426f + i * Game.mScreenY * 0.032f);
                bd0.mRot0 = (float)Math.PI / 2;
                bd0.mRot1 = (float)Math.PI / 2;
                bd0.mAuto = true;
                bd0.mMoveBackTime = 14f;
                bd0.mLocked = 0.1f;
                bd0.mLayer = RenderLayer.Layer3 + i;
                BladeGame.mBladeGame.createBlade(BD.Blade1 + i, BladeType.Drill, bd0);
            }

        }
        {
            // The Cleaver keeps the same position for both points and only changes rotation, from
            // π/12 to π, with a long mLockTime of 30.
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 0.78f;
                bd0.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.61f);
                bd0.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.61f);
                bd0.mRot0 = (float)Math.PI / 12;
                bd0.mRot1 = (float)Math.PI;
                bd0.mMoveBackTime = 1f;
                bd0.mLockTime = 30f;
                bd0.mLayer = RenderLayer.Layer1;
                BladeGame.mBladeGame.createBlade(BD.Blade9, BladeType.Cleaver, bd0);
            }
        }
        {
            // The Saw sets neither mMoveBackTime nor mLocked, so those keep the BladeDesc
            // defaults. No table row names BD.Blade8.
            BladeDesc bd0 = new BladeDesc();

            if (bd0 != null)
            {
                bd0.mScale = 1.3f;
                bd0.mPos0 = new VectF(Game.mScreenX * 2.20f, Game.mScreenY * 0.45f);
                bd0.mPos1 = new VectF(Game.mScreenX * 2.20f, Game.mScreenY * 0.45f);
                bd0.mRot0 = (float)Math.PI / 2;
                bd0.mRot1 = (float)Math.PI / 2;
                bd0.mAuto = true;
                bd0.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(BD.Blade8, BladeType.Saw, bd0);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
