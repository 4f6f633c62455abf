/*
 * Builds the Metal Star stage from ten rule rows, one final button at screen centre and five
 * tactical knives spaced evenly on a circle around it. Each knife id from 103 to 107 has two rows
 * from source 1, carrying the values 1100 and 1024.
 */
using UnityEngine;


public class Creator_MetalStar : StageCreator
    {
    public Creator_MetalStar()
        {
        }

    public override string getName()
        {
        return "Metal Star";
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
 
        BladeDesc bd;

        int[] stageScript = {
 
                1, 1, 0, 103, 25, 1100,  1, 1, 0, 103, 26, 1024,        1, 1, 0, 104, 25, 1100,  1, 1, 0, 104, 26, 1024, 

                1, 1, 0, 105, 25, 1100,  1, 1, 0, 105, 26, 1024,        1, 1, 0, 106, 25, 1100,  1, 1, 0, 106, 26, 1024, 

                1, 1, 0, 107, 25, 1100,  1, 1, 0, 107, 26, 1024

                                 }  
                ;

            RouteManager.mRouteManager.loadRuleTableL(stageScript.Length / 6, stageScript);
 
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
            new VectF(Game.mScreenX * 0.500f, Game.mScreenY * 0.5f));


        int bladeCount = 5;
        // Five blades give a step of 2π/5 (72°), starting at 36°, so the knives sit at 36°, 108°,
        // 180°, 252° and 324°.
        float angle = 2 * Mathf.PI / bladeCount;
        float shift = angle / 2;
        float dist = 600;

        for (int n = 0; n < bladeCount; n ++)
            {
            bd = new BladeDesc();
            if (bd != null)
                {
                bd.mScale = 0.7f;
                // Radius is 600 around centre. Relative to centre, n = 0 lands at about (+485,
                // +353) and n = 2 at (−600, 0).
                bd.mPos0.set(Game.mScreenX * 0.5f +dist * Mathf.Cos(shift), 
                    Game.mScreenY * 0.5f + dist * Mathf.Sin(shift));
                bd.mPos1.set(bd.mPos0.mX, bd.mPos0.mY);

                // Start rotation is the negated placement angle, and the end rotation adds 1.1 to
                // it.
                bd.mRot0 = -shift;
                bd.mRot1 = bd.mRot0 + 1.1f;
                bd.mLayer = (RenderLayer)(3 + n);     
                // Lock times fall by one per knife: 10, 9, 8, 7, 6.
                bd.mLockTime = 10 - n;
                bd.mMoveBackTime = 0.7f;

                BladeGame.mBladeGame.createBlade((ushort)(103 + n), BladeType.TacticalKnife, bd);
                }
            shift += angle;
            }   
         StreamCreator.CloseCreatorStream();
        }
    }
