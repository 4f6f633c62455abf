using UnityEngine;


public class Creator_SmallOneButton : StageCreator
{
    public override string getName()
    {
        return "Small One Button";
    }

    public override string getDispName()
    {
        return "One Button, Two Hands";
    }

    public override string getHint()
    {
        return "Watch out for that hidden blade at the top.";
    }

    public override int getDifficulty() { return LevelDifficulty.Easy; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        int[] l_table = //LaTeX description of handling routing rules
                        {
			1 , 1 , 0 , 103 , 23 , 102 ,
			};
        // The row count is Length / 6, here 6 / 6 = 1.
        RouteManager.mRouteManager.loadRuleTableL(l_table.Length / 6, l_table);

        FinalButton l_start_node = new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f)
            );

        BladeDesc l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.8f;
            // In all three blades mPos0 equals mPos1, so only the rotation changes. Blade 102 sits
            // just past the right edge at x = 1.05 widths, turns from π/2 to π/10, and is flipped.
            l_blade_desc.mPos0 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            l_blade_desc.mPos1 = new VectF(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
            l_blade_desc.mRot0 = Mathf.PI / 2;
            l_blade_desc.mRot1 = Mathf.PI / 10;
            l_blade_desc.mLayer = RenderLayer.Layer2;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mMoveBackTime = 0.8f;
            l_blade_desc.mFlip = true;
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.8f;
            // y = -0.1 of the height is outside the 0 to mScreenY range. The blade turns from -π/2
            // to -1.2π.
            l_blade_desc.mPos0 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * -0.1f);
            l_blade_desc.mPos1 = new VectF(Game.mScreenX * 0.1f, Game.mScreenY * -0.1f);
            l_blade_desc.mRot0 = -Mathf.PI / 2;
            l_blade_desc.mRot1 = -Mathf.PI * 6 / 5;
            l_blade_desc.mLayer = RenderLayer.Layer3;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mMoveBackTime = 0.8f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, l_blade_desc);
        }

        l_blade_desc = new BladeDesc();
        if (l_blade_desc != null)
        {
            l_blade_desc.mScale = 0.9f;
            // The saw sits near the bottom-left corner at (-0.05, 1.1) of the screen size. It is
            // the largest blade here at 0.9 and turns from -π/5 to -π/2.
            l_blade_desc.mPos0 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 1.1f);
            l_blade_desc.mPos1 = new VectF(Game.mScreenX * -0.05f, Game.mScreenY * 1.1f);
            l_blade_desc.mRot0 = -Mathf.PI / 5;
            l_blade_desc.mRot1 = -Mathf.PI / 2;
            l_blade_desc.mLayer = RenderLayer.Layer1;
            l_blade_desc.mLockTime = 0;
            l_blade_desc.mMoveBackTime = 0.8f;
            BladeGame.mBladeGame.createBlade(101, BladeType.Saw, l_blade_desc);
        }
        StreamCreator.CloseCreatorStream();
    }
}
