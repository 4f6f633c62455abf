/*
 * Builds a stage where four auto-running tactical knives sweep along four slanted lines through
 * the centre. A final button sits at the centre, and two more buttons sit on each line. Five stage
 * timers (50–53 and 55) work with the rule table. Each of timers 50–53 shares rows with one knife
 * id (101, 103, 105, 107), and timer 55 shares rows with buttons 11–18. For each line, the
 * geometry loop first works out the line's angle from one offset, then places that line's buttons
 * and its knife.
 */
using System;

using UnityEngine;

public class Creator_CrossRoad : StageCreator
{
    public Creator_CrossRoad()
    {
    }

    public override string getName()
    {
        return "Cross Road";
    }

    public override string getDispName()
    {
        return "Crossroads";
    }

    public override string getHint()
    {
        return "Those knives move quickly, but they're not in perfect sync.  Watch for your opening.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        // The six-int rows and the three-int pieces total 198 ints, so the count passed below is
        // 33. The count is an integer quotient, so a total that is not a multiple of six would
        // leave its last ints out of the count.
        int[] lPer0 = 
        {
            1,1,0,50,25,10,
            1,1,0,51,25,50,
            1,1,0,52,25,30,
            1,1,0,53,25,70,
        
            1,1,0,11,3,0,	//Button pressed
            1,1,0,12,3,0,	
            1,1,0,13,3,0,	
            1,1,0,14,3,0,	
            1,1,0,15,3,0,	
            1,1,0,16,3,0,	
            1,1,0,17,3,0,
            1,1,0,18,3,0,
        
            1,1,0,55,3,2,	//To close
        
            50,4,0,101,19,0,	//Time out
            51,4,0,103,19,0,	
            52,4,0,105,19,0,	
            53,4,0,107,19,0,
        
            101,4,0,101,31,0,	//Bottom Left behind Right
            101,13,0,
            101,19,0,	
            103,4,0,103,31,0,	//Bottom Right behind Back
            103,13,0,
            103,19,0,	
            105,4,0,105,31,0,	//Top Left behind Left
            105,13,0,
            105,19,0,	
            107,4,0,107,31,0,	//Top Right behind Front
            107,13,0,
            107,19,0,	
        
            55,4,0,11,3,1,		//Button pressed 1 time to open
            55,4,0,12,3,1,	
            55,4,0,13,3,1,		
            55,4,0,14,3,1,	
            55,4,0,15,3,1,	
            55,4,0,16,3,1,	
            55,4,0,17,3,1,
            55,4,0,18,3,1
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(51,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(52,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(53,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new StageTimer(55,ExecuteLayer.Layer0,RenderLayer.Layer0);


        // lPr4 is the angle offset in radians. lPr3 is the knife's start distance from the centre,
        // and lPr2 its end distance. Because lPr2 is negative, the end point lies on the far side
        // of the centre.
        float lPr4 = 0.97f,
              lPr3 = 3050,
              lPr2 = -1450;
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));
        for(int lA1 = 0;lA1 < 4;lA1++)
        {
            float lPr1;

            // The four angles are π/2 − 0.97 ≈ 0.60, −π/2 + 0.97 ≈ −0.60, 3π/2 − 0.97 ≈ 3.74 and
            // π/2 + 0.97 ≈ 2.54.
            if (lA1 == 0)
            {
                lPr1 = (float)(Math.PI / 2f) - lPr4;
            }
            else if (lA1 == 1)
            {
                lPr1 = (float)(-Math.PI / 2f) + lPr4;
            }
            else if (lA1 == 2)
            {
                lPr1 = (float)(Math.PI * 3f / 2f) - lPr4;
            }
            else
            {
                lPr1 = (float)(Math.PI / 2f) + lPr4;
            }

            // Each line gets two buttons, at 470 and 940 from the centre. Ids run 11 + 2·lA1 +
            // lA2, so lA1 = 3 gives 17 and 18, and together the lines cover 11–18 with no repeats.
            for(int lA2 = 0;lA2 < 2;lA2++)
            {
                new FinalButton((ushort)(11 + lA1 * 2 + lA2),ExecuteLayer.Layer0,RenderLayer.Layer0,
                                new VectF(Game.mScreenX * 0.5f + (lA2 + 1) * 470 * Mathf.Sin(lPr1),
                                          Game.mScreenY * 0.5f + (lA2 + 1) * 470 * Mathf.Cos(lPr1)));
            }

            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.9f;
                lPD.mRot0 = lPD.mRot1 = lPr1;
                // With sine on x and cosine on y, the knife's path runs along its own line, from
                // 3050 on one side of the centre to 1450 on the other, crossing the centre and
                // both of that line's buttons.
                lPD.mPos0.set(Game.mScreenX / 2f + lPr3 * Mathf.Sin(lPr1),Game.mScreenY / 2f + lPr3 * Mathf.Cos(lPr1));
                lPD.mPos1.set(Game.mScreenX / 2f + lPr2 * Mathf.Sin(lPr1),Game.mScreenY / 2f + lPr2 * Mathf.Cos(lPr1));
                // Layers 1, 3, 5, 7 and ids 101, 103, 105, 107 use odd values only. These ids
                // match the knife ids in the rule table.
                lPD.mLayer = (RenderLayer)(1 + lA1 * 2);
                lPD.mLockTime = 0.01f;
                // Move-back times of 2.9, 3.1, 3.3 and 3.5 rise by 0.2 per knife, so no two knives
                // share a value.
                lPD.mMoveBackTime = 2.9f + lA1 * 0.2f;
                lPD.mAuto = true;
                BladeGame.mBladeGame.createBlade((ushort)(101 + lA1 * 2),BladeType.TacticalKnife,lPD);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
