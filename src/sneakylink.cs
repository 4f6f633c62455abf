/// <summary>
/// Builds the Hard "Sneaky Link" stage from three base blades and the counters that link them.
/// Start rows target blade 104 and give counters 24, 25 and 31 the values 1, 2 and 1. Side blades
/// 104 and 105 each feed a counter (34 or 35) whose row at 1 leads to counter 24 or 25. Those
/// counters send -1 and 1, or -2 and 2, to counter 31 and point at their own blade again. Counter
/// 31's rows at 0 to 3 each target centre blade 103.
/// </summary>
public class Creator_SneakyLink : StageCreator
{
    public Creator_SneakyLink()
    {
    }


    public override string getName()
    {
        return "Sneaky Link";
    }


    public override string getHint()
    {
        return "Be Fast.";
    }


    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        {
            // Apart from start id 1, every id here matches a blade or StageCounter created below.
            // Each side blade has three rows to its counter (34 or 35), differing in the second
            // column.
            int[] nums = new int[]
            {
                1, 1, 0, 104, 19, 0,
                1, 1, 0, 24, 3, 1,
                1, 1, 0, 25, 3, 2,
                1, 1, 0, 31, 3, 1,

                104, 43, 0, 34, 5, 0,
                104, 13, 0, 34, 3, 0,
                104, 17, 0, 34, 3, 0,

                105, 43, 0, 35, 5, 0,
                105, 13, 0, 35, 3, 0,
                105, 17, 0, 35, 3, 0,

                34, 14, 1, 24, 5, 0,
                35, 14, 1, 25, 5, 0,

                24, 14, 2, 104, 18, 0,
                24, 14, 2, 31, 15, -1,

                24, 14, 3, 104, 19, 0,
                24, 14, 3, 31, 15, 1,
                24, 14, 3, 24, 3, 1,

                25, 14, 2, 105, 18, 0,
                25, 14, 2, 31, 15, -2,

                25, 14, 3, 105, 19, 0,
                25, 14, 3, 31, 15, 2,
                25, 14, 3, 25, 3, 1,


                31, 14, 0, 103, 47, 0,
                31, 14, 1, 103, 47, 1,
                31, 14, 2, 103, 47, 2,
                31, 14, 3, 103, 47, 3,
            };

            // The trailing comma adds no element, so 156 ints give 26 rows.
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(31, ExecuteLayer.Layer0, RenderLayer.Layer0);


        new StageCounter(34, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(35, ExecuteLayer.Layer0, RenderLayer.Layer0);


        // The single final button sits at (0.5, 0.42) of the screen.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.42f));

        BladeDesc bladeDesc;

        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            // Blade 103 goes from y 0.8 to 0.93 and turns from 0 to 0.27 radians. It is the only
            // blade here without mAuto, and it is the target of counter 31's rows.
            bladeDesc.mPos0.set(Game.mScreenX * 0.48f, Game.mScreenY * 0.8f);
            bladeDesc.mPos1.set(Game.mScreenX * 0.48f, Game.mScreenY * 0.93f);
            bladeDesc.mRot0 = 0.0f;
            bladeDesc.mRot1 = 0.27f;
            bladeDesc.mLayer = RenderLayer.Layer3;
            bladeDesc.mLockTime = 0.1f;
            bladeDesc.mMoveBackTime = 0.5f;

            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladeDesc);
        }

        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            // Blades 104 and 105 mirror each other about x 0.5, at 0.17 and 0.83. Both go from y
            // 1.5 to 1.33 of the height with lock time 999999.
            bladeDesc.mPos0.set(Game.mScreenX * 0.17f, Game.mScreenY * 1.5f);
            bladeDesc.mPos1.set(Game.mScreenX * 0.17f, Game.mScreenY * 1.33f);
            bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
            bladeDesc.mLayer = RenderLayer.Layer4;
            bladeDesc.mLockTime = 999999f;
            bladeDesc.mMoveBackTime = 1.5f;
            bladeDesc.mAuto = true;

            // Id 104 is the only blade named in the start rows.
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, bladeDesc);
        }

        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            bladeDesc.mPos0.set(Game.mScreenX * 0.83f, Game.mScreenY * 1.5f);
            bladeDesc.mPos1.set(Game.mScreenX * 0.83f, Game.mScreenY * 1.33f);
            bladeDesc.mRot0 = bladeDesc.mRot1 = 0.0f;
            bladeDesc.mLayer = RenderLayer.Layer5;
            bladeDesc.mLockTime = 999999f;
            bladeDesc.mMoveBackTime = 1.5f;
            // mFlip is set only on this mirrored blade.
            bladeDesc.mFlip = true;
            bladeDesc.mAuto = true;

            BladeGame.mBladeGame.createBlade(105, BladeType.Base, bladeDesc);
        }


        StreamCreator.CloseCreatorStream();
    }
}
