using UnityEngine;


public class Creator_TwoBladesCombo : StageCreator
{
    public override string getName()
    {
        return "Two Blades Combo";
    }

    public override string getDispName()
    {
        return "One, Two, Slice";
    }

    public override string getHint()
    {
        return "That cleaver moves slowly, take advantage of that.";
    }

    public override int getDifficulty() { return LevelDifficulty.Normal; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        FinalButton l_start_node = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f)
            );


        BladeDesc l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.65f;
            l_blade_desc.mPos0.set(Game.mScreenX * 1.146f, Game.mScreenY / 2);
            l_blade_desc.mPos1.set(Game.mScreenX * 1.146f, Game.mScreenY / 2);
            // Angles are given in degrees and converted to radians: 90° becomes π/2 ≈ 1.571 and
            // 144° becomes 0.8π ≈ 2.513.
            l_blade_desc.mRot0 = 90f * Mathf.PI / 180f;
            l_blade_desc.mRot1 = 144f * Mathf.PI / 180f;
            l_blade_desc.mLayer = RenderLayer.Layer3;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0.1f;
            l_blade_desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.65f;
            // Blade 104 mirrors blade 103 on the left side with negated angles, but without mFlip.
            l_blade_desc.mPos0.set(-Game.mScreenX * 0.182f, Game.mScreenY / 2);
            l_blade_desc.mPos1.set(-Game.mScreenX * 0.182f, Game.mScreenY / 2);
            l_blade_desc.mRot0 = -90f * Mathf.PI / 180f;
            l_blade_desc.mRot1 = -144f * Mathf.PI / 180f;
            l_blade_desc.mLayer = RenderLayer.Layer4;
            l_blade_desc.mMoveBackTime = 0.6f;
            l_blade_desc.mLockTime = 0.1f;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.96f;
            // The cleaver keeps a rotation of -π/2 and slides from 0.23 to -0.1 of the height at x
            // = -0.35 widths. Its mMoveBackTime of 7 compares with 0.6 for blades 103 and 104.
            l_blade_desc.mPos0.set(Game.mScreenX * -0.35f, Game.mScreenY * 0.23f);
            l_blade_desc.mPos1.set(Game.mScreenX * -0.35f, Game.mScreenY * -0.1f);
            l_blade_desc.mRot0 = -Mathf.PI / 2;
            l_blade_desc.mRot1 = -Mathf.PI / 2;
            l_blade_desc.mLayer = RenderLayer.Layer1;
            l_blade_desc.mMoveBackTime = 7f;
            l_blade_desc.mLockTime = 1f;
            BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 1f;
            // The bone knife slides downward from 1.025 to 1.66 of the height, below the screen.
            // Its mLockTime of 7 is the largest in the stage.
            l_blade_desc.mPos0.set(Game.mScreenX * 0.475f, Game.mScreenY * 1.025f);
            l_blade_desc.mPos1.set(Game.mScreenX * 0.475f, Game.mScreenY * 1.66f);
            l_blade_desc.mRot0 = 0;
            l_blade_desc.mRot1 = 0;
            l_blade_desc.mLayer = RenderLayer.Layer2;
            l_blade_desc.mMoveBackTime = 0.8f;
            l_blade_desc.mLockTime = 7f;
            l_blade_desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, l_blade_desc);
        }
        StreamCreator.CloseCreatorStream();
    }
}
