/*
 * Builds the Hard "Scheduler" stage from three auto base blades, ids 103 to 105, on spokes a third
 * of a turn apart around the centre button. Each blade sits at a smaller radius and has a longer
 * return time than the one before. Each blade's only table row points back at the blade itself.
 */
using UnityEngine;

public class Creator_Scheduler : StageCreator
{
    public Creator_Scheduler()
    {
    }


    public override string getName()
    {
        return "Scheduler";
    }


    public override string getHint()
    {
        return "Be Smart.";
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
            int[] nums = new int[]
            {
                103, 43, 0, 103, 19, 0,   
                104, 43, 0, 104, 19, 0,  
                105, 43, 0, 105, 19, 0    
            };

            RouteManager.mRouteManager.loadRuleTableL(nums.Length / 6, nums);
        }

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

        // The loop starts at 2PI/3 and adds 2PI/3 each pass, so the spokes lie at about 2.094,
        // 4.189 and 6.283 radians; the last equals angle 0.
        float rot = 2 * Mathf.PI / 3;
        float r = 800;
        float d = 1000;

        for (int i = 0; i < 3; i++)
        {
            bladeDesc = new BladeDesc();

            if (bladeDesc != null)
            {

                bladeDesc.mScale = 0.6f;

                // The radius shrinks by 220 per blade (800, 580, 360) in raw units, and the second
                // position is 1000 further along the same spoke.
                float a = r - i * 220;

                bladeDesc.mPos0.set(Game.mScreenX * 0.5f + a * Mathf.Cos(rot), Game.mScreenY * 0.5f + a * Mathf.Sin(rot));
                bladeDesc.mPos1.set(Game.mScreenX * 0.5f + (a + d) * Mathf.Cos(rot), Game.mScreenY * 0.5f + (a + d) * Mathf.Sin(rot));

                bladeDesc.mRot0 = bladeDesc.mRot1 = Mathf.PI / 2 - rot;
                bladeDesc.mLayer = (RenderLayer)(3 + i);
                bladeDesc.mLockTime = 0.01f;
                // Return times are 1, 3 and 5 with a 0.01 lock time, on layers 3 to 5.
                bladeDesc.mMoveBackTime = 1.0f + i * 2;
                bladeDesc.mAuto = true;

                BladeGame.mBladeGame.createBlade(103 + i, BladeType.Base, bladeDesc);
            }

            rot += Mathf.PI * 2 / 3;
        }

        StreamCreator.CloseCreatorStream();
    }
}
