/// <summary>
/// Builds the "Butcher's Dream" stage at Hard difficulty. createStage, between OpenCreatorStream
/// and CloseCreatorStream, loads a seven-row rule table, creates counter 20 and final button 10,
/// and places four blades. Cleavers 105 and 106 come in from left and right below the screen; bone
/// knife 102 is above the centre and bone knife 101 below it. The table pairs 102 with each cleaver
/// twice and ties counter 20 to 105 and 106, using the same ids as the objects created here.
/// </summary>
public class Creator_ButchersDream : StageCreator {
    public Creator_ButchersDream() {
    }

    public override string getName() {
        return ("Butcher's Dream");
    }

    public override string getDispName() {
        return ("Cigar Cutter");
    }

    public override string getHint() {
        return ("Two blades, two motions. Pure poetry. If I understood poetry.");
    }

    public override int getDifficulty () {
        return LevelDifficulty.Hard;
    }
    
    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);
        int[] ddata = new int[]{
        102,21,      0,
           105,19,    0,
        102,21,      0,
           106,19,    0,
        102,17,      0,
           105,19,    0,
        102,17,      0,
           106,19,    0,
        101,17,      0,
           20, 5,     0,
           20,14,     1, 105,28,65313,
           20,14,     1, 106,28,65312};
        // The 42 ints give 7 rows of six.
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        BladeDesc bd = new BladeDesc();
        if (bd != null) {
            // Both cleavers use scale 1.2. 105 slides right from -0.5 to 0.05 of the width, while
            // 106, flipped, slides left from 1.5 to 0.95. The pair are mirror images about the
            // vertical centre line.
            bd.mScale = 1.2f;
            bd.mPos0 = new VectF(-Game.mScreenX * 0.5f, Game.mScreenY * 1.2f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.05f, Game.mScreenY * 1.2f);
            bd.mRot0 = 0;
            bd.mRot1 = 0;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 0.7f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1.2f;
            bd.mPos0 = new VectF(Game.mScreenX * 1.5f, Game.mScreenY * 1.2f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.95f, Game.mScreenY * 1.2f);
            bd.mRot0 = 0;
            bd.mRot1 = 0;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 0.7f;
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Bone knife 102 starts at the top edge (y written as 0 * mScreenY) at x 0.47, is
            // rotated PI, and rises to -0.55 of the height.
            bd.mPos0 = new VectF(Game.mScreenX * 0.47f, 0 * Game.mScreenY);
            bd.mPos1 = new VectF(Game.mScreenX * 0.47f, -Game.mScreenY * 0.55f);
            bd.mRot0 = PI;
            bd.mRot1 = PI;
            bd.mLayer = RenderLayer.Layer2;
            bd.mLockTime = 0.5f;
            bd.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bd);
        }
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            bd.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.2f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.8f);
            bd.mRot0 = 0;
            bd.mRot1 = 0;
            bd.mLayer = RenderLayer.Layer1;
            // 101 has a lock time of 2.5, the longest here; the other blades use 0.1 or 0.5.
            bd.mLockTime = 2.5f;
            bd.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bd);
        }

        StreamCreator.CloseCreatorStream();
    }
}
