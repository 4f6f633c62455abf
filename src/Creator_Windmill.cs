using UnityEngine;


public class Creator_Windmill : StageCreator
{
    public override string getName()
    {
        return "Windmill";
    }

    public override string getDispName()
    {
        return "Blademill";
    }

    public override string getHint()
    {
        return "Sometimes you're going to grab life by the handle, sometimes the pointy end is best.";
    }

    public override int getDifficulty() { return LevelDifficulty.Normal; }//Set the difficulty level of stage by levelDifficulty.cs static class

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // l_angle_start is used as a position offset in screen units, not as an angle. For
        // example, on a 1920×1080 screen the square is centred at (960, 527.04), so the buttons
        // land at x 620 or 1300 and y 187.04 or 867.04.
        float l_angle_start = 340f;
        // The square is centred at 0.488 of the height, while the vanes pivot at 0.5. Buttons 10
        // to 13 take the corners in order: (-,-), (-,+), (+,-), (+,+).
        FinalButton l_start_node0 = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX / 2 - l_angle_start, (Game.mScreenY * 0.488f) - l_angle_start)
            );
        FinalButton l_start_node1 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX / 2 - l_angle_start, (Game.mScreenY * 0.488f) + l_angle_start)
            );
        FinalButton l_start_node2 = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX / 2 + l_angle_start, (Game.mScreenY * 0.488f) - l_angle_start)
            );
        FinalButton l_start_node3 = new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX / 2 + l_angle_start, (Game.mScreenY * 0.488f) + l_angle_start)
            );

        // Both values are shared by all four vanes, so changing one of them changes every vane
        // together.
        float l_rot_speed = -0.02f;//rot rate
        float l_scale = 0.42f;
        BladeDesc l_blade_desc = new BladeDesc();

        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = l_scale;
            l_blade_desc.mPos0.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mPos1.set(Game.mScreenX / 2, Game.mScreenY / 2);
            // Each vane's mRot1 is a quarter turn from the next (90°, 180°, 270° and 0°). Each
            // mRot0 is 60° past its mRot1 (150°, 240°, 330° and 60°).
            l_blade_desc.mRot1 = Mathf.PI / 2;
            l_blade_desc.mRot0 = Mathf.PI * 150 / 180;
            // Layers run from Layer8 down to Layer5 as the IDs run from 108 down to 105.
            l_blade_desc.mLayer = RenderLayer.Layer8;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mJustRot = l_rot_speed;
            BladeGame.mBladeGame.createBlade(108, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = l_scale;
            l_blade_desc.mPos0.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mPos1.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mRot1 = Mathf.PI;
            l_blade_desc.mRot0 = Mathf.PI * 240 / 180;
            l_blade_desc.mLayer = RenderLayer.Layer7;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mJustRot = l_rot_speed;
            BladeGame.mBladeGame.createBlade(107, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = l_scale;
            l_blade_desc.mPos0.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mPos1.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mRot1 = Mathf.PI * (270f / 180f);
            l_blade_desc.mRot0 = Mathf.PI * (330f / 180f);
            l_blade_desc.mLayer = RenderLayer.Layer6;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mJustRot = l_rot_speed;
            BladeGame.mBladeGame.createBlade(106, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = l_scale;
            l_blade_desc.mPos0.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mPos1.set(Game.mScreenX / 2, Game.mScreenY / 2);
            l_blade_desc.mRot1 = 0;
            l_blade_desc.mRot0 = Mathf.PI * (60f / 180f);
            l_blade_desc.mLayer = RenderLayer.Layer5;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mJustRot = l_rot_speed;
            BladeGame.mBladeGame.createBlade(105, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.8f;
            // Knife 101 sits off the left edge and turns from -π/2 to -π/10. Knife 103 sits off
            // the right edge at 1.32 widths and turns from π/2 to 0.9π. Both sweep 0.4π, and both
            // are flipped.
            l_blade_desc.mPos0.set(Game.mScreenX * -0.3f, Game.mScreenY * 0.64f);
            l_blade_desc.mPos1.set(Game.mScreenX * -0.3f, Game.mScreenY * 0.64f);
            l_blade_desc.mRot0 = -Mathf.PI / 2;
            l_blade_desc.mRot1 = -Mathf.PI / 10;
            l_blade_desc.mLayer = RenderLayer.Layer1;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.8f;
            l_blade_desc.mPos0.set(Game.mScreenX * 1.32f, Game.mScreenY * 0.34f);
            l_blade_desc.mPos1.set(Game.mScreenX * 1.32f, Game.mScreenY * 0.34f);
            l_blade_desc.mRot0 = Mathf.PI / 2;
            l_blade_desc.mRot1 = Mathf.PI * (9f / 10f);
            l_blade_desc.mLayer = RenderLayer.Layer3;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, l_blade_desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
