/*
 * Builds the "Butcher Waltz" stage without a rule table. A single loop over i = 0..2 builds three
 * groups, so the angle, render layer, blade index and button id all step with i. Each group has a
 * bone knife on an inner ring, a FinalButton on an outer ring at the same angle, and a second bone
 * knife at the shared centre. All creation sits between OpenCreatorStream and CloseCreatorStream.
 */
using UnityEngine;

public class Creator_ButcherWaltz : StageCreator
{
    public Creator_ButcherWaltz()
    {
    }

    public override string getName()
    {
        return "Butcher Waltz";
    }
    public override string getDispName()
    {
        return "Butcher's Waltz";
    }
    public override string getHint()
    {
        return "Get those slender blades out of the way first, the spinning knives will take care of themselves.";
    }
    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }
    public override void createStage()
    {
        //---- init global data pool ----
        StreamCreator.OpenCreatorStream(this);

        // knife_s is the inner ring radius for the outer knives and counter_s the larger radius
        // for the buttons. Both rings are centred on (0.40 × mScreenX, 0.5 × mScreenY).
        float knife_s = 200;
        float counter_s = 700;
        for ( int i = 0; i < 3; i++ ) {
            BladeDesc blade_desc_0 = new BladeDesc();
            if( blade_desc_0 != null ) {
                blade_desc_0.mScale = 0.55f;
                // The angles come out as 0, 2.094 and 4.189 rad, which is 120° apart.
                blade_desc_0.mRot1 = blade_desc_0.mRot0 = i * (Mathf.PI * 2 / 3);

                // For i = 1: x = 0.40·mScreenX + 200·cos(2.094) = 0.40·mScreenX − 100, and y =
                // 0.5·mScreenY + 173.2.
                blade_desc_0.mPos0.set(Game.mScreenX * 0.40f + knife_s * Mathf.Cos(blade_desc_0.mRot1), Game.mScreenY * 0.5f + knife_s * Mathf.Sin(blade_desc_0.mRot1) );
                blade_desc_0.mPos1.set(blade_desc_0.mPos0);
                // Button ids come out as 10, 11 and 12. The cast is needed because 10 + i is an
                // int.
                new FinalButton((ushort)(10 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.40f + counter_s * Mathf.Cos(blade_desc_0.mRot1), Game.mScreenY * 0.50f + counter_s * Mathf.Sin(blade_desc_0.mRot1)));

                blade_desc_0.mLayer = RenderLayer.Layer5 + i;
                blade_desc_0.mLockTime = 1;
                blade_desc_0.mMoveBackTime = 1;
                // The spin grows with i: −0.035, −0.05 and −0.065.
                blade_desc_0.mJustRot = -0.035f - i * 0.015f;
                blade_desc_0.mAuto = true;
                // The outer knives take their indexes and layers as offsets from CLEAVER_5 and
                // Layer5. The centre knives take theirs from CLEAVER_2 and Layer2.
                BladeGame.mBladeGame.createBlade( CleaverIndex.CLEAVER_5 + i, BladeType.BoneKnife, blade_desc_0 );
            }

            BladeDesc blade_desc_1 = new BladeDesc();
            if (blade_desc_1 != null)
            {
                blade_desc_1.mScale = 0.5f;
                // mRot0 is the group angle plus 36° (0.628 rad), and the next line takes that 36°
                // back off mRot1. For i = 1 this gives mRot0 ≈ 2.723 and mRot1 ≈ 2.094, the outer
                // knife's angle.
                blade_desc_1.mRot1 = blade_desc_1.mRot0 = i * (Mathf.PI * 2 / 3) + 36 * Mathf.Deg2Rad;
                blade_desc_1.mRot1 -= 36 * Mathf.Deg2Rad;
                blade_desc_1.mPos0.set(Game.mScreenX * 0.40f, Game.mScreenY * 0.50f);
                blade_desc_1.mPos1.set(blade_desc_1.mPos0);
                blade_desc_1.mLayer = RenderLayer.Layer2 + i;
                // The centre knives use a very short lock (0.01) and a 0.5 move-back, unlike the
                // outer knives' 1 and 1.
                blade_desc_1.mLockTime = .01f;
                blade_desc_1.mMoveBackTime = .5f;
                BladeGame.mBladeGame.createBlade(CleaverIndex.CLEAVER_2 + i, BladeType.BoneKnife, blade_desc_1);
            }
        }
        StreamCreator.CloseCreatorStream();
    }
}
