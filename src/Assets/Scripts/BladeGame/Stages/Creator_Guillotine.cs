/// <summary>
/// Builds the "Guillotine" stage. createStage loads a 21-row rule table, places final buttons 12,
/// 11 and 10 in a column at 0.58 of the width, and creates timer 59. A loop then creates timers 50
/// to 53, each paired with a silent, automatic cleaver, 101 to 104. In the table each cleaver's
/// rows refer to its matching timer, from 101 with 50 up to 104 with 53, and timer 59 is tied to
/// buttons 10 and 11.
/// </summary>
public class Creator_Guillotine : StageCreator {    
    public Creator_Guillotine () {
    }
    
    public override string getName () {
        return ("Guillotine");
    }

    public override string getDispName () {
        return ("Raining Cleavers");
    }

    public override string getHint () {
        return ("These cleavers are spaced out a bit differently. Watch your fingers when they come through.");
    }
        
    public override int getDifficulty () {
        return LevelDifficulty.Normal;
    }
    
    public override void createStage () {
        StreamCreator.OpenCreatorStream(this);

        int[] ddata = new int[]{
        1,1,      0, 
           50,25,     1        ,
        1,1,      0, 
           51,25,    60  ,
        1,1,      0, 
           52,25,   120,
        1,1,      0, 
           53,25,   180,      
        
        1,1,      0, 
           10,3,      0,   
        1,1,      0, 
           11,3,      0, 
        1,1,      0, 
           59,3,      2,

        50,4,      0,  
           101,19,0,        
        51,4,      0,
           102,19,0,
        52,4,      0, 
           103,19,0,
        53,4,      0, 
           104,19,0,
        59,4,      0,
           10,3, 1,
        59,4,      0,
           11,3, 1, 
          
        101,4,0,101,31,0, 101,13,0,  
           50,16,     1   ,
        102,4,0,102,31,0, 102,13,0,  
           51,16,    1 ,
        103,4,0,103,31,0, 103,13,0,
           52,16,     1,
        104,4,0,104,31,0, 104,13,0,
           53,16,     1

        }; 
        // The 126 ints give 21 rows. Each line of the last four blocks holds twelve ints and so
        // splits into two rows.
        RouteManager.mRouteManager.loadRuleTableL (ddata.Length / 6, ddata);

        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.58f, Game.mScreenY * 0.8f));        
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.58f, Game.mScreenY * 0.5f));
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF (Game.mScreenX * 0.58f, Game.mScreenY * 0.2f));

        new StageTimer(59, ExecuteLayer.Layer0, RenderLayer.Layer0);
        for (int i = 0; i < 4; i++) {
            // Iteration i gives timer 50 + i, blade 101 + i and render layer 1 + i. The cast turns
            // the int sum into the ushort passed to StageTimer.
            new StageTimer((ushort) (50 + i), ExecuteLayer.Layer0, RenderLayer.Layer0);
            
                BladeDesc bd = new BladeDesc();
                if (bd != null) {
                    bd.mScale = 1;
                    bd.mPos0 = new VectF(-Game.mScreenX * 0.3f, -Game.mScreenY * 0.3f);
                    // All four cleavers share one path, from -0.3 to 1.1 of the height at x -0.3
                    // of the width, with both rotations at -PIh.
                    bd.mPos1 = new VectF(-Game.mScreenX * 0.3f, Game.mScreenY * 1.1f);
                    bd.mRot1 = bd.mRot0 = -PIh;
                    bd.mLayer = (RenderLayer) (1 + i);
                    // Lock times step by 0.1, from 0.0001 for i = 0 to 0.3001 for i = 3. This
                    // offset is the only timing difference among the four.
                    bd.mLockTime = 0.0001f + 0.1f * i;
                    bd.mMoveBackTime = 2.5f;
                    bd.mAuto = true;
                    bd.mSilent = true;
                    BladeGame.mBladeGame.createBlade(101 + i, BladeType.Cleaver, bd);
                }
        }

        StreamCreator.CloseCreatorStream();
    }
}
