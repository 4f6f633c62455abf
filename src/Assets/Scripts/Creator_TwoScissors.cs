/*
 * Builds an Easy stage with one FinalButton near the centre and four Base blades, ids 101 to 104,
 * one per corner, without loading any route rule table. The blades are mirror images: the bottom
 * pair use ±0.85π to ±0.95π, and the top pair add π to those same angles. All four share the scale
 * variable, lock time 10 and move-back time 0.7. The only per-blade differences are position,
 * angle sign, mFlip and layer.
 */
using UnityEngine;

public class Creator_TwoScissors : StageCreator
{
    
    public Creator_TwoScissors()
    {
    }

    public override string getName()
    {
        return "Two Scissors";
    }

    public override string getDispName()
    {
        return "Coordination";
    }

    public override string getHint()
    {
        return "Sometimes, once you figure out where you're going, you have to move quickly, confidently.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Easy;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.488f));


        // All four blades use this value, so changing it resizes every corner blade at once.
        float scale = 0.7f;

        //BOTTOM RIGHT CORNER
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = scale;
                // The two positions are identical. The rotation goes from 0.85π to 0.95π, a change
                // of 0.1π (18°).
                desc.mPos0 = new VectF(Game.mScreenX * 0.911f, Game.mScreenY * -0.049f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.911f, Game.mScreenY * -0.049f);
                desc.mRot0 = 2.670354f;
                desc.mRot1 = 2.984513f;
                desc.mLockTime = 10f;
                desc.mMoveBackTime = 0.7f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer1;
                BladeGame.mBladeGame.createBlade(101, BladeType.Base, desc);
            }
        }

        //BOTTOM LEFT CORNER
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = scale;
                // This blade mirrors the bottom-right one across the vertical centre line, with x
                // 0.085 instead of 0.911 and negated angles. Unlike that blade, it is not flipped.
                desc.mPos0 = new VectF(Game.mScreenX * 0.085f, Game.mScreenY * -0.049f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.085f, Game.mScreenY * -0.049f);
                desc.mRot0 = -2.670354f;
                desc.mRot1 = -2.984513f;
                desc.mLockTime = 10f;
                desc.mMoveBackTime = 0.7f;
                desc.mLayer = RenderLayer.Layer2;
                BladeGame.mBladeGame.createBlade(102, BladeType.Base, desc); 
            }
        }

        //TOP LEFT CORNER
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = scale;
                desc.mPos0 = new VectF(Game.mScreenX * 0.085f, Game.mScreenY * 1.035f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.085f, Game.mScreenY * 1.035f);
                // Adding π to the bottom-right angles turns them half a revolution. mFlip is set
                // on this blade and the bottom-right one, which form a diagonal pair.
                desc.mRot0 = +2.670354f + Mathf.PI;
                desc.mRot1 = +2.984513f + Mathf.PI;
                desc.mLockTime = 10f;
                desc.mMoveBackTime = 0.7f;
                desc.mFlip = true;
                desc.mLayer = RenderLayer.Layer3;
                BladeGame.mBladeGame.createBlade(103, BladeType.Base, desc); 
            }
        }

        //TOP RIGHT CORNER
        {
            BladeDesc desc = new BladeDesc();
            if (desc != null)
            {
                desc.mScale = scale;
                desc.mPos0 = new VectF(Game.mScreenX * 0.911f, Game.mScreenY * 1.035f);
                desc.mPos1 = new VectF(Game.mScreenX * 0.911f, Game.mScreenY * 1.035f);
                // These are the bottom-right angles negated plus π, that is, the bottom-left
                // angles turned half a revolution.
                desc.mRot0 = -2.670354f + Mathf.PI;
                desc.mRot1 = -2.984513f + Mathf.PI;
                desc.mLockTime = 10f;
                desc.mMoveBackTime = 0.7f;
                desc.mLayer = RenderLayer.Layer4;
                BladeGame.mBladeGame.createBlade(104, BladeType.Base, desc);
            }
        }

        StreamCreator.CloseCreatorStream();
    }

}
