/*
 * Builds the Hard "Boner" stage. getName, getHint and getDifficulty report its label, hint and
 * rating, and createStage fills the stage between opening and closing the creator stream. It loads
 * a rule table that links blade ids 103 and 104 with counters 23 and 24, and builds those two
 * counters. It then places five final buttons in a cross around the centre and adds two auto bone
 * knives with ids 103 and 104.
 */
using UnityEngine;

public class Creator_Boner : StageCreator
{
    public Creator_Boner()
    {
    }


    public override string getName()
    {
        return "Boner";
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
        // Everything this method builds is created after this call and before CloseCreatorStream
        // at the end.
        StreamCreator.OpenCreatorStream(this);
        BladeDesc bladeDesc;

        {
            // Rows are six ints each: 103 and 104 match the blade ids passed to createBlade below,
            // and 23 and 24 match the StageCounter ids. Counter 23's rows carry third-column
            // values 1 to 4 with 2400, 3500, 1500 and 1000 in the last column, and counter 24's
            // carry 2700, 3100, 1700 and 1000; each counter's last row at 4 points back at the
            // counter itself.
            int[] nums = new int[]
            {
                1, 1, 0, 103, 19, 0,
                1, 1, 0, 104, 19, 0,
               
                103, 13, 0, 23, 5, 0,
                103, 13, 0, 103, 19, 0,

                104, 13, 0, 24, 5, 0,
                104, 13, 0, 104, 19, 0,

                23, 14, 1, 103, 44, 2400,
                23, 14, 2, 103, 44, 3500,
                23, 14, 3, 103, 44, 1500,
                23, 14, 4, 103, 44, 1000,
                23, 14, 4, 23, 3, 0,

                24, 14, 1, 104, 45, 2700,
                24, 14, 2, 104, 45, 3100,
                24, 14, 3, 104, 45, 1700,
                24, 14, 4, 104, 45, 1000,
                24, 14, 4, 24, 3, 0
        };

            // The row count is the array length over six, so 96 ints give 16 rows; a trailing
            // partial row would be dropped by the integer division.
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }

        // The counters are not stored in variables; ids 23 and 24 are what tie them to the table
        // rows.
        new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);


        float cx = 0.23f;
        // ll is cx scaled by 768/1024 = 0.75, so the vertical offset is 0.1725 of the screen
        // height against a horizontal offset of 0.23 of its width.
        float ll = cx * 768 / 1024;

        // The five buttons form a cross. Button 10 sits at (0.5, 0.5), buttons 11 and 12 at x 0.73
        // and 0.27, and buttons 13 and 14 at y 0.6725 and 0.3275, all as fractions of mScreenX and
        // mScreenY.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f + cx), Game.mScreenY * 0.5f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f - cx), Game.mScreenY * 0.5f));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0f + 0.5f), Game.mScreenY * (0.5f + ll)));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f + 0),      Game.mScreenY * (0.5f - ll)));


        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 1.0f;

            // Both positions have a negative x (-0.255 and -0.55 of the width) at the same height,
            // so they differ only in x; the rotation stays fixed at -PI/2 radians.
            bladeDesc.mPos0.set(-Game.mScreenX * 0.255f, Game.mScreenY * 0.52f);
            bladeDesc.mPos1.set(-Game.mScreenX * 0.55f, Game.mScreenY * 0.52f);

            bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI / 2;
            bladeDesc.mLayer = RenderLayer.Layer3;
            bladeDesc.mLockTime = 0.1f;
            // The return time is 1.7 here, against 0.7 for knife 104.
            bladeDesc.mMoveBackTime = 1.7f;
            bladeDesc.mAuto = true;

            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bladeDesc);
        }

        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 1.0f;

            // Both positions are the point (mScreenX, mScreenY), so this knife does not change
            // place; only its rotation differs, from 0.9 to 0.68 radians.
            bladeDesc.mPos0.set(Game.mScreenX * 1f, Game.mScreenY * 1f );
            bladeDesc.mPos1.set(Game.mScreenX * 1f, Game.mScreenY * 1f );

            bladeDesc.mRot0 = 0.9f;
            bladeDesc.mRot1 = bladeDesc.mRot0 - 0.22f;
            bladeDesc.mLayer = RenderLayer.Layer4;
            bladeDesc.mLockTime = 0.1f;
            bladeDesc.mMoveBackTime = 0.7f;
            bladeDesc.mAuto = true;

            // Id 104 is the blade that counter 24's table rows point at.
            BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, bladeDesc);
        }


        // This call stays after all creation calls, so each object above is made while the stream
        // is open.
        StreamCreator.CloseCreatorStream();
    }
}
