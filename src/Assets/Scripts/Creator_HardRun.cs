/*
 * Builds a stage with four final buttons stacked along the screen's vertical centre line and one
 * bone knife, 103, that moves vertically near x = 0.51. Four more bone knives, 105–108, travel
 * along y at x of 1.3 or 1.4 screen widths. The rule table has one row per moving knife, and each
 * row names knife 103. Construction runs between opening and closing the creator stream.
 */
using System;

using UnityEngine;

public class Creator_HardRun : StageCreator
{
    public Creator_HardRun()
    {
    }

    public override string getName()
    {
        return "Hard Run";
    }

    public override string getDispName()
    {
        return "Hurdle";
    }

    public override string getHint()
    {
        return "The further down you go, the less room you have to work with.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        int[] lPer0 = 
        {
            1,1,0,105,23,103,
            1,1,0,106,23,103,
            1,1,0,107,23,103,
            1,1,0,108,23,103
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        // Button heights of 0.7, 0.5, 0.3 and 0.1 give even steps of 0.2 from button 10 to button
        // 13.
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.7f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));
        new FinalButton(12,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.3f));
        new FinalButton(13,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.1f));

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1;
            // An x of 0.51 rather than 0.5 sets this knife just off the button column.
            lPD.mPos0.set(Game.mScreenX * 0.51f,Game.mScreenY * 0.94f);
            lPD.mPos1.set(Game.mScreenX * 0.51f,Game.mScreenY * 1.9f);
            lPD.mRot0 = lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer3;
            lPD.mLockTime = 2;							//On screen static knife
            lPD.mMoveBackTime = 2;
            BladeGame.mBladeGame.createBlade(103,BladeType.BoneKnife,lPD);
        }

        // For lA1 = 0..3, start heights are 0.8, 1.2, 1.6 and 2.0 and end heights are −0.1, −0.2,
        // −0.3 and −0.4 screen heights. Each path is therefore longer than the one before: 0.9,
        // 1.4, 1.9, 2.4. The x position alternates between 1.3 and 1.4 screen widths through lA1 %
        // 2.
        for(int lA1 = 0;lA1 < 4;lA1++)
        {

            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 1;
                lPD.mPos0.set(Game.mScreenX * (1.3f + 0.1f * (lA1 % 2)),Game.mScreenY * (0.8f + lA1 * 0.4f));
                lPD.mPos1.set(Game.mScreenX * (1.3f + 0.1f * (lA1 % 2)),Game.mScreenY * (-0.1f - lA1 * 0.1f));
                // All four knives share rotation π/2, lock time 0.1 and move-back time 1. Layers
                // 5–8 match ids 105–108.
                lPD.mRot0 = lPD.mRot1 = (float)Math.PI / 2;
                lPD.mLayer = (RenderLayer)(5 + lA1);
                lPD.mLockTime = 0.1f;
                lPD.mMoveBackTime = 1;
                BladeGame.mBladeGame.createBlade((ushort)(105 + lA1),BladeType.BoneKnife,lPD);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
