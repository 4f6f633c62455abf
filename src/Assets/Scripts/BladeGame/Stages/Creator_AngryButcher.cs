/// <summary>
/// Builds the "Angry Butcher" stage. The getters return fixed strings and Normal difficulty.
/// createStage, between OpenCreatorStream and CloseCreatorStream, loads a rule table of six-int
/// rows, then creates final button 10, stage timer 50 and three blades with ids 105, 106 and 101.
/// The ids 50, 101, 105 and 106 in the table are the same ids given to the timer and the blades.
/// </summary>
public class Creator_AngryButcher : StageCreator {
    public Creator_AngryButcher() {
    }

    public override string getName() {
        return ("Angry Butcher");
    }

    public override string getDispName() {
        return ("Blink and You'll Miss It");
    }

    public override string getHint() {
        return ("It's all about the timing. Let the blades just pass on by.");
    }

    public override int getDifficulty () {
        return LevelDifficulty.Normal;
    }

    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);

        int[] ddata = new int[]{
        1,1,      0, 
           50,25, 150,
        1,1,      0, 
           106,19,  0,
        1,1,      0, 
           101,19,  0,            
           50, 4,   0, 
           105,19,  0,
           105,13,  0, 
           105,19,  0,
           106,13,  0, 
           106,19,  0 
        }; 
        // The 36 ints give 36 / 6 = 6 rows. Because this is integer division, a length that is not
        // a multiple of six would drop its trailing ints.
        RouteManager.mRouteManager.loadRuleTableL(ddata.Length / 6, ddata);

        BladeDesc bd = new BladeDesc();

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.65f));

        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

        if (bd != null) {
            bd.mScale = 1;
            // Cleaver 105 sits left of the screen, at -0.4 of its width. Both of its positions are
            // equal, so it does not slide; only its rotation changes, from 0 to -PIh.
            bd.mPos0 = new VectF(-Game.mScreenX * 0.4f, Game.mScreenY * 0.45f);
            bd.mPos1 = new VectF(-Game.mScreenX * 0.4f, Game.mScreenY * 0.45f);
            bd.mRot0 = 0;
            bd.mRot1 = -PIh;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 0.25f;
            bd.mMoveBackTime = 0.9f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Cleaver 106 mirrors 105 at 1.4 of the width, with the opposite rotation PIh and
            // mFlip set. Its move-back time is 0.7, against 105's 0.9.
            bd.mPos0 = new VectF(Game.mScreenX * 1.4f, Game.mScreenY * 0.45f);
            bd.mPos1 = new VectF(Game.mScreenX * 1.4f, Game.mScreenY * 0.45f);
            bd.mRot0 = 0;
            bd.mRot1 = PIh;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0.25f;
            bd.mMoveBackTime = 0.7f;      
            bd.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, bd);
        }
        
        bd = new BladeDesc();
        if (bd != null) {
            bd.mScale = 1;
            // Bone knife 101 starts below the screen and slides from 1.3 to 2.1 of the height
            // without turning. Its lock time of 60 is far above the 0.25 of the two cleavers.
            bd.mPos0 = new VectF(Game.mScreenX * 0.52f, Game.mScreenY * 1.3f);
            bd.mPos1 = new VectF(Game.mScreenX * 0.52f, Game.mScreenY * 2.1f);
            bd.mRot0 = 0;
            bd.mRot1 = 0;
            bd.mLayer = RenderLayer.Layer1;
            bd.mLockTime = 60;
            bd.mMoveBackTime = 5;
            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bd); 
        }
        
        StreamCreator.CloseCreatorStream();
    }
}
