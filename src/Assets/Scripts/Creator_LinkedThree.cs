/*
 * Builds a Normal stage with one FinalButton near the screen centre and four blades with ids 101
 * to 104. The rule table has three rows, one each for blades 102, 103 and 104. Every row carries
 * 101 in its last column, which ties each of them to the cleaver created first. All setup runs
 * between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_LinkedThree : StageCreator
{
    public Creator_LinkedThree()
    {
    }

    public override string getName()
    {
        return "Linked Three";
    }
    public override string getDispName()
    {
        return "Bound Together";
    }

	public override string getHint()
    {
        return "Watch the blade action here.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        // The three rows differ only in their fourth column, so the 18 ints give a row count of 3
        // in the call below.
        int[] rule_table_route = new int[]{
            1, 1, 0, 102, 23, 101,

            1, 1, 0, 103, 23, 101,

            1, 1, 0, 104, 23, 101,
        };
        RouteManager.mRouteManager.loadRuleTableL(rule_table_route.Length / 6, rule_table_route);


        // The button's y is 0.51 of the screen height, slightly off the exact centre.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.51f));


        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                // Blade 101 is the cleaver named in every rule row. It moves only in y, from 0.35
                // to 0.1 screen heights, at x = 1.46 screen widths. It is the only blade here with
                // a nonzero mLockTime (0.5).
                desc.mScale = 1.06f;
                desc.mPos0 = new VectF(Game.mScreenX * 1.46f, Game.mScreenY * 0.35f);
                desc.mPos1 = new VectF(Game.mScreenX * 1.46f, Game.mScreenY * 0.1f);
                desc.mRot0 = Mathf.PI / 2f;
                desc.mRot1 = Mathf.PI / 2f;
                desc.mLockTime = 0.5f;
                desc.mMoveBackTime = 0.6f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer1;
                BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, desc);
            }
        }
       
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                // Blades 102 and 103 share this pivot below the button and mirror each other.
                // Blade 102 turns from -0.225π to 0.175π, and 103 from 0.225π to -0.175π. Only 102
                // is flipped, and changing one angle without its mirror breaks the symmetry.
                desc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.146f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.146f);
                desc.mRot0 = -0.7068584f;
                desc.mRot1 = 0.5497787f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.6f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc);
            }
        }
      
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                desc.mPos0 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.146f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 1.146f);
                desc.mRot0 = 0.7068584f;
                desc.mRot1 = -0.5497787f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.6f;
                desc.mLayer = RenderLayer.Layer3;
                BladeGame.mBladeGame.createBlade(103, BladeType.Base, desc);
            }
        }

        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = 1.0f;
                // Blade 104 slides horizontally from 3.25 to 0.2 screen widths along y = 0.176
                // screen heights, covering 3.05 widths with the same 0.6 mMoveBackTime as the
                // other blades.
                desc.mPos0 = new VectF(Game.mScreenX * 3.25f, Game.mScreenY * 0.176f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.2f, Game.mScreenY * 0.176f);
                desc.mRot0 = Mathf.PI / 2f;
                desc.mRot1 = Mathf.PI / 2f;
                desc.mLockTime = 0f;
                desc.mMoveBackTime = 0.6f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer4;
                BladeGame.mBladeGame.createBlade(104, BladeType.Base, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }

}
