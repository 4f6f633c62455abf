/// <summary>
/// Builds the "Be Careful" stage at Normal difficulty. createStage, inside the
/// OpenCreatorStream/CloseCreatorStream bracket, loads a four-row rule table. It then creates stage
/// counters 20 and 21, final buttons 10 and 11, and three Base blades: 103, 104 and 107. The table
/// rows name ids 103, 104, 107, 20, 21 and 11, which are the ids of the blades, the counters and
/// the second button created here.
/// </summary>
public class Creator_BeCareful : StageCreator {
    public Creator_BeCareful() {
    }
    
    public override string getName () {
        return ("Be Careful");
    }

    public override string getDispName () {
        return ("Jump Scare");
    }

    public override string getHint () {
        return ("Watch that blade on the left. A little tap and it will spring into action.");
    }

    public override int getDifficulty () {
        return LevelDifficulty.Normal;
    }

    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);

        int[] ddata = new int[]{
        103,21,      0,
           20, 5,     0,
           20,14,     1, 104,28,368814,
           
           11,22,      0,
           21, 5,     0,
           21,14,     1, 107,29,237742}; 
        // The 24 ints give 4 rows: [103,21,0,20,5,0], [20,14,1,104,28,…], [11,22,0,21,5,0] and
        // [21,14,1,107,29,…]. Each line ending in a large number is one full row on its own.
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);


        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2, Game.mScreenY * 0.35f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX / 2, Game.mScreenY * 0.7f));

        BladeDesc bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Blade 103 starts at the right edge, at 1.0 of the width, and slides further right to
            // 1.9. Both of its rotations are PIh, so it only translates.
            bd.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * 0.695f);
            bd.mPos1 = new VectF(Game.mScreenX * 1.9f, Game.mScreenY * 0.695f);
            bd.mRot0 = PIh;
            bd.mRot1 = PIh;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 0;
            bd.mMoveBackTime = 0.6f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
        }
       
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Blade 104 is the left-hand counterpart. It moves from -1.3 to -1.9 of the width,
            // with a lock time of 2 against 103's 0.
            bd.mPos0 = new VectF(-Game.mScreenX * 1.3f, Game.mScreenY * 0.695f);
            bd.mPos1 = new VectF(-Game.mScreenX * 1.9f, Game.mScreenY * 0.695f);
            bd.mRot0 = -PIh;
            bd.mRot1 = -PIh;
            bd.mLayer = RenderLayer.Layer4;
            bd.mLockTime = 2;
            bd.mMoveBackTime = 1.5f;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, bd);    
        }          
       
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Blade 107 is above the screen at x 0.5, rotated PI, and moves from -0.79 to -1.17 of
            // the height.
            bd.mPos0 = new VectF(Game.mScreenX * 0.5f, -Game.mScreenY * 0.79f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.5f, -Game.mScreenY * 1.17f);
            bd.mRot0 = PI;
            bd.mRot1 = PI;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 0.5f;
            bd.mMoveBackTime = 1.5f;
            BladeGame.mBladeGame.createBlade(107, BladeType.Base, bd);        
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
