/*
 * Sets up a hard stage through the StageCreator overrides. Four getters return fixed text and a
 * difficulty, and createStage builds the stage. createStage opens the creator stream for this
 * creator, loads a flat rule table into the shared RouteManager, creates a FinalButton with id 10
 * and four StageCounters with ids 20 to 23, and then creates ten blades through the shared
 * BladeGame before it closes the stream. The ids given to the constructors and to createBlade are
 * the same values that the rule table refers to, so changing one side means changing the other.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_BeFast : StageCreator
{
    override public String getName()
    {
        return "Be Fast";
    }
    override public String getDispName()
    {
        return "Greased Lightning";
    }
    override public String getHint()
    {
        return "Look at those blades, cutting like shark fins through the ocean. You'll have to be fast, they don't need teeth to draw blood.";
    }
    override public int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }
    /// <summary>
    /// Every step sits between OpenCreatorStream and CloseCreatorStream, so anything added to the
    /// stage belongs between those two calls.
    /// </summary>
    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rules rule->Port
        int[] t = {
			1, 1, 0, BD.Blade10, 19, 0,
			1, 1, 0, BD.Blade11, 19, 0,
			1, 1, 0, BD.Blade12, 19, 0,
			1, 1, 0, BD.Blade13, 19, 0,
			1, 1, 0, BD.Blade21, 19, 0,
			1, 1, 0, BD.Blade1, 32, 332921,
			1, 1, 0, BD.Blade2, 32, 230521,
			1, 1, 0, BD.Blade3, 32, 230777,
			1, 1, 0, BD.Blade4, 32, 332921,
			1, 1, 0, BD.Blade20, 18, 0,
			BD.Blade1, 21, 0, BD.Blade10, 39, 230451,
			BD.Blade10, 41, 0, 20, 5, 0,
			BD.Blade10, 13, 0, BD.Blade10, 19, 0,
			BD.Blade2, 21, 0, BD.Blade11, 39, 230451,
			BD.Blade11, 41, 0, 21, 5, 0,
			BD.Blade11, 13, 0, BD.Blade11, 19, 0,
			BD.Blade3, 21, 0, BD.Blade12, 39, 230451,
			BD.Blade12, 41, 0, 22, 5, 0,
			BD.Blade12, 13, 0, BD.Blade12, 19, 0,
			BD.Blade4, 21, 0, BD.Blade13, 39, 230451,
			BD.Blade13, 41, 0, 23, 5, 0,
			BD.Blade13, 13, 0, BD.Blade13, 19, 0,
			BD.Blade21, 13, 0, BD.Blade21, 19, 0,
			20, 14, 1, BD.Blade10, 39, 230450,
			20, 14, 2, 20, 3, 0,
			21, 14, 1, BD.Blade11, 39, 230450,
			21, 14, 2, 21, 3, 0,
			22, 14, 1, BD.Blade12, 39, 230450,
			22, 14, 2, 22, 3, 0,
			23, 14, 1, BD.Blade13, 39, 230450,
			23, 14, 2, 23, 3, 0
		};
        // The table is flat, with six ints per rule, and the count passed is t.Length / 6. The 31
        // rows give 186 / 6 = 31 rules. A row with one value too few or too many shifts every
        // later rule and changes the count.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.3F));

        // Counter ids 20 to 23 match the first and fourth columns of the table, which pair counter
        // 20 with BD.Blade10, 21 with BD.Blade11, 22 with BD.Blade12 and 23 with BD.Blade13, both
        // in the Blade-to-counter rows and in the counter-to-Blade rows.
        StageCounter sc1 = new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        StageCounter sc2 = new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        StageCounter sc3 = new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
        StageCounter sc4 = new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // BD.Blade20 is a Drill at full scale, centred horizontally. Both of its y values are
        // negative (-1.0 and -0.3 screen heights). It has mLocked 1.0 and is drawn on Layer10, the
        // highest layer used in this stage.
        BladeDesc bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.0f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * -1.0f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * -0.3f);
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 3.5f;
            bd0.mLocked = 1.0f;
            bd0.mLayer = RenderLayer.Layer10;
            BladeGame.mBladeGame.createBlade(BD.Blade20, BladeType.Drill, bd0);
        }

        // BD.Blade21 is placed 4.5 screen widths across at one tenth scale, far outside the 0 to 1
        // fractions used by the other blades. Its only rules are the start row and its own
        // 13-to-19 row.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 4.5f, Game.mScreenY * -1.0f);
            bd0.mPos1 = new VectF(Game.mScreenX * 4.5f, Game.mScreenY * -0.3f);
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 8.0f;
            bd0.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(BD.Blade21, BladeType.Base, bd0);
        }

        // The four Base blades BD.Blade1 to BD.Blade4 each have an mPos1 that differs from mPos0
        // only by 0.01 screen widths in x. For example, BD.Blade1 goes from x = -1.2 to -1.21.
        // Their rotations are -π/2, 0, 0 and π/2.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.3f;
            bd0.mPos0 = new VectF(Game.mScreenX * -1.2f, Game.mScreenY * 0.9f);
            bd0.mPos1 = new VectF(Game.mScreenX * -1.21f, Game.mScreenY * 0.9f);
            bd0.mRot0 = -(float)Math.PI / 2;
            bd0.mRot1 = -(float)Math.PI / 2;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 2;
            bd0.mLayer = RenderLayer.Layer1;

            BladeGame.mBladeGame.createBlade(BD.Blade1, BladeType.Base, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.3f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 1.9f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.91f, Game.mScreenY * 1.9f);
            bd0.mRot0 = 0;
            bd0.mRot1 = 0;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 2;
            bd0.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(BD.Blade2, BladeType.Base, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.3f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 1.9f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.11f, Game.mScreenY * 1.9f);
            bd0.mRot0 = 0;
            bd0.mRot1 = 0;
            // Unlike the other three Base blades, BD.Blade3 does not set mFlip, so it keeps
            // whatever default BladeDesc gives.
            bd0.mMoveBackTime = 2;
            bd0.mLayer = RenderLayer.Layer3;

            BladeGame.mBladeGame.createBlade(BD.Blade3, BladeType.Base, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.3f;
            bd0.mPos0 = new VectF(Game.mScreenX * 2.2f, Game.mScreenY * 0.1f);
            bd0.mPos1 = new VectF(Game.mScreenX * 2.21f, Game.mScreenY * 0.1f);
            bd0.mRot0 = (float)Math.PI / 2;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 2;
            bd0.mLayer = RenderLayer.Layer4;

            BladeGame.mBladeGame.createBlade(BD.Blade4, BladeType.Base, bd0);
        }


        // The four TacticalKnives BD.Blade10 to BD.Blade13 start at y = -0.6 screen heights with x
        // = 0.3, 0.4, 0.6 and 0.7, and all share the same mPos1 of (0.5, -0.1). Their
        // mMoveBackTime rises by 2 each time (4, 6, 8, 10), and they use Layer5 to Layer8 in the
        // same order.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.75f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.3f, Game.mScreenY * (-0.6f));
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * (-0.1f));
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI;
            bd0.mMoveBackTime = 4;
            bd0.mLayer = RenderLayer.Layer5;

            BladeGame.mBladeGame.createBlade(BD.Blade10, BladeType.TacticalKnife, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.75f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.4f, Game.mScreenY * (-0.6f));
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * (-0.1f));
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI;
            bd0.mMoveBackTime = 6;
            bd0.mLayer = RenderLayer.Layer6;

            BladeGame.mBladeGame.createBlade(BD.Blade11, BladeType.TacticalKnife, bd0);
        }


        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.75f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * (-0.6f));
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * (-0.1f));
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI;
            bd0.mMoveBackTime = 8;
            bd0.mLayer = RenderLayer.Layer7;

            BladeGame.mBladeGame.createBlade(BD.Blade12, BladeType.TacticalKnife, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.75f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.7f, Game.mScreenY * (-0.6f));
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * (-0.1f));
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI;
            bd0.mMoveBackTime = 10;
            bd0.mLayer = RenderLayer.Layer8;

            BladeGame.mBladeGame.createBlade(BD.Blade13, BladeType.TacticalKnife, bd0);
        }

        // The stream is closed only after the rules, the button, the counters and all ten blades
        // have been created.
        StreamCreator.CloseCreatorStream();
    }
}
