using UnityEngine;


public class Creator_PracticallyPerfect : StageCreator
{
    public override string getName()
    {
        return "Practically Perfect";
    }

    public override string getDispName()
    {
        return "Practically Perfect";
    }

    public override string getHint()
    {
        return "You're going to have to solve this one from the bottom up, but not every blade's on the board just yet.";
    }

    public override int getDifficulty() { return LevelDifficulty.Normal; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        int[] l_table = //LaTeX description of handling routing rules
                        {
			1 , 1 , 0 , 101 , 23 , 103 ,
			1 , 1 , 0 , 102 , 23 , 103 ,
			11 , 9 , 0 , 106 , 18 , 0 ,
			};
        // The row count is Length / 6, here 18 / 6 = 3.
        RouteManager.mRouteManager.loadRuleTableL(l_table.Length / 6, l_table);

        // Button 10 is just right of centre at 0.515 of the width. Buttons 11 and 12 are placed
        // diagonally opposite each other about it.
        FinalButton l_start_node = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.515f, Game.mScreenY * 0.5f)
            );
        FinalButton l_start_node2 = new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.4f)
            );
        FinalButton l_button_node = new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.6f)
            );

        {
            BladeDesc l_blade_desc = new BladeDesc();
            if (l_blade_desc != null)
            {
                l_blade_desc.mScale = 0.75f;
                l_blade_desc.mRot0 = 3.76991118430776f;
                l_blade_desc.mRot1 = 3.76991118430776f;
                l_blade_desc.mPos0.set(-Game.mScreenX * 0.062f, -Game.mScreenY * 0.031f);
                // For example, with Game.mScreenX = 1000 the radius is 560. mPos1 then becomes
                // mPos0 + 560 × (sin mRot0, cos mRot0), so an mRot0 of 0 would move the blade 560
                // units straight along y.
                float l_radius_move = Game.mScreenX * 0.56f;
                l_blade_desc.mPos1.set(l_blade_desc.mPos0.mX + l_radius_move * Mathf.Sin(l_blade_desc.mRot0), l_blade_desc.mPos0.mY + l_radius_move * Mathf.Cos(l_blade_desc.mRot0));
                l_blade_desc.mLayer = RenderLayer.Layer1;
                l_blade_desc.mMoveBackTime = 0.4f;
                l_blade_desc.mLockTime = 0.8f;
                BladeGame.mBladeGame.createBlade(101, BladeType.Base, l_blade_desc);
            }
            // This block reuses the descriptor object used for blade 101 instead of allocating a
            // new one. Every field set for 101 is set again here, so any field set only in the
            // first block would carry over to blade 102.
            if (l_blade_desc != null)
            {
                l_blade_desc.mScale = 0.7f;
                l_blade_desc.mRot0 = 6.91150383789755f;
                l_blade_desc.mRot1 = 6.91150383789755f;
                l_blade_desc.mPos0.set(Game.mScreenX * 1.058f, Game.mScreenY * 1.01f);
                float l_radius_move = Game.mScreenX * 0.56f;
                l_blade_desc.mPos1.set(l_blade_desc.mPos0.mX + l_radius_move * Mathf.Sin(l_blade_desc.mRot0), l_blade_desc.mPos0.mY + l_radius_move * Mathf.Cos(l_blade_desc.mRot0));
                l_blade_desc.mLayer = RenderLayer.Layer2;
                l_blade_desc.mMoveBackTime = 0.4f;
                l_blade_desc.mLockTime = 0.6f;
                BladeGame.mBladeGame.createBlade(102, BladeType.Base, l_blade_desc);
            }
        }
        // Each remaining blade gets a fresh descriptor. Because mPos0 equals mPos1, these blades
        // only rotate between mRot0 and mRot1.
        BladeDesc l_blade_desc1 = new BladeDesc();
        if (l_blade_desc1 != null)
        {
            l_blade_desc1.mScale = 0.7f;
            l_blade_desc1.mPos0.set(Game.mScreenX * -0.032f, Game.mScreenY * 1.04f);
            l_blade_desc1.mPos1.set(Game.mScreenX * -0.032f, Game.mScreenY * 1.04f);
            l_blade_desc1.mRot0 = 5.96902604182061f;
            l_blade_desc1.mRot1 = 5.02654824574367f;
            l_blade_desc1.mLayer = RenderLayer.Layer3;
            l_blade_desc1.mMoveBackTime = 0.4f;
            l_blade_desc1.mLockTime = 0.7f;
            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, l_blade_desc1);
        }

        l_blade_desc1 = new BladeDesc();
        if (l_blade_desc1 != null)
        {
            l_blade_desc1.mScale = 0.7f;
            l_blade_desc1.mPos0.set(Game.mScreenX * 0.742f, Game.mScreenY * -0.133f);
            l_blade_desc1.mPos1.set(Game.mScreenX * 0.742f, Game.mScreenY * -0.133f);
            // mRot1 is assigned before mRot0, which has no effect because both are set before
            // createBlade. Blades 104 and 105 share rotations and times and differ only in
            // position and layer.
            l_blade_desc1.mRot1 = 1.88495559215388f;
            l_blade_desc1.mRot0 = 2.82743338823081f;
            l_blade_desc1.mLayer = RenderLayer.Layer4;
            l_blade_desc1.mMoveBackTime = 0.4f;
            l_blade_desc1.mLockTime = 0.9f;
            BladeGame.mBladeGame.createBlade(104, BladeType.BoneKnife, l_blade_desc1);
        }

        l_blade_desc1 = new BladeDesc();
        if (l_blade_desc1 != null)
        {
            l_blade_desc1.mScale = 0.7f;
            l_blade_desc1.mPos0.set(Game.mScreenX * 1.032f, -Game.mScreenY * 0.031f);
            l_blade_desc1.mPos1.set(Game.mScreenX * 1.032f, -Game.mScreenY * 0.031f);
            l_blade_desc1.mRot1 = 1.88495559215388f;
            l_blade_desc1.mRot0 = 2.82743338823081f;
            l_blade_desc1.mLayer = RenderLayer.Layer5;
            l_blade_desc1.mMoveBackTime = 0.4f;
            l_blade_desc1.mLockTime = 0.9f;
            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, l_blade_desc1);
        }

        l_blade_desc1 = new BladeDesc();
        if (l_blade_desc1 != null)
        {
            // Blade 106 is the largest in the stage at 0.9, and it sits lowest, at 1.34 of the
            // screen height.
            l_blade_desc1.mScale = 0.9f;
            l_blade_desc1.mPos0.set(Game.mScreenX * 0.28f, Game.mScreenY * 1.34f);
            l_blade_desc1.mPos1.set(Game.mScreenX * 0.28f, Game.mScreenY * 1.34f);
            l_blade_desc1.mRot0 = 6.12610565597335f;
            l_blade_desc1.mRot1 = 4.869468733342f;
            l_blade_desc1.mLayer = RenderLayer.Layer6;
            l_blade_desc1.mLocked = 999999f;
            l_blade_desc1.mMoveBackTime = 0.4f;
            l_blade_desc1.mLockTime = 0.7f;
            l_blade_desc1.mFlip = true;
            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, l_blade_desc1);
        }

        StreamCreator.CloseCreatorStream();
    }
}
