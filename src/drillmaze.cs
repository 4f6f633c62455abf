/*
 * Sets up the Hard "Drill Maze" stage. createStage loads four table rows keyed on id 1, each
 * targeting one of drill ids 106 to 109, and places three final buttons in a row at half height.
 * It puts those four drills at the corners of a square around the centre. It also adds tactical
 * knife 103, which starts near x = 0 and has its second position at a negative x.
 */
using UnityEngine;

public class Creator_DrillMaze : StageCreator
{
    public Creator_DrillMaze()
    {
    }


    public override string getName()
    {
        return "Drill Maze";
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
        BladeDesc bladeDesc;

        {
            // There is one row per drill id, 106 to 109, and all other values are equal, so the
            // same rule reaches all four drills; the 24 ints give 4 rows.
            int[] nums = new int[]
            {
                1, 1, 0, 106, 26, 1024,
                1, 1, 0, 107, 26, 1024,
                1, 1, 0, 108, 26, 1024,
                1, 1, 0, 109, 26, 1024
            };
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }

        float cx = 0.32f;
        float lx = 0.26f;


        // Buttons sit at x = 0.32, 0.58 and 0.84 of the screen width, which is cx plus 0, 1 and 2
        // steps of lx, all at half height.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (cx + 0 * lx), Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (cx + 1 * lx), Game.mScreenY * 0.5f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (cx + 2 * lx), Game.mScreenY * 0.5f));


        for (int i = 0; i < 4; i++)
        {
            bladeDesc = new BladeDesc();

            if (bladeDesc != null)
            {

                bladeDesc.mScale = 1.0f;

                bladeDesc.mJustRot = 0.015f;

                float bx = 0.25f;
                float by = 0.25f;

                // Even i gives bx = -0.25, and i below 2 gives by = -0.25 and flips mJustRot. So i
                // = 0 to 3 land at (0.25, 0.25), (0.75, 0.25), (0.25, 0.75) and (0.75, 0.75), with
                // mJustRot of -0.015, -0.015, 0.015 and 0.015.
                if ((i & 1) == 0)
                {
                    bx *= -1;
                }

                if (i < 2)
                {
                    by *= -1;
                    bladeDesc.mJustRot *= -1;
                }



                bladeDesc.mPos0.set(Game.mScreenX * (0.5f + bx), Game.mScreenY * (0.5f + by));
                bladeDesc.mPos1.set(Game.mScreenX * (0.5f + bx), Game.mScreenY * (0.5f + by));

                // Starting angles step by PI/3 (0, about 1.047, 2.094 and 3.142 radians), and
                // render layers run from 6 to 9.
                bladeDesc.mRot0 = bladeDesc.mRot1 = i * Mathf.PI / 3;
                bladeDesc.mLayer = (RenderLayer)(6 + i);

                // Ids 106 + i match the four rows of the rule table.
                BladeGame.mBladeGame.createBlade(106 + i, BladeType.Drill, bladeDesc);
            }
        }


        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            // The knife's first position is 0.03 of the width and its second is -0.8, both at half
            // height. Its 2.0 lock and 4.0 return times are the longest set in this stage.
            bladeDesc.mPos0.set(Game.mScreenX * 0.03f, Game.mScreenY * 0.5f);
            bladeDesc.mPos1.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.5f);
            bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI / 2;
            bladeDesc.mLayer = RenderLayer.Layer3;
            bladeDesc.mLockTime = 2.0f;
            bladeDesc.mMoveBackTime = 4.0f;

            BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladeDesc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
