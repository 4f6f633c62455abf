/*
 * Sets up an easy stage through the StageCreator overrides. createStage opens the creator stream,
 * loads six rules, places two FinalButtons at mirrored positions, and then creates four BoneKnives
 * in the screen corners and a Drill past the right edge before closing the stream. The first four
 * rules tie the knives together in pairs, BD.Blade0 with BD.Blade1 and BD.Blade2 with BD.Blade3,
 * so the order in which the knives are touched matters for the rules.
 */
using System;
using System.Xml.Serialization;
using GAME;

public class Creator_Untouch : StageCreator
{
    override public String getName()
    {
        return "Untouch";
    }
    override public String getDispName()
    {
        return "In the Groove";
    }
    override public String getHint()
    {
        return "You're going to want to focus on the first blade before you even think about touching the next.";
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
			BD.Blade0, 34, 0, BD.Blade1, 19, 0,
			BD.Blade1, 34, 0, BD.Blade0, 19, 0,
			BD.Blade3, 34, 0, BD.Blade2, 19, 0,
			BD.Blade2, 34, 0, BD.Blade3, 19, 0,
			1, 1, 0, BD.Blade4, 19, 0,
			BD.Blade4, 13, 0, BD.Blade4, 19, 0
		};
        // Six rules are loaded (36 / 6). In each pair, the two rows point at each other with the
        // same 34-to-19 codes: BD.Blade0 targets BD.Blade1, BD.Blade1 targets BD.Blade0, and
        // likewise for BD.Blade2 and BD.Blade3. Only BD.Blade4 has the 1, 1, 0 start row.
        RouteManager.mRouteManager.loadRuleTableL(t.Length / 6, t);

        // Buttons 10 and 11 mirror each other across the vertical centre line, at x = 0.14 and
        // 0.86 on the same y.
        FinalButton fb0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.14f, Game.mScreenY * 0.5F));
        FinalButton fb1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
                              new VectF(Game.mScreenX * 0.86f, Game.mScreenY * 0.5F));

        // BD.Blade0 at (0.1, 0.93) and BD.Blade1 at (0.9, 0.07) sit at opposite corners. They turn
        // from 0 to -π/2 and from π to π/2, and neither sets mFlip.
        BladeDesc bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.98f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.93f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.93f);
            bd0.mRot0 = 0;
            bd0.mRot1 = -(float)Math.PI / 2;
            bd0.mMoveBackTime = 3.5f;
            bd0.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(BD.Blade0, BladeType.BoneKnife, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.98f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.07f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.07f);
            bd0.mRot0 = (float)Math.PI;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mMoveBackTime = 3.5f;
            bd0.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(BD.Blade1, BladeType.BoneKnife, bd0);
        }

        // BD.Blade2 at (0.9, 0.93) and BD.Blade3 at (0.1, 0.07) take the other diagonal, and both
        // set mFlip.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.98f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.93f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.9f, Game.mScreenY * 0.93f);
            bd0.mRot0 = 0;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 3.5f;
            bd0.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(BD.Blade2, BladeType.BoneKnife, bd0);
        }

        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.98f;
            bd0.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.07f);
            bd0.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * 0.07f);
            // A start angle of -π gives the same direction as π, differing only in sign. It then
            // turns to -π/2, the opposite sense to BD.Blade2's turn from 0 to π/2.
            bd0.mRot0 = -(float)Math.PI;
            bd0.mRot1 = -(float)Math.PI / 2;
            bd0.mFlip = true;
            bd0.mMoveBackTime = 3.5f;
            bd0.mLayer = RenderLayer.Layer4;
            BladeGame.mBladeGame.createBlade(BD.Blade3, BladeType.BoneKnife, bd0);
        }

        // The Drill sits at x = 1.1 screen widths, and its y runs over the full height, from 0 to
        // 1.
        bd0 = new BladeDesc();

        if (bd0 != null)
        {
            bd0.mScale = 0.9f;
            bd0.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0f);
            bd0.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 1f);
            bd0.mRot0 = (float)Math.PI / 2;
            bd0.mRot1 = (float)Math.PI / 2;
            bd0.mMoveBackTime = 4.5f;
            bd0.mLayer = RenderLayer.Layer5;
            BladeGame.mBladeGame.createBlade(BD.Blade4, BladeType.Drill, bd0);
        }


        // The stream closes after all four knives and the Drill have been created.
        StreamCreator.CloseCreatorStream();
    }
}
