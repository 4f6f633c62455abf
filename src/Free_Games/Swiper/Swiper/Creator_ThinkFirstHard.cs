/*
 * Sets up a hard stage through the StageCreator overrides. createStage opens the creator stream,
 * loads four rules that all start from the 1, 1, 0 row, lays out five FinalButtons in a plus
 * shape, and creates four Base blades, one at each side of the screen, before closing the stream.
 * Each blade keeps a fixed position and turns by a quarter turn.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_ThinkFirstHard : StageCreator
{
    override public String getName()
    {
        return "Think First Hard";
    }
    override public String getDispName()
    {
        return "Operational";
    }
    override public String getHint()
    {
        return "The order changes the action.";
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
			1, 1, 0, BD.Blade3, 33, 102504,
			1, 1, 0, BD.Blade2, 33, 102503,
			1, 1, 0, BD.Blade1, 33, 102502,
			1, 1, 0, BD.Blade4, 33, 102501,
			};
        // Four rules are loaded (24 / 6). In row order, their last values run 102504 down to
        // 102501 and target BD.Blade3, BD.Blade2, BD.Blade1 and BD.Blade4.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        // Ids 10 to 14 form a plus shape. Button 10 sits at the centre (0.5, 0.5), buttons 11 and
        // 12 sit 0.2 screen heights below and above it, and buttons 13 and 14 sit 0.26 screen
        // widths to each side.
        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5F));
        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.7F));
        FinalButton fb2 = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.3F));
        FinalButton fb3 = new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.24f, Game.mScreenY * 0.5f));
        FinalButton fb4 = new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.76f, Game.mScreenY * 0.5f));

        // BD.Blade1 sits at (0.5, 0.9) and turns from 0 to π/2 with mFlip set.
        BladeDesc bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.9f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.9f);
            bd0.mRot0 = 0;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 2;
            bd0.mLockTime = 0;
            bd0.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(BD.Blade1, BladeType.Base, bd0);
        }

        // BD.Blade2 sits at (0.5, 0.1) and turns from π to π/2, without mFlip.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.1f);
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mMoveBackTime = 2;
            bd0.mLockTime = 0;
            bd0.mLayer = RenderLayer.Layer2;

            BladeGame.mBladeGame.createBlade(BD.Blade2, BladeType.Base, bd0);
        }

        // BD.Blade3 sits at (0.1, 0.5) and turns from -π/2 to 0 with mFlip set.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.5f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.5f);
            bd0.mRot0 = -(float)Math.PI / 2;
            bd0.mRot1 = 0;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 2;
            bd0.mLockTime = 0;
            bd0.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(BD.Blade3, BladeType.Base, bd0);
        }

        // BD.Blade4 sits at (0.9, 0.5) and turns from π/2 to π, without mFlip. Each of the four
        // blades therefore changes angle by exactly π/2.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 1.1f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.5f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.5f);
            bd0.mRot0 = (float)Math.PI / 2;
            bd0.mRot1 = (float)Math.PI;
            bd0.mMoveBackTime = 2;
            bd0.mLockTime = 0;
            bd0.mLayer = RenderLayer.Layer4;

            BladeGame.mBladeGame.createBlade(BD.Blade4, BladeType.Base, bd0);
        }

        // The stream closes once all five buttons and four blades exist.
        StreamCreator.CloseCreatorStream();
    }
}
