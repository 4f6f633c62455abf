/// <summary>
/// Builds the "Split Edges" stage. createStage opens the creator stream and loads a table of
/// six-int rows into the shared RouteManager. It then creates a timer (50), two counters (20, 21),
/// the final button (10) and three drill blades (105, 106, 104), and closes the stream. The rule
/// rows name the same IDs as these objects, so IDs in the table and in the constructors must stay
/// in step. The get methods only return fixed strings and a difficulty constant.
/// </summary>
public class Creator_CarpentersDream : StageCreator
{
    public Creator_CarpentersDream()
    {

    }

    public override string getName()
    {
        return "Carpenter's Dream";
    }

    public override string getDispName()
    {
        return "Split Edges";
    }

    public override string getHint()
    {
        return "Something's got to be triggering those drill bits.  Figure out what it is.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // The table is read in rows of six ints. Here that is 114 ints, or 19 rows, and drills
            // 104, 105 and 106 each appear in several rows.
            int[] data = {
                1,1,0,105,27,0,         1,1,0,106,27,0,  104,17,0,50,25,1,  105,17,0,50,25,1,
                    105,21,0,21,5,0,  105,13,0,21,6,0,  106,17,0,50,25,1, 106,21,0,21,5,0,
                106,13,0,21,6,0, 50, 4, 0,     20, 5, 5,       20,14,1, 105, 27, 1,
                20,14,1,106,27,1,20,14,1,50,25,77,  20,14,2,105,27,0,
                20,14,2,106,27,0,20,14,2,20,3,0, 21,14,0, 104, 27,1,
                21,14,1,104,27,1,21,14,2,104,27,0


                };

            // The row count uses integer division: 114 / 6 = 19, and any trailing ints short of a
            // full row would not be counted.
            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }

        /* BEGIN STAGE DATA */

        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        // Timer 50 and counters 20 and 21 are referenced by ID from the rule rows above.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // The final button sits at screen center, at 0.5 of mScreenX and 0.5 of mScreenY.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        BladeDesc BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Drill 105 starts just left of x = 0 (-0.05 screen widths) at 0.475 screen heights;
            // its mPos1 is 0.1 heights smaller in y, which is 0.375.
            BD.mPos0 = new VectF(-Game.mScreenX * 0.05f, Game.mScreenY * 0.475f);
            BD.mPos1 = new VectF(-Game.mScreenX * 0.05f, BD.mPos0.mY - Game.mScreenY * 0.1f);
            BD.mRot1 = BD.mRot0 = -(float)(System.Math.PI * 0.5f);
            BD.mLayer = RenderLayer.Layer5;
            BD.mLockTime = 0.5f;
            BD.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(105, BladeType.Drill, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Drill 106 mirrors drill 105 about y = 0.5. It starts at 0.525 and its mPos1 is 0.1
            // heights larger, 0.625, and it uses Layer6 instead of Layer5.
            BD.mPos0 = new VectF(-Game.mScreenX * 0.05f, Game.mScreenY * 0.525f);
            BD.mPos1 = new VectF(-Game.mScreenX * 0.05f, BD.mPos0.mY + Game.mScreenY * 0.1f);
            BD.mRot1 = BD.mRot0 = -((float)(System.Math.PI * 0.5f));

            BD.mLayer = RenderLayer.Layer6;
            BD.mLockTime = 0.5f;
            BD.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(106, BladeType.Drill, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Drill 104 starts past the right edge at x = 1.5 screen widths, and its mPos1 lies
            // further out at 1.88, both at mid-height. Its rotation is +PI/2, opposite to the
            // -PI/2 of drills 105 and 106.
            BD.mPos0 = new VectF(Game.mScreenX * 1.5f, Game.mScreenY * 0.5f);
            BD.mPos1 = new VectF(Game.mScreenX * 1.88f, Game.mScreenY * 0.5f);
            BD.mRot1 = BD.mRot0 = (float)(System.Math.PI * 0.5f);
            BD.mLayer = RenderLayer.Layer4;
            BD.mLockTime = 0.5f;
            BD.mMoveBackTime = 0.6f;
            BladeGame.mBladeGame.createBlade(104, BladeType.Drill, BD);
        }

        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
