using System;

using UnityEngine;

public class Creator_HedgeTrimmer : StageCreator
{
    public Creator_HedgeTrimmer()
    {
    }

    public override string getName()
    {
        return "Hedge Trimmer";
    }

    public override string getDispName()
    {
        return "Needs a Trim";
    }

    public override string getHint()
    {
        return "You're going to have to commit, Dex.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        int[] lPer0 = 
        {
            (int)1,(int)1,(int)0,(ushort)102,(byte)23,(ushort)110,
            (int)1,(int)1,(int)0,(ushort)101,(byte)23,(ushort)110,

            (int)1,(int)1,(int)0,(ushort)60,(byte)3,(ushort)1,
            	
            (int)1,(int)1,(int)0,(ushort)11,(byte)3,(ushort)0,	//Button pressed, open blocks
            (int)1,(int)1,(int)0,(ushort)109,(byte)19,(ushort)0,
            (int)1,(int)1,(int)0,(ushort)106,(byte)19,(ushort)0,	
        
            (int)1,(int)1,(int)0,(ushort)50,(byte)25,(ushort)50,	//T1s,2s,3s,4s, to open
            (int)1,(int)1,(int)0,(ushort)51,(byte)25,(ushort)100,
            (int)1,(int)1,(int)0,(ushort)55,(byte)25,(ushort)50,
            (int)1,(int)1,(int)0,(ushort)56,(byte)25,(ushort)100,
        
            (int)50,(int)4,(int)0,(ushort)108,(byte)19,(ushort)0,	//Time out, close
            (int)51,(int)4,(int)0,(ushort)107,(byte)19,(ushort)0,
            (int)55,(int)4,(int)0,(ushort)105,(byte)19,(ushort)0,
            (int)56,(int)4,(int)0,(ushort)104,(byte)19,(ushort)0,

            (int)109,(int)4,(int)0,(ushort)109,(byte)31,(ushort)0,	//Bottom Right to move behind R
            (ushort)109,(byte)13,(ushort)0,
            (ushort)109,(byte)19,(ushort)0,
            (int)108,(int)4,(int)0,(ushort)108,(byte)31,(ushort)0,	//Top Right to move behind T
            (ushort)108,(byte)13,(ushort)0,
            (ushort)108,(byte)19,(ushort)0,
            (int)107,(int)4,(int)0,(ushort)107,(byte)31,(ushort)0,	//Bottom Left  to move behind L
            (ushort)107,(byte)13,(ushort)0,
            (ushort)107,(byte)19,(ushort)0,
            (int)106,(int)4,(int)0,(ushort)106,(byte)31,(ushort)0,	//Top Left to move behind L
            (ushort)106,(byte)13,(ushort)0,
            (ushort)106,(byte)19,(ushort)0,
            (int)105,(int)4,(int)0,(ushort)105,(byte)31,(ushort)0,	//Bottom Right to move behind R
            (ushort)105,(byte)13,(ushort)0,
            (ushort)105,(byte)19,(ushort)0,
            (int)104,(int)4,(int)0,(ushort)104,(byte)31,(ushort)0,	//Top Right to move behind T
            (ushort)104,(byte)13,(ushort)0,
            (ushort)104,(byte)19,(ushort)0,

            (int)102,(int)17,(int)0,(ushort)20,(byte)5,(ushort)0,		//(Re)set Counter to 0
            (int)102,(int)4,(int)0,(ushort)20,(byte)6,(ushort)0,
            (int)101,(int)17,(int)0,(ushort)20,(byte)5,(ushort)0,		//(Re)set Counter to 0
            (int)101,(int)4,(int)0,(ushort)20,(byte)6,(ushort)0,

            (int)20,(int)14,(int)2,(ushort)11,(byte)3,(ushort)1,		//Switch to Open state if 2s is over 

            (int)60,(int)4,(int)0,(ushort)102,(byte)23,(ushort)0,
            (int)60,(int)4,(int)0,(ushort)101,(byte)23,(ushort)0
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(51,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(55,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(56,ExecuteLayer.Layer0,RenderLayer.Layer0);
        new StageTimer(60,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new StageCounter(20,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.8f,Game.mScreenY * 0.5f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.2f,Game.mScreenY * 0.5f));

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.2f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.93f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.93f);
            lPD.mRot0 = lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer10;
            lPD.mLockTime = 2;							//On screen static knife
            lPD.mMoveBackTime = 2;
            lPD.mAuto = true;

            BladeGame.mBladeGame.createBlade(110,BladeType.TacticalKnife,lPD);
        }

        for(int lA1 = 0;lA1 < 3;lA1++)
        {
            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.41f;
                lPD.mPos0.set(Game.mScreenX * 0.46f,Game.mScreenY * 1.05f);
                lPD.mPos1.set(Game.mScreenX * 0.46f,-Game.mScreenY * 0.5f);
                lPD.mRot0 = lPD.mRot1 = (float)-Math.PI / 2f;
                lPD.mLayer = (RenderLayer)(9 - lA1);
                lPD.mLockTime = 0.01f;
                lPD.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade((ushort)(109 - lA1),BladeType.TacticalKnife,lPD);
            }

            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.41f;
                lPD.mPos1.set(Game.mScreenX * 0.54f,Game.mScreenY * 1.05f);
                lPD.mPos0.set(Game.mScreenX * 0.54f,-Game.mScreenY * 0.5f);
                lPD.mRot0 = lPD.mRot1 = (float)Math.PI / 2f;
                lPD.mLayer = (RenderLayer)(6 - lA1);
                lPD.mLockTime = 0.01f;
                lPD.mMoveBackTime = 2.5f;
                BladeGame.mBladeGame.createBlade((ushort)(106 - lA1),BladeType.TacticalKnife,lPD);
            }
        }

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 0.9f;
            lPD.mPos0.set(Game.mScreenX * 0.2f,Game.mScreenY * 1.3f);
            lPD.mPos1.set(Game.mScreenX * 0.2f,Game.mScreenY * 1.6f);
            lPD.mRot0 = lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer2;
            lPD.mLockTime = 2;
            lPD.mMoveBackTime = 2;

            BladeGame.mBladeGame.createBlade(102,BladeType.Base,lPD);
        }

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 0.9f;
            lPD.mPos0.set(Game.mScreenX * 0.8f,-Game.mScreenY * 0.3f);
            lPD.mPos1.set(Game.mScreenX * 0.8f,-Game.mScreenY * 0.6f);
            lPD.mRot0 = lPD.mRot1 = (float)Math.PI;
            lPD.mLayer = RenderLayer.Layer1;
            lPD.mLockTime = 2;
            lPD.mMoveBackTime = 2;

            BladeGame.mBladeGame.createBlade(101,BladeType.Base,lPD);
        }

        StreamCreator.CloseCreatorStream();
    }
}
