/// <summary>
/// Builds the "Extra Touch" stage at Hard difficulty. Between OpenCreatorStream and
/// CloseCreatorStream, createStage loads a six-row rule table and adds final buttons 10 and 11,
/// timer 50 and counter 20. It then stacks four cleavers in two bottom corners and places an
/// automatic cleaver 102 off the upper left. The table names counter 20, timer 50, button 10 and
/// blades 102, 107 and 108; cleavers 105 and 106 are not in it.
/// </summary>
public class Creator_ExtraTouch : StageCreator {
    public Creator_ExtraTouch() {
    }
    
    public override string getName () {
        return ("Extra Touch");
    }

    public override string getDispName () {
        return ("Death by a Thousand Cuts");
    }

    public override string getHint () {
        return ("Try rotating those cleavers from the bottom first.");
    }
    
    public override int getDifficulty () {
        return LevelDifficulty.Hard;
    }
    
    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);

        int[] ddata = new int[]{
        10,22,      0,
           20, 5,     0,
           20,14,     1, 102,19,0,
           
           20,14,    1,  50, 3, 3, 50, 4, 0,
           
           102,18,   0,
           108,13,   0,
           20, 3,      0,
               
           107,13,   0,
           20, 3,      0}; 
        // The visual grouping of the ints does not match the rows, because rows are cut every six
        // ints. The 36 ints therefore become [10,22,0,20,5,0], [20,14,1,102,19,0],
        // [20,14,1,50,3,3], [50,4,0,102,18,0], [108,13,0,20,3,0] and [107,13,0,20,3,0].
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX / 2, Game.mScreenY * 0.7f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX / 2, Game.mScreenY * 0.1f));
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // This is the shared end rotation. Left-side cleavers turn from -0.15 to +0.22 and
        // right-side ones from 0.15 to -0.22, so each pair mirrors the other.
        float rot = 0.22f;

        // No descriptor in this stage sets mScale, so each keeps the value a new BladeDesc holds.
        // Cleavers 108 and 106 share x 0.11, and 107 and 105 share x 0.89, all at 1.4 of the
        // height. They differ only in id and render layer (8, 7, 6, 5), and the right-hand two are
        // flipped.
        BladeDesc bd = new BladeDesc();
        if (bd != null) {
            bd.mPos0 = new VectF(Game.mScreenX * 0.11f, Game.mScreenY * 1.4f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.11f, Game.mScreenY * 1.4f);
            bd.mRot0 = -0.15f;
            bd.mRot1 = rot;
            bd.mLayer = RenderLayer.Layer8;
            bd.mLockTime = 0.01f;
            bd.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mPos0 = new VectF(Game.mScreenX * 0.89f, Game.mScreenY * 1.4f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.89f, Game.mScreenY * 1.4f);
            bd.mRot0 = 0.15f;
            bd.mRot1 = -rot;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 0.01f;
            bd.mMoveBackTime = 0.6f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mPos0 = new VectF(Game.mScreenX * 0.11f, Game.mScreenY * 1.4f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.11f, Game.mScreenY * 1.4f);
            bd.mRot0 = -0.15f;
            bd.mRot1 = rot;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0.01f;
            bd.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, bd);
        }     
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mPos0 = new VectF(Game.mScreenX * 0.89f, Game.mScreenY * 1.4f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.89f, Game.mScreenY * 1.4f);
            bd.mRot0 = 0.15f;
            bd.mRot1 = -rot;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 0.01f;
            bd.mMoveBackTime = 0.6f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mPos0 = new VectF(-Game.mScreenX *0.39f, -Game.mScreenY * 0.1f);
            bd.mPos1 = new VectF(-Game.mScreenX *0.39f, -Game.mScreenY * 0.3f);
            bd.mRot1 = bd.mRot0 = -PIh;
            bd.mLayer = RenderLayer.Layer2;
            // Cleaver 102 is automatic, with a lock time of 1e9 against the 0.01 of the other
            // four. Both of its rotations are -PIh while it shifts from -0.1 to -0.3 of the
            // height.
            bd.mLockTime = 1e9f;
            bd.mMoveBackTime = 0.6f;
            bd.mAuto = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, bd);
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
