using UnityEngine;

public class Creator_DrillKit : StageCreator
{
    public Creator_DrillKit()
    {
    }

    public override string getName()
    {
        return "Drill Kit";
    }

    public override string getDispName()
    {
        return "Centerpoint";
    }

    public override string getHint()
    {
        return "Pay close attention to where the drill bits cross.";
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
            (int)1,(int)1,(int)0,(ushort)107,(byte)25,(ushort)350,
            (int)1,(int)1,(int)0,(ushort)107,(byte)26,(ushort)1024,
            (int)1,(int)1,(int)0,(ushort)108,(byte)25,(ushort)350,
            (int)1,(int)1,(int)0,(ushort)108,(byte)26,(ushort)1024,
        
            (int)1,(int)1,(int)0,(ushort)108,(byte)23,(ushort)107,		//Succeed blade
            (int)1,(int)1,(int)0,(ushort)107,(byte)32,(int)89963,	//Arc Death
            (int)1,(int)1,(int)0,(ushort)108,(byte)32,(int)89964,
            (int)1,(int)1,(int)0,(ushort)102,(byte)27,(ushort)0,		//Pass, hide path
            (int)1,(int)1,(int)0,(ushort)107,(byte)19,(ushort)0,		//Init, show Left Blade
            (ushort)107,(byte)13,(ushort)0,

            (int)50,(int)25,(int)30,(ushort)50,(byte)4,(ushort)0,		//Every spin, flash in blade
            (ushort)107,(byte)19,(ushort)0
        };

        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        new StageTimer(50,ExecuteLayer.Layer0,RenderLayer.Layer0);

        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.2f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.4f));
        new FinalButton(12,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.6f));
        new FinalButton(13,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.8f));

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.1f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mRot0 = 0;
            lPD.mRot1 = 3.1f;
            lPD.mLayer = RenderLayer.Layer7;
            lPD.mLockTime = 3;
            lPD.mMoveBackTime = 3;
            lPD.mAuto = true;

            BladeGame.mBladeGame.createBlade(107,BladeType.Drill,lPD);
        }
        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.1f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
            lPD.mRot0 = 3.1f;
            lPD.mRot1 = 0;
            lPD.mLayer = RenderLayer.Layer8;
            lPD.mLockTime = 3;
            lPD.mMoveBackTime = 3;
            lPD.mAuto = true;

            BladeGame.mBladeGame.createBlade(108,BladeType.Drill,lPD);
        }

        lPD = new BladeDesc();
        if (lPD != null)
        {
            lPD.mScale = 1.5f;
            lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 1.45f);
            lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 2.3f);
            lPD.mRot0 = lPD.mRot1 = 0f;
            lPD.mLayer = RenderLayer.Layer2;
            lPD.mLockTime = 3;
            lPD.mMoveBackTime = 1.5f;

            BladeGame.mBladeGame.createBlade(102,BladeType.Drill,lPD);
        }

        StreamCreator.CloseCreatorStream();
    }
}
