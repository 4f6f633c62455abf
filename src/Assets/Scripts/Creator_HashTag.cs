/*
 * Builds a stage with one final button at the centre, ringed by four tactical knives that turn in
 * place. Each knife, 103–106, has two rule-table rows, and the values in them are the same for all
 * four. Creation runs between opening and closing the creator stream.
 */
using System;

using UnityEngine;

public class Creator_HashTag : StageCreator
{
    public Creator_HashTag()
    {
    }

    public override string getName()
    {
        return "Hash Tag";
    }

    public override string getDispName()
    {
        return "Arabesque";
    }

    public override string getHint()
    {
        return "These blades have a different action, make that work for you.";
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
            1,1,0,103,25,700,
            1,1,0,103,26,1024,
            1,1,0,104,25,700,
            1,1,0,104,26,1024,
            1,1,0,105,25,700,
            1,1,0,105,26,1024,
            1,1,0,106,25,700,
            1,1,0,106,26,1024
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);


        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));

        // lPr1 is each knife's angle and steps by π/2 per knife. lPr0 is the ring radius.
        float lPr1 = 0,
              lPr0 = 420;
        for(int lA1 = 0;lA1 < 4;lA1++)
        {

            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.74f;
                // Here x uses cosine and y uses minus sine. Angle 0 gives (cx + 420, cy), and π/2
                // gives (cx, cy − 420).
                lPD.mPos0.set(Game.mScreenX * 0.5f + lPr0 * Mathf.Cos(lPr1),Game.mScreenY * 0.5f - lPr0 * Mathf.Sin(lPr1));
                // The end position equals the start, so each knife only turns, from lPr1 to lPr1 +
                // 1.5 rad.
                lPD.mPos1.set(Game.mScreenX * 0.5f + lPr0 * Mathf.Cos(lPr1),Game.mScreenY * 0.5f - lPr0 * Mathf.Sin(lPr1));
                lPD.mRot0 = lPr1;
                lPD.mRot1 = lPD.mRot0 + 1.5f;
                // Layers 3–6 and ids 103–106 follow the loop index.
                lPD.mLayer = (RenderLayer)(3 + lA1);
                lPD.mLockTime = 0.1f;
                lPD.mMoveBackTime = 0.6f;
                BladeGame.mBladeGame.createBlade((ushort)(103 + lA1),BladeType.TacticalKnife,lPD);
            }
            lPr1 += (float)Math.PI / 2;
        }

        StreamCreator.CloseCreatorStream();
    }
}
