/*
 * Builds the "Layered" stage between opening and closing the creator stream. It uses an empty rule
 * table and one final button. A loop creates five cleavers that differ only in id and render
 * layer.
 */
using System;

public class Creator_Layered:StageCreator
{
    public override string getName()
    {
        return "Layered";
    }

    public override string getDispName()
    {
        return "Layer Cake";
    }

    public override string getHint()
    {
        return "Use one hand to pull them and one hand to hold them.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // An empty array gives 0 / 6 = 0 rows.
        int[] bladeSet = { };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length/6, bladeSet);

        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX*0.88f,Game.mScreenY*0.36f));
        

        
        for (int i = 0; i < 5; i++)
        {
            d = new BladeDesc();
            if (d != null)
            {
                d.mScale = 0.9f;
                d.mPos0 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.5f);
                d.mPos1 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0.5f);
                d.mRot0 = (float)Math.PI*0.3f;
                d.mRot1 = (float) Math.PI*0.7f;
                // The cast binds before the addition, so this is ((RenderLayer)i) + 1. For i = 0
                // to 4, cleavers 101 to 105 take layers 1 to 5, and Layer0 holds only the button.
                d.mLayer = (RenderLayer) i + 1;
                d.mMoveBackTime = 2f;
                BladeGame.mBladeGame.createBlade(101 + i, BladeType.Cleaver, d);
            }
        }
        StreamCreator.CloseCreatorStream();
                
    }
}
