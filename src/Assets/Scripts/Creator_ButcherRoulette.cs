/*
 * Builds one stage: it loads a rule table, places four final buttons in the screen corners and
 * creates six blades in two groups of three. The first group stacks three blades on the screen
 * centre, where they differ only in angle. The second group sets three blades on a ring around the
 * centre, each moving outward along its own direction. The rule rows name these objects by id, so
 * the ids used below must match those in the table. All construction sits between
 * OpenCreatorStream and CloseCreatorStream.
 */
using System;

using UnityEngine;

public class Creator_ButcherRoulette : StageCreator
{
    public Creator_ButcherRoulette()
    {
    }

    public override string getName()
    {
        return "Butcher Roulette";
    }

    public override string getDispName()
    {
        return "Sharp Turn";
    }

    public override string getHint()
    {
        return "You might want to think carefully about which button to tackle first.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
        // Every object below is created after this call and before CloseCreatorStream at the end,
        // with this creator passed in.
        StreamCreator.OpenCreatorStream(this);

        BladeDesc lPD;

        // Each rule row is six ints. The ids in the rows match objects made below: 107–109 are the
        // centre blades, 103–105 the outer blades and 11–13 the buttons.
        int[] lPer0 = 
        {
            1,1,0,109,26,1024,
            1,1,0,108,26,1024,
            1,1,0,107,26,1024,
        
            1,1,0,11,3,0,	//Button pressed, open blocks
            1,1,0,12,3,0,
            1,1,0,13,3,0,
        
            1,1,0,109,33,230505,//Arc death
            1,1,0,108,33,230504,
            1,1,0,107,33,230503,

            105,17,0,13,3,1,
            104,17,0,11,3,1,
            103,17,0,12,3,1
        };

        // The row count is the array length divided by six: 72 ints give 12 rows.
        RouteManager.mRouteManager.loadRuleTableL(lPer0.Length / 6,
                                                  lPer0);

        // There is one button per corner, at 20% and 80% of each screen axis. Only ids 11–13
        // appear in the rule table.
        new FinalButton(10,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.2f,Game.mScreenY * 0.2f));
        new FinalButton(11,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.8f,Game.mScreenY * 0.2f));
        new FinalButton(12,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.2f,Game.mScreenY * 0.8f));
        new FinalButton(13,ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * 0.8f,Game.mScreenY * 0.8f));

        // All three blades share one start and end position, so only their angle differs. For lA1
        // = 0, 1, 2 the angles are 0, π/3 and 2π/3, the ids 109, 108, 107 and the layers 9, 8, 7.
        for(int lA1 = 0;lA1 < 3;lA1++)
        {
            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.5f;
                lPD.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
                lPD.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
                lPD.mRot0 = lPD.mRot1 = lA1 * (float)Math.PI / 3f;
                lPD.mLayer = (RenderLayer)(9 - lA1);
                lPD.mLockTime = 2;
                lPD.mMoveBackTime = 2;
                lPD.mJustRot = 0.05f;

                // Only the last blade (lA1 = 2) leaves mFlip unset.
                if (lA1 != 2)
                {
                    lPD.mFlip = true;
                }

                // Blade type follows the loop index: Base, then BoneKnife, then TacticalKnife.
                if (lA1 == 0)
                {
                    BladeGame.mBladeGame.createBlade((ushort)(109 - lA1),BladeType.Base,lPD);
                }
                else if (lA1 == 1)
                {
                    BladeGame.mBladeGame.createBlade((ushort)(109 - lA1),BladeType.BoneKnife,lPD);
                }
                else
                {
                    BladeGame.mBladeGame.createBlade((ushort)(109 - lA1),BladeType.TacticalKnife,lPD);
                }
            }
        }


        // lPr1 is the starting angle, π/3. lPr0 is how far each blade starts from the centre, and
        // lPr2 is how much farther out, along the same direction, its end position lies.
        float lPr1 = (float)Math.PI / 3f * 1f,
              lPr0 = 900,
              lPr2 = 650;
        for(int lA1 = 0;lA1 < 3;lA1++)
        {
            lPD = new BladeDesc();
            if (lPD != null)
            {
                lPD.mScale = 0.5f;
                lPD.mRot0 = lPD.mRot1 = lPr1;
                // Sine goes on x and cosine on y, so angle 0 points along +y. At π/3 the start is
                // about (cx + 779, cy + 450), and the end is 650 farther out, about 1550 from the
                // centre.
                lPD.mPos0.set(Game.mScreenX / 2f + lPr0 * Mathf.Sin(lPD.mRot0),Game.mScreenY / 2f + lPr0 * Mathf.Cos(lPD.mRot0));
                lPD.mPos1.set(lPD.mPos0.mX + lPr2 * Mathf.Sin(lPD.mRot0),lPD.mPos0.mY + lPr2 * Mathf.Cos(lPD.mRot0));
                // Ids 105, 104 and 103 use layers 5, 4 and 3, all below the centre blades' layers
                // 7–9.
                lPD.mLayer = (RenderLayer)(5 - lA1);
                lPD.mLockTime = 3;
                lPD.mMoveBackTime = 3;

                if (lA1 == 0)
                {
                    BladeGame.mBladeGame.createBlade((ushort)(105 - lA1),BladeType.Base,lPD);
                }
                else if (lA1 == 1)
                {
                    BladeGame.mBladeGame.createBlade((ushort)(105 - lA1),BladeType.BoneKnife,lPD);
                }
                else
                {
                    BladeGame.mBladeGame.createBlade((ushort)(105 - lA1),BladeType.TacticalKnife,lPD);
                }

                // A step of 2π/3 spreads the three blades over angles π/3, π and 5π/3.
                lPr1 += (float)Math.PI * 2 / 3f;
            }
        }

        StreamCreator.CloseCreatorStream();
    }
}
