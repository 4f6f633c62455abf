/// <summary>
/// Builds the "Tandem" stage. After a short rule table is loaded into RouteManager, it creates two
/// final buttons (10 at center, 11 at 0.3 heights), counter 20 and three blades: vertical tactical
/// knives 105 and 104 and a horizontal Base blade 103. All are created between opening and closing
/// the creator stream. The rule rows name knives 104 and 105, counter 20 and button 11, so those
/// IDs must match the objects made below.
/// </summary>
public class Creator_Parallel : StageCreator
{
    public Creator_Parallel()
    {

    }

    public override string getName()
    {
        return "Parallel";
    }

    public override string getDispName()
    {
        return "Tandem";
    }

    public override string getHint()
    {
        return "This one requires some delicate action, but remember one button is needed to unlock the other.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // There are eight six-int rows. Knives 104 and 105 each appear in two rows with
            // counter 20, and the last three rows key on counter 20 with the values 0, 1 and 2 and
            // name button 11.
            int[] data = {
    1,1,0,11,3,0,      104,17,0,20,5,0,      104,4,0,20,6,0,      105,17,0,20,5,0,      105,4,0,20,6,0,
    20,14,0,11,3,0,    20,14,1,11,3,0,        20,14,2,11,3,1
                };

            RouteManager.mRouteManager.loadRuleTableL(data.Length / 6, data);
        }

        /* BEGIN STAGE DATA */
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        // Button 11 shares button 10's x but sits at 0.3 screen heights instead of 0.5.
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.3f));

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        BladeDesc BD;

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Knife 105 stands at x = 0.28 widths, starting at y = 1.0 heights, with its mPos1 0.1
            // heights beyond that.
            BD.mPos0 = new VectF(Game.mScreenX * 0.28f, Game.mScreenY * 1.0f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.28f, Game.mScreenY * 1.1f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer5;
            BD.mLockTime = 0.7f;
            BD.mMoveBackTime = 0.7f;
            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Knife 104 mirrors knife 105 across x = 0.5 (0.72 = 1 − 0.28) and is flipped.
            BD.mPos0 = new VectF(Game.mScreenX * 0.72f, Game.mScreenY * 1.0f);
            BD.mPos1 = new VectF(Game.mScreenX * 0.72f, Game.mScreenY * 1.1f);
            BD.mRot1 = BD.mRot0 = 0;
            BD.mLayer = RenderLayer.Layer4;
            BD.mLockTime = 0.7f;
            BD.mMoveBackTime = 0.7f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, BD);
        }

        BD = new BladeDesc();
        if (BD != null)
        {
            BD.mScale = 1.0f;
            // Base blade 103 starts at x = 1.0 and 0.49 heights, just beside button 10's 0.5, and
            // its mPos1 is a full screen width further right. It is not named in this stage's rule
            // table.
            BD.mPos0 = new VectF(Game.mScreenX * 1.0f, Game.mScreenY * 0.49f);
            BD.mPos1 = new VectF(Game.mScreenX * 2.0f, Game.mScreenY * 0.49f);
            BD.mRot1 = BD.mRot0 = (float)(System.Math.PI * 0.5f);
            BD.mLayer = RenderLayer.Layer3;
            BD.mLockTime = 0.75f;
            BD.mMoveBackTime = 0.7f;
            BD.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, BD);
        }


        /* END STAGE DATA */
        StreamCreator.CloseCreatorStream();
    }
}
