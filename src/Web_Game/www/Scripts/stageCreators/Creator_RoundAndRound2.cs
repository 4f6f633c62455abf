/*
 * Builds the Hard-rated "Round And Round 2" stage with no rule-table rows. Between opening and
 * closing the creator stream it places four final buttons, four tactical knives at the screen
 * edges and six automatic drills in three pairs. Ids 101 to 110 take render layers Layer1 to
 * Layer10 in order. Each knife has a second position one more screen length outward. Each drill
 * pair shares one position and starts half a turn apart.
 */
using System;

public class Creator_RoundAndRound2:StageCreator
{
    public override string getName()
    {
        return "Round And Round 2";
    }

    public override string getDispName()
    {
        return "Concentric Orbits";
    }

    public override string getHint()
    {
        return "The mechanism behind these blades makes them unpredictable, but once in a while you get the same motion over again.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // An empty array gives 0 / 6 = 0 rows, so these blades have no rule rows.
        int[] bladeSet = {  };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        // The buttons form a diamond around (0.5, 0.5), each 0.22 from it: (0.5, 0.72), (0.72,
        // 0.5), (0.5, 0.28) and (0.28, 0.5).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.5f, Game.mScreenY * 0.72f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.72f, Game.mScreenY * 0.5f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.28f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.28f,Game.mScreenY * 0.5f));

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.7f;
            // This knife goes from (0.5, 0) out to (0.5, -1). The next three repeat the pattern at
            // x = 0, x = 1 and y = 1, all with scale 0.7 and a move-back time of 2.
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * -1f);
            d.mRot0 = (float) Math.PI;
            d.mRot1 = (float) Math.PI;
            d.mLayer = RenderLayer.Layer1;
            d.mMoveBackTime =2f;
            BladeGame.mBladeGame.createBlade(101, BladeType.TacticalKnife, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.7f;
            d.mPos0 = new VectF(Game.mScreenX * 0f, Game.mScreenY * 0.5f);
            d.mPos1 = new VectF(Game.mScreenX * -1f , Game.mScreenY * 0.5f);
            // Each knife's rotation matches its edge: PI at y = 0, -PI/2 at x = 0, PI/2 at x = 1
            // and 0 at y = 1.
            d.mRot0 = -(float) Math.PI/2;
            d.mRot1 = -(float) Math.PI/2;
            d.mLayer = RenderLayer.Layer2;
            d.mMoveBackTime = 2f;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, d);
        }
        
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.7f;
            d.mPos0 = new VectF(Game.mScreenX * 1f , Game.mScreenY * 0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 2f, Game.mScreenY * 0.5f);
            d.mRot0 = (float) Math.PI/2;
            d.mRot1 = (float) Math.PI/2;
            d.mLayer = RenderLayer.Layer3;
            d.mMoveBackTime = 2f;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.7f;
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY* 1f );
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY* 2f );
            d.mRot0 = 0;
            d.mRot1 = 0;
            d.mLayer = RenderLayer.Layer4;
            d.mMoveBackTime = 2f;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            // The pairs share positions: 105 and 106 at the centre, 107 and 108 at (0.25, 0.25),
            // and 109 and 110 at (0.75, 0.75). Their starting rotations are PI and 0, PI/2 and
            // -PI/2, and PI and 0.
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mRot0 = (float) Math.PI;
            d.mRot0 = (float) Math.PI;
            d.mLayer = RenderLayer.Layer5;
            d.mAuto = true;
            d.mJustRot = 0.01f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            d.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            d.mRot0 = 0;
            d.mRot1 = 0;
            d.mLayer = RenderLayer.Layer6;
            d.mAuto = true;
            d.mJustRot = 0.01f;
            BladeGame.mBladeGame.createBlade(106, BladeType.Drill, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            // This pair sits in the corner between the buttons at (0.5, 0.28) and (0.28, 0.5), all
            // 0.25 from the centre on each axis.
            d.mPos0 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f);
            d.mPos1 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f);
            d.mRot0 = (float)Math.PI/2;
            d.mRot0 = (float)Math.PI/2;
            d.mLayer = RenderLayer.Layer7;
            d.mAuto = true;
            d.mJustRot = 0.01f;
            BladeGame.mBladeGame.createBlade(107, BladeType.Drill, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            d.mPos0 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f);
            d.mPos1 = new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.25f);
            d.mRot0 = -(float)Math.PI / 2;
            d.mRot0 = -(float)Math.PI / 2; 
            d.mLayer = RenderLayer.Layer8;
            d.mAuto = true;
            d.mJustRot = 0.01f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Drill, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            d.mPos0 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f);
            d.mPos1 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f);
            d.mRot0 = (float) Math.PI;
            d.mRot0 = (float) Math.PI;
            d.mLayer = RenderLayer.Layer9;
            d.mAuto = true;
            // The pair at (0.75, 0.75) turns with -0.01, while the other four drills use +0.01.
            d.mJustRot = -0.01f;
            BladeGame.mBladeGame.createBlade(109, BladeType.Drill, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.55f;
            d.mPos0 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f);
            d.mPos1 = new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.75f);
            d.mRot0 = 0;
            d.mRot1 = 0;
            d.mLayer = RenderLayer.Layer10;
            d.mAuto = true;
            d.mJustRot = -0.01f;
            BladeGame.mBladeGame.createBlade(110, BladeType.Drill, d);
        }

        StreamCreator.CloseCreatorStream();
                
    }
}
