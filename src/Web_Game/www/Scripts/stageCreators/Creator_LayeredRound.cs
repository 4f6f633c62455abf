/*
 * Builds the "Layered Round" stage between opening and closing the creator stream. It loads an
 * eight-row rule table for the tactical knives, places one final button and adds a saw. Two loops
 * create two rings of four automatic knives: ids 100 to 103 at x = 1.27 and ids 104 to 107 at x =
 * -0.27. The rings turn with opposite mJustRot signs and take alternating even and odd render
 * layers.
 */
using System;

public class Creator_LayeredRound : StageCreator
{
    public override string getName()
    {
        return "Layered Round";
    }

    public override string getDispName()
    {
        return "Layers of Meaning";
    }

    public override string getHint()
    {
        return "Carefully walk that blade to the bottom.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // The same value fills the sixth column of all eight rows, for knives 100 to 107. The saw
        // 110 has no row.
        int lockTime = 600;
        int[] bladeSet = { 1, 1, 0, 100, 25, lockTime,
                 1, 1, 0, 101, 25, lockTime,
                 1, 1, 0, 102, 25, lockTime,
                 1, 1, 0, 103, 25, lockTime,
                 1, 1, 0, 104, 25, lockTime,
                 1, 1, 0, 105, 25, lockTime,
                 1, 1, 0, 106, 25, lockTime,
                 1, 1, 0, 107, 25, lockTime
               };
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.18f, Game.mScreenY * 0.32f));



        for (int i = 0; i < 4; i++)
        {
            d = new BladeDesc();
            if (d != null)
            {
                d.mScale = 0.8f;
                d.mPos0 = new VectF(Game.mScreenX * 1.27f, Game.mScreenY * 0.5f);
                d.mPos1 = new VectF(Game.mScreenX * 1.27f, Game.mScreenY * 0.5f);
                // The cast applies to Math.PI before the division, so this is (PI / 2) * i, giving
                // 0, about 1.571, 3.142 and 4.712 for i = 0 to 3.
                d.mRot0 = (float)Math.PI / 2*i;
                d.mRot1 = (float) Math.PI / 2 * i;
                // This loop uses layers 2, 4, 6 and 8, and the next loop uses 3, 5, 7 and 9, so
                // the two rings interleave.
                d.mLayer = (RenderLayer)(i*2+2);
                d.mAuto = true;
                d.mJustRot = -0.01f;
                BladeGame.mBladeGame.createBlade(100 + i, BladeType.TacticalKnife, d);
            }
        }

        for (int i = 0; i < 4; i++)
        {
            d = new BladeDesc();
            if (d != null)
            {
                d.mScale = 0.8f;
                d.mPos0 = new VectF(Game.mScreenX *-0.27f, Game.mScreenY * 0.5f);
                d.mPos1 = new VectF(Game.mScreenX * -0.27f, Game.mScreenY * 0.5f);
                // PI * (0.5i - 0.25) gives about -0.785, 0.785, 2.356 and 3.927 for i = 0 to 3.
                // These are a quarter turn apart, like the other ring, but shifted by PI/4.
                d.mRot0 = (float) Math.PI*(0.5f*i-0.25f);
                d.mRot1 = d.mRot0;
                d.mLayer = (RenderLayer)(i * 2 + 3);
                d.mAuto = true;
                d.mJustRot = 0.01f;
                BladeGame.mBladeGame.createBlade(104 + i, BladeType.TacticalKnife, d);
            }
        }

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.3f;
            // The saw takes Layer1, numbered below every knife layer, and keeps its position while
            // its rotation goes from -PI/2 to -PI.
            d.mPos0 = new VectF(Game.mScreenX * -0.3f, Game.mScreenY * 0.1f);
            d.mPos1 = new VectF(Game.mScreenX * -0.3f, Game.mScreenY * 0.1f);
            d.mRot0 = (float)-Math.PI/2;
            d.mRot1 = (float) -Math.PI;
            d.mFlip = true;
            d.mLayer =RenderLayer.Layer1;
            BladeGame.mBladeGame.createBlade(110, BladeType.Saw, d);
        }

        StreamCreator.CloseCreatorStream();
    }
}
