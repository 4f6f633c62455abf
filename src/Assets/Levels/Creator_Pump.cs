/// <summary>
/// Builds the "Flick" stage from two matched chains: knife 102 with timer 50 and counter 20, and
/// knife 103 with timer 51 and counter 21, each linked through the rule table loaded into
/// RouteManager. Both knives share one start and end position and differ only in render layer, lock
/// time and flip. The final button (10) sits at 0.4 screen heights, and everything is created
/// between opening and closing the creator stream.
/// </summary>
public class Creator_Pump : StageCreator
{
    public Creator_Pump()
    {

    }

    public override string getName()
    {
        return "Pump";
    }

    public override string getDispName()
    {
        return "Flick";
    }

    public override string getHint()
    {
        return "This is a new kind of action, get that top blade all the way out of the way first.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Easy;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // There are twelve six-int rows, and the two halves mirror each other. Rows for
            // 102/50/20 carry 2 where rows for 103/51/21 carry −2, and both counters' rows use 25
            // in the third column.
            int[] data = {
                102,17,0,50,25,1,  103,17,0,51,25,1,   50,4,0,102,6,2,  50,4,0,50,25,1,  50,4,0,20,5,0,
                    51,4,0,103,6,-2, 51,4,0,51,25,1,  51,4,0,21,5,0,  20, 14, 25, 50, 3, 0, 20, 14, 25, 20, 3, 0,
                    21, 14, 25, 51, 3, 0, 21, 14, 25, 21, 3, 0
                };

            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }

        /* BEGIN STAGE DATA */
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.4f));

        BladeDesc BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Both knives start at x = 0.5, y = 1.1 heights, just past y = 1, with their mPos1
            // 0.15 heights further out at 1.25.
            BD.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.25f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer2;
            BD.mLockTime = 0.5f;
            BD.mMoveBackTime = 0.4f;
            BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            BD.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.25f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer3;
            // Knife 103's lock time is 0.4, against 0.5 for knife 102; both use the same
            // mMoveBackTime of 0.4.
            BD.mLockTime = 0.4f;
            BD.mMoveBackTime = 0.4f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, BD);
        }

        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
