/*
 * Builds the Hard-rated "Think First" stage between opening and closing the creator stream. It
 * loads a two-row rule table for blades 102 and 103, places three final buttons along y = 0.5 and
 * creates three Base blades. Every blade has a move-back time of 2 and a lock time of 0.
 */
using System;

public class Creator_ThinkFirst:StageCreator
{
    public override string getName()
    {
        return "Think First";
    }

    public override string getDispName()
    {
        return "Order of Operations";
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
        BladeDesc d;
        // 12 values / 6 = 2 rows, identical except for the blade id in the fourth column.
        int[] bladeSet = { 1, 1, 0, 102, 33, 220261, 
            1, 1, 0, 103, 33, 220261 
        };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        // The buttons sit at x = 0.76, 0.52 and 0.28, so their ids rise as x falls.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.76f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.52f, Game.mScreenY * 0.5f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.28f, Game.mScreenY * 0.5f));
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.8f;
            // Blade 101 is the only one whose position changes: along y = 0.5 from x = 0 to 1.1,
            // with rotation fixed at -PI/2. It has no rule-table row.
            d.mPos0 = new VectF(Game.mScreenX * 0f, Game.mScreenY *0.5f);
            d.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY*0.5f);
            d.mRot0 = (float)-Math.PI / 2;
            d.mRot1 = (float)-Math.PI /2;
            d.mMoveBackTime = 2f;
            d.mLockTime = 0f;
            d.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(101, BladeType.Base, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.1f;
            // Blades 102 and 103 share x = 0.92, at y = 0.9 and 0.1, and keep their positions.
            // Both turn to PI/2 from opposite sides, 0 and PI, and only 102 is flipped.
            d.mPos0 = new VectF(Game.mScreenX *0.92f, Game.mScreenY*0.9f);
            d.mPos1 = new VectF(Game.mScreenX*0.92f, Game.mScreenY* 0.9f);
            d.mRot0 = 0;
            d.mRot1 =(float) Math.PI/2;
            d.mFlip = true;
            d.mMoveBackTime = 2f;
            d.mLockTime = 0f;
            d.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.1f;
            d.mPos0 = new VectF(Game.mScreenX * 0.92f, Game.mScreenY* 0.1f);
            d.mPos1 = new VectF(Game.mScreenX*0.92f, Game.mScreenY* 0.1f);
            d.mRot0 = (float)Math.PI;
            d.mRot1 = (float)Math.PI/2;
            d.mMoveBackTime = 2f;
            d.mLockTime = 0f;
            d.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, d);
        }

        StreamCreator.CloseCreatorStream();
    }
}
