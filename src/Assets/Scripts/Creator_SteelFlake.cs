/*
 * Builds a stage of eight tactical knives in a ring of radius 650 around a single central final
 * button. Each knife turns in place, and no rule table is loaded. Construction runs between
 * opening and closing the creator stream.
 */
using System;

using UnityEngine;

public class Creator_SteelFlake : StageCreator
{
    public Creator_SteelFlake()
    {
    }

    public override string getName()
    {
        return "SteelFlake";
    }

    public override string getDispName()
    {
        return "Steelflake";
    }

    public override string getHint()
    {
        return "You can rotate these blades from a safer place.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));


        BladeDesc lPD;

        float lPr1 = 0,
              lPr0 = 650;

        // The angle steps by 3π/4 instead of π/4. Because 3 and 8 share no factor, the eight steps
        // still reach all eight directions; for example, lA1 = 3 gives 9π/4, the same direction as
        // π/4.
        for(int lA1 = 0;lA1 < 8;lA1++)
        {
            lPD = new BladeDesc();
            if (lPD != null)
            {
                // Even indices turn +0.5 rad and odd indices −0.5 rad, so knives made one after
                // another turn opposite ways.
                float lPr = ((lA1 & 1) == 0) ? 0.5f : -0.5f;		//Flip direction

                lPD.mScale = 0.62f;
                lPD.mRot0 = lPr1;
                lPD.mRot1 = lPr1 + lPr;
                lPD.mPos0.set(Game.mScreenX / 2f + lPr0 * Mathf.Sin(lPr1),Game.mScreenY / 2f + lPr0 * Mathf.Cos(lPr1));
                // The end position copies the start, so only the rotation changes.
                lPD.mPos1.set(lPD.mPos0);
                lPD.mLayer = (RenderLayer)(1 + lA1);
                lPD.mLockTime = 8;
                lPD.mMoveBackTime = 2;
                BladeGame.mBladeGame.createBlade((ushort)(101 + lA1),BladeType.TacticalKnife,lPD);
            }

            lPr1 += (float)(Math.PI * 2f / 8f * 3f);
        }

        StreamCreator.CloseCreatorStream();
    }
}
