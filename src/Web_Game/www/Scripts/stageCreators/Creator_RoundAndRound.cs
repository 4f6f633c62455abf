/*
 * Builds the "Round And Round" stage between opening and closing the creator stream. It uses one
 * rule-table row for the cleaver and one final button. It creates a cleaver beside two automatic
 * drills that share the point (0.5, 0.5).
 */
using System;

public class Creator_RoundAndRound:StageCreator
{
    public override string getName()
    {
        return "Round And Round";
    }

    public override string getDispName()
    {
        return "Round and Round";
    }

    public override string getHint()
    {
        return "Is it still a timing puzzle if you control the timing?";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // Six values give exactly one row, and it references cleaver 101.
        int[] bladeSet = { 1, 1, 0, 101, 25, 440 };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.42f, Game.mScreenY * 0.4f));

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            d.mPos0 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.45f);
            d.mPos1 = new VectF(Game.mScreenX * 0.6f, Game.mScreenY * 0.45f);
            // The position stays at (0.6, 0.45), and the rotation goes from PI to 0.05.
            d.mRot0 = (float) Math.PI;
            d.mRot1 = 0.05f;
            d.mLayer = RenderLayer.Layer1;
            d.mMoveBackTime =2f;
            d.mFlip = true;
            BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            // Drills 102 and 103 share position, scale 0.55 and mJustRot 0.01. They differ in
            // starting rotation (PI against 0) and layer (2 against 3), so they start half a turn
            // apart.
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mRot0 = (float) Math.PI;
            d.mRot0 = (float) Math.PI;
            d.mLayer = RenderLayer.Layer2;
            d.mAuto = true;
            d.mJustRot = 0.01f;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mRot0 = 0;
            d.mRot1 = 0;
            d.mLayer = RenderLayer.Layer3;
            d.mAuto = true;
            d.mJustRot = 0.01f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Drill, d);
        }

        StreamCreator.CloseCreatorStream();
                
    }
}
