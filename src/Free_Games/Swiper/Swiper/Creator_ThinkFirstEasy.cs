/*
 * Sets up an easy stage through the StageCreator overrides. createStage opens the creator stream,
 * loads two rules that both start from the 1, 1, 0 row and target BD.Blade2 and BD.Blade1, places
 * FinalButton 10 on the right, and creates two Base blades stacked at x = 0.92 before closing the
 * stream.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_ThinkFirstEasy : StageCreator
{
    override public String getName()
    {
        return "Think First Easy";
    }
    override public String getDispName()
    {
        return "Many Motions";
    }
    override public String getHint()
    {
        return "Look at those blades, cutting like shark fins through the ocean. You'll have to be fast, they don't need teeth to draw blood.";
    }
    override public int getDifficulty()
    {
        return LevelDifficulty.Easy;
    }

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // Rules rule->Port
        int[] t = {
			1, 1, 0, BD.Blade2, 33, 102501,
			1, 1, 0, BD.Blade1, 33, 102502,
			};
        // The trailing comma after the last row is legal in a C# array initializer and adds no
        // element, so 12 / 6 = 2 rules are loaded.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.86f, Game.mScreenY * 0.5F));

        // BD.Blade1 sits at y = 0.9 and turns from 0 to π/2 with mFlip set. mLockTime is given
        // explicitly as 0.
        BladeDesc bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.9f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.9f);
            bd0.mRot0 = 0;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 2;
            bd0.mLockTime = 0;
            bd0.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(BD.Blade1, BladeType.Base, bd0);
        }

        // BD.Blade2 mirrors BD.Blade1 at y = 0.1. It turns from π to π/2, so both blades end at
        // the same angle, and it does not set mFlip.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.1f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY * 0.1f);
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mMoveBackTime = 2;
            bd0.mLockTime = 0;
            bd0.mLayer = RenderLayer.Layer3;

            BladeGame.mBladeGame.createBlade(BD.Blade2, BladeType.Base, bd0);
        }

        // The stream closes after both blades exist.
        StreamCreator.CloseCreatorStream();
    }
}
