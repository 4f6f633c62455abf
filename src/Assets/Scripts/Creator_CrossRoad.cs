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

        int[] lPer0 = 
        {
            (int)1,(int)1,(int)0,(ushort)50,(byte)25,(ushort)10,
            (int)1,(int)1,(int)0,(ushort)51,(byte)25,(ushort)50,
            (int)1,(int)1,(int)0,(ushort)52,(byte)25,(ushort)30,
            (int)1,(int)1,(int)0,(ushort)53,(byte)25,(ushort)70,
        
            (int)1,(int)1,(int)0,(ushort)11,(byte)3,(ushort)0,	//Button pressed
            (int)1,(int)1,(int)0,(ushort)12,(byte)3,(ushort)0,	
            (int)1,(int)1,(int)0,(ushort)13,(byte)3,(ushort)0,	
            (int)1,(int)1,(int)0,(ushort)14,(byte)3,(ushort)0,	
            (int)1,(int)1,(int)0,(ushort)15,(byte)3,(ushort)0,	
            (int)1,(int)1,(int)0,(ushort)16,(byte)3,(ushort)0,	
            (int)1,(int)1,(int)0,(ushort)17,(byte)3,(ushort)0,
            (int)1,(int)1,(int)0,(ushort)18,(byte)3,(ushort)0,
        
            (int)1,(int)1,(int)0,(ushort)55,(byte)3,(ushort)2,	//To close
        
            (int)50,(int)4,(int)0,(ushort)101,(byte)19,(ushort)0,	//Time out
            (int)51,(int)4,(int)0,(ushort)103,(byte)19,(ushort)0,	
            (int)52,(int)4,(int)0,(ushort)105,(byte)19,(ushort)0,	
            (int)53,(int)4,(int)0,(ushort)107,(byte)19,(ushort)0,
        
            (int)101,(int)4,(int)0,(ushort)101,(byte)31,(ushort)0,	//Bottom Left behind Right
            (ushort)101,(byte)13,(ushort)0,
            (ushort)101,(byte)19,(ushort)0,	
            (int)103,(int)4,(int)0,(ushort)103,(byte)31,(ushort)0,	//Bottom Right behind Back
            (ushort)103,(byte)13,(ushort)0,
            (ushort)103,(byte)19,(ushort)0,	
            (int)105,(int)4,(int)0,(ushort)105,(byte)31,(ushort)0,	//Top Left behind Left
            (ushort)105,(byte)13,(ushort)0,
            (ushort)105,(byte)19,(ushort)0,	
            (int)107,(int)4,(int)0,(ushort)107,(byte)31,(ushort)0,	//Top Right behind Front
            (ushort)107,(byte)13,(ushort)0,
            (ushort)107,(byte)19,(ushort)0,	
        
            (int)55,(int)4,(int)0,(ushort)11,(byte)3,(ushort)1,		//Button pressed 1 time to open
            (int)55,(int)4,(int)0,(ushort)12,(byte)3,(ushort)1,	
            (int)55,(int)4,(int)0,(ushort)13,(byte)3,(ushort)1,		
            (int)55,(int)4,(int)0,(ushort)14,(byte)3,(ushort)1,	
            (int)55,(int)4,(int)0,(ushort)15,(byte)3,(ushort)1,	
            (int)55,(int)4,(int)0,(ushort)16,(byte)3,(ushort)1,	
            (int)55,(int)4,(int)0,(ushort)17,(byte)3,(ushort)1,
            (int)55,(int)4,(int)0,(ushort)18,(byte)3,(ushort)1
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(51,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(52,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(53,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new StageTimer(55,ExecuteLayer.Layer0,RenderLayer.Layer0);


        float lPr4 = 0.97f,
              lPr3 = 3050,
              lPr2 = -1450;
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));
        for(int lA1 = 0;lA1 < 4;lA1++)
        {
            float lPr1;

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
                lPD.mPos0.set(Game.mScreenX / 2f + lPr3 * Mathf.Sin(lPr1),Game.mScreenY / 2f + lPr3 * Mathf.Cos(lPr1));
                lPD.mPos1.set(Game.mScreenX / 2f + lPr2 * Mathf.Sin(lPr1),Game.mScreenY / 2f + lPr2 * Mathf.Cos(lPr1));
                lPD.mLayer = (RenderLayer)(1 + lA1 * 2);
                lPD.mLockTime = 0.01f;
                lPD.mMoveBackTime = 2.9f + lA1 * 0.2f;
                lPD.mAuto = true;
                BladeGame.mBladeGame.createBlade((ushort)(101 + lA1 * 2),BladeType.TacticalKnife,lPD);
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
