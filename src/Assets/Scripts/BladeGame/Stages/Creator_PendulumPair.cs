/// <summary>
/// Builds the "Pendulum Pair" stage at Hard difficulty. createStage loads a seven-row rule table,
/// places final button 10 and creates four bone knives. 105 and 106 hang from one point above the
/// screen and swing between PI - 0.6 and PI + 0.6, automatically and silently. 102 and 101 sit
/// beyond the right and left edges. The table names only 105 and 106.
/// </summary>
public class Creator_PendulumPair : StageCreator {
    public Creator_PendulumPair() {
    }

    public override string getName() {
        return "Pendulum Pair";
    }

    public override string getDispName() {
        return ("Pendulum Pair");
    }

    public override string getHint () {
        return ("Just take your time. Wait for the right moment.");
    }
        
    public override int getDifficulty () {
        return LevelDifficulty.Hard;
    }
    
    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);

        int[] ddata = new int[]{
        1,1,      0, 
           105,25,  10,
        1,1,      0, 
           106,25,  10,
        1,1,      0, 
           106,25,  10,       
        1,1,      0, 
           105,19,      0,
        1,1,      0, 
           106,19,      0,
           105,13,      0, 
           105,19,      0,
           106,13,      0, 
           106,19,      0 
        }; 
        // The 42 ints give 7 rows. The rows with 25 and value 10 name 105 once and 106 twice, and
        // the last two rows each pair a blade with itself.
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2, Game.mScreenY * 0.8f));

        BladeDesc bd = new BladeDesc();
        if (bd != null) {
            // Knives 105 and 106 share scale 1.1, pivot, swing range and timing. 106 differs only
            // by mFlip and its higher render layer.
            bd.mScale = 1.1f;                 
            bd.mPos0 = new VectF(Game.mScreenX * 0.5f, -Game.mScreenY * 0.14f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.5f, -Game.mScreenY * 0.14f);
            bd.mRot0 = PI - 0.6f;
            bd.mRot1 = PI + 0.6f;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 0;
            bd.mMoveBackTime = 1.1f;
            bd.mAuto = true;
            bd.mSilent = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bd);
        }
               
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1.1f;                 
            bd.mPos0 = new VectF(Game.mScreenX * 0.5f, -Game.mScreenY * 0.14f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.5f, -Game.mScreenY * 0.14f);
            bd.mRot0 = PI - 0.6f;
            bd.mRot1 = PI + 0.6f; 
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0;
            bd.mMoveBackTime = 1.1f;
            bd.mFlip = true;
            bd.mAuto = true;
            bd.mSilent = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bd);
        }      
               
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Knife 102 starts beyond the right edge at 1.52 of the width and slides further out
            // to 1.92. Its rotation stays at PIh, it is flipped, and its lock time is 1.2.
            bd.mPos0 = new VectF(Game.mScreenX * 1.52f, Game.mScreenY * 0.83f);
            bd.mPos1 = new VectF(Game.mScreenX * 1.92f, Game.mScreenY * 0.83f);
            bd.mRot0 = PIh;
            bd.mRot1 = PIh;
            bd.mLayer = RenderLayer.Layer2;
            bd.mLockTime = 1.2f;
            bd.mMoveBackTime = 1.3f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bd);
        }
		        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Knife 101 stays at -0.52 of the width and only turns from -PIh to -PIh + 0.3, with
            // lock and move-back times of 1.
            bd.mPos0 = new VectF(-Game.mScreenX * 0.52f, Game.mScreenY * 0.83f);
            bd.mPos1 = new VectF(-Game.mScreenX * 0.52f, Game.mScreenY * 0.83f);
            bd.mRot0 = -PIh;
            bd.mRot1 = -PIh + 0.3f;
            bd.mLayer = RenderLayer.Layer1;
            bd.mLockTime = 1;
            bd.mMoveBackTime = 1;
            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bd);
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
