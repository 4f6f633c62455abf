/*
 * Builds the Hard "EZ Wiper" stage around auto tactical knife 107, which turns in place near y
 * 0.95 while a timer and a counter are linked to it through the rule table. Timer 57 and counter
 * 27 are created to match the ids the table uses, and one final button sits near the centre. Two
 * base blades, 103 and 102, mirror each other about x 0.5 from beyond the left and right edges;
 * only 102 sets mFlip.
 */
using UnityEngine;

public class Creator_EZWiper : StageCreator
{
    public Creator_EZWiper()
    {
    }


    public override string getName()
    {
        return "EZ Wiper";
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
            // Id 107 is the tactical knife below, 57 is the StageTimer and 27 is the StageCounter.
            // The row from 107 carries 40 to timer 57, and timer 57 has rows to both 27 and 107.
            // Counter 27's rows at third-column values 1 and 2 send -1000 and 1000 to 107, and its
            // last row at 2 points at 27 itself.
            int[] nums = new int[]
            {
                1, 1, 0, 107, 19, 0,

                107, 13, 0, 57, 25, 40,
                57, 4, 0, 27, 5, 0,
                57, 4, 0, 107, 19, 0,

                27, 14, 1, 107, 45, -1000,
                27, 14, 2, 107, 45, 1000, 
                27, 14, 2, 27, 3, 0
            };

            // The 42 ints give 7 rows.
            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }

        new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(27, ExecuteLayer.Layer0, RenderLayer.Layer0);


        // This is the only final button, at x 0.5 and y 0.47.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.47f));

        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            // The start and end points are the same, so the knife only turns, from 0 to 0.8
            // radians, with a short 0.05 lock time.
            bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.95f);
            bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.95f);
            bladeDesc.mRot0 = 0.0f;
            bladeDesc.mRot1 = 0.8f;
            bladeDesc.mLayer = RenderLayer.Layer7;
            bladeDesc.mLockTime = 0.05f;
            bladeDesc.mMoveBackTime = 0.8f;
            bladeDesc.mAuto = true;

            BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, bladeDesc);
        }

        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            // Knife 103 goes from -0.25 to -0.8 of the width, both at y 0.49, and its angle is
            // 0.05 radians more than -PI/2.
            bladeDesc.mPos0.set(-Game.mScreenX * 0.25f, Game.mScreenY * 0.49f);
            bladeDesc.mPos1.set(-Game.mScreenX * 0.8f, Game.mScreenY * 0.49f);
            bladeDesc.mRot0 = bladeDesc.mRot1 = -Mathf.PI / 2 + 0.05f;
            bladeDesc.mLayer = RenderLayer.Layer3;
            bladeDesc.mLockTime = 1.0f;
            bladeDesc.mMoveBackTime = 2.5f;

            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bladeDesc);
        }


        bladeDesc = new BladeDesc();

        if (bladeDesc != null)
        {
            bladeDesc.mScale = 0.8f;

            // Mirror of knife 103: x 1.25 and 1.8 lie as far past the width as -0.25 and -0.8 lie
            // before zero. The angle PI/2 - 0.05 is the negative of 103's, and mFlip is set only
            // here.
            bladeDesc.mPos0.set(Game.mScreenX * 1.25f, Game.mScreenY * 0.49f);
            bladeDesc.mPos1.set(Game.mScreenX * 1.8f, Game.mScreenY * 0.49f);
            bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI / 2 - 0.05f;
            bladeDesc.mLayer = RenderLayer.Layer2;
            bladeDesc.mLockTime = 1.0f;
            bladeDesc.mMoveBackTime = 2.5f;
            bladeDesc.mFlip = true;

            BladeGame.mBladeGame.createBlade(102, BladeType.Base, bladeDesc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
