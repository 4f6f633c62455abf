/*
 * Builds the Pitfall stage from three rule rows, all pointing at the drill, plus one final button
 * at screen centre, a drill on that same point, and four bone knives placed beyond the screen
 * edges. Knives 105 and 106 have equal start and end points and an end rotation 0.3 above their
 * start. Knives 102 and 103 get an end point 750 units along their own facing angle.
 */
using UnityEngine;


public class Creator_Pitfall : StageCreator
    {
    public Creator_Pitfall()
        {
        }


    public override string getName()
        {
        return "Pitfall";
        }


    public override string getHint()
        {
        return "Be Careful.";
        }


    public override int getDifficulty()
        {
        return LevelDifficulty.Hard;
        }


    public override void createStage()
        {  
        StreamCreator.OpenCreatorStream(this); 
        BladeDesc bd;

        // Every row starts from 1 and targets drill 109, with the values 600, 1024 and 59238 in
        // the last column.
        int[] stageScript = {
 
                 1, 1, 0, 109, 25, 600,  1, 1, 0, 109, 26, 1024, 1, 1, 0, 109, 32, 59238

                                 }
                ;

            RouteManager.mRouteManager.loadRuleTableL(stageScript.Length / 6, stageScript);

        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
            new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));


        //Drill
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.1f;
            // The drill shares the button's centre point, with equal start and end positions and
            // an mJustRot of 0.02.
            bd.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            bd.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
            bd.mRot1 = bd.mRot0 = 0;
            bd.mLayer = RenderLayer.Layer9;
            bd.mJustRot = 0.02f;
            BladeGame.mBladeGame.createBlade(109, BladeType.Drill, bd);
            }

        //bone knife 0
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.0f;
            // Knives 105 and 106 mirror each other at −0.4 and 1.4 widths, both at 52% of height.
            bd.mPos0.set(- Game.mScreenX * 0.4f , Game.mScreenY * 0.52f);
            bd.mPos1.set(- Game.mScreenX * 0.4f, Game.mScreenY * 0.52f);
            bd.mRot0 = - Mathf.PI / 2;
            bd.mRot1 = bd.mRot0 + 0.3f;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 0.7f;

            BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bd);
            }

        //bone knife 1
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.0f;
            bd.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.52f);
            bd.mPos1.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.52f);
            bd.mRot0 = Mathf.PI / 2;
            bd.mRot1 = bd.mRot0 + 0.3f;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 0.7f;
            bd.mFlip = true;

            BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bd);
            }

        //bone knife 2
        float t = 750;

        // The end point is pos0 + t·(sin rot, cos rot) with t = 750. For knife 102, rot = −π/2 +
        // 0.2 ≈ −1.371, so the offset is about (−735, +149).
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.0f;
            bd.mRot1 = bd.mRot0 = - Mathf.PI / 2 + 0.2f;
            bd.mPos0.set(- Game.mScreenX * 0.4f, Game.mScreenY * 0.62f);
            bd.mPos1.set(bd.mPos0.mX + t * Mathf.Sin(bd.mRot0), bd.mPos0.mY + t * Mathf.Cos(bd.mRot0));
            bd.mLayer = RenderLayer.Layer2;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 0.7f;

            BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, bd);
            }
 
        //bone knife 3

        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.0f;
            // Rotation is exactly π more than knife 102's, so sin and cos flip sign and the offset
            // is about (+735, −149). The start height 0.38 mirrors 102's 0.62 about the centre.
            bd.mRot1 = bd.mRot0 = Mathf.PI / 2 + 0.2f ;
            bd.mPos0.set(Game.mScreenX * 1.4f, Game.mScreenY * 0.38f);
            bd.mPos1.set(bd.mPos0.mX + t * Mathf.Sin(bd.mRot0), bd.mPos0.mY + t * Mathf.Cos(bd.mRot0));
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 0.1f;
            bd.mMoveBackTime = 0.7f;

            BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, bd);
            }
        
        StreamCreator.CloseCreatorStream();
        }
    }
