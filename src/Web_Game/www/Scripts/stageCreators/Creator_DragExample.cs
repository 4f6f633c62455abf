/*
 * Builds the "Drag Example" stage between opening and closing the creator stream. It loads a
 * two-row rule table that references saws 102 and 103, places two final buttons and creates three
 * saws. Saw 101 starts at a negative x. Saws 102 and 103 sit at x = 1.1, at y = 0.6 and 0.4.
 */
using System;

public class Creator_DragExample:StageCreator
{
    public override string getName()
    {
        return "Drag Example";
    }

    public override string getDispName()
    {
        return "Pinch";
    }

    public override string getHint()
    {
        return "You're going to want to hit all three of those first buttons fast. Don't do it, take them one at a time.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // 12 values / 6 = 2 rows. The blank line inside the initializer adds no values.
        int[] bladeSet = { 1, 1, 0, 102, 23, 101,
                           1, 1, 0, 103, 23, 101
        
        };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        // Both buttons share x = 0.7, at y = 0.28 and 0.72, which is symmetric about 0.5.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.7f, Game.mScreenY * 0.28f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX *0.7f, Game.mScreenY *0.72f));
        


        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.8f;
            // This saw is the only one whose position changes: x goes from -0.8 to -0.4 widths at
            // y = 0.47, and rotation stays at -PI/2.
            d.mPos0 = new VectF(Game.mScreenX * -0.8f, Game.mScreenY * 0.47f);
            d.mPos1 = new VectF(Game.mScreenX * -0.4f, Game.mScreenY * 0.47f);
            d.mRot0 = (float) -Math.PI / 2;
            d.mRot1 = (float) -Math.PI / 2;
            d.mFlip = true;
            d.mLayer = RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(101, BladeType.Saw, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1f;
            d.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.6f);
            d.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.6f);
            // Saws 102 and 103 both turn to PI/2, but from opposite sides: PI/4 (about 0.785) and
            // 3PI/4 (about 2.356). Only 102 is flipped.
            d.mRot0 = (float)Math.PI/4;
            d.mRot1 =(float) Math.PI/2;
            d.mFlip = true;
            d.mLayer = RenderLayer.Layer2;
            BladeGame.mBladeGame.createBlade(102, BladeType.Saw, d);
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1f;
            d.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.4f);
            d.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.4f);
            d.mRot0 = (float)(3*Math.PI / 4);
            d.mRot1 = (float) Math.PI / 2;
            d.mLayer = RenderLayer.Layer3;
            BladeGame.mBladeGame.createBlade(103, BladeType.Saw, d);
        }

        StreamCreator.CloseCreatorStream();
                
    }
}
