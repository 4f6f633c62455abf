/*
 * Sets up a normal-difficulty stage through the StageCreator overrides. createStage opens the
 * creator stream, loads nine rules, places FinalButton 10 and StageCounter 20, and then creates a
 * BoneKnife (BD.Blade1), a Cleaver (BD.Blade2) and a Saw (BD.Blade3) before closing the stream.
 * The table links BD.Blade1 and counter 20 to BD.Blade2, so those three ids move together.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_SelfButcher : StageCreator
{
    override public String getName()
    {
        return "Self Butcher";
    }
    override public String getDispName()
    {
        return "Two Techniques";
    }
    override public String getHint()
    {
        return "That cleaver is gunning for you, keep your eye on it.";
    }
    override public int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }
    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rules rule->Port
        int[] t = {
			1, 1, 0, BD.Blade2, 19, 0,
			1, 1, 0, BD.Blade3, 19, 0,
			BD.Blade1, 21, 0, BD.Blade2, 38, 307280,
			BD.Blade1, 21, 0, BD.Blade2, 19, 0,
			BD.Blade2, 40, 0, 20, 5, 0,
			BD.Blade2, 13, 0, BD.Blade2, 19, 0,
			BD.Blade3, 13, 0, BD.Blade3, 19, 0,
			20, 14, 1, BD.Blade2, 38, 307281,
			20, 14, 2, 20, 3, 0
		};
        // Nine rows of six ints give 54 / 6 = 9 rules.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.14f, Game.mScreenY * 0.5F));
        // Counter id 20 appears in three rows: BD.Blade2 feeds it, and it in turn feeds BD.Blade2
        // and itself.
        StageCounter sc0 = new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // The BoneKnife keeps one position and turns from 0 to -π/2. Two rows start from BD.Blade1
        // with code 21, and both target BD.Blade2.
        BladeDesc bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.3f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 1.3f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 1.3f);
            bd0.mRot0 = 0;
            bd0.mRot1 = -(float)Math.PI / 2;
            bd0.mMoveBackTime = 3.5f;
            bd0.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(BD.Blade1, BladeType.BoneKnife, bd0);
        }

        // The Cleaver's y runs from 0.15 to 0.7 screen heights at x = -0.8, with mAuto set.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.0f;
            bd0.mPos0 = new VectF(Game.mScreenX * -0.8f, Game.mScreenY * 0.15f);
            bd0.mPos1 = new VectF(Game.mScreenX * -0.8f, Game.mScreenY * 0.7f);
            bd0.mRot0 = -(float)Math.PI / 2;
            bd0.mRot1 = -(float)Math.PI / 2;
            bd0.mMoveBackTime = 4.5f;
            bd0.mLayer = RenderLayer.Layer2;
            bd0.mAuto = true;
            BladeGame.mBladeGame.createBlade(BD.Blade2, BladeType.Cleaver, bd0);
        }

        // The Saw's y runs the opposite way, from 0.65 to 0.1, further left at x = -1.3. It also
        // has mLocked 1.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.5f;
            bd0.mPos0 = new VectF(Game.mScreenX * -1.3f, Game.mScreenY * 0.65f);
            bd0.mPos1 = new VectF(Game.mScreenX * -1.3f, Game.mScreenY * 0.1f);
            bd0.mRot0 = -(float)Math.PI / 2;
            bd0.mRot1 = -(float)Math.PI / 2;
            bd0.mMoveBackTime = 4.5f;
            bd0.mLocked = 1;
            bd0.mAuto = true;
            bd0.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(BD.Blade3, BladeType.Saw, bd0);
        }

        StreamCreator.CloseCreatorStream();
    }
}
