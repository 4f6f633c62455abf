/*
 * Builds the Lines stage from a one-row rule table, three final buttons in the centre column, and
 * six blades placed beyond the screen edges: two bases and four saws. Left-side blades sit at
 * negative x and face −π/2. Right-side blades sit past the right edge, face π/2 and are flipped,
 * so each one has a mirrored twin.
 */
using UnityEngine;

 
public class Creator_Lines : StageCreator
    {
    public Creator_Lines()
        {
        }

    public override string getName()
        {
        return  "Lines";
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


        // The single rule row links base 102 to base 103, so the division below yields a count of
        // 1.
        int[] stageScript = {


                 102, 17, 0, 103, 19, 0

                                  } 
                ;
    RouteManager.mRouteManager.loadRuleTableL(stageScript.Length / 6, stageScript);

        // All three buttons share x at screen centre and sit at 90%, 66.5% and 36.5% of height.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, 
            new VectF(Game.mScreenX * 0.500f, Game.mScreenY * 0.900f));

        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.500f, Game.mScreenY * 0.665f));

        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.500f, Game.mScreenY * 0.365f));
 
        //Base 0
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.0f;
            // Base 0 keeps x at −0.6 widths and changes only y, from 0.9 to 0.15 of height, so its
            // path is vertical.
            bd.mPos0.set(- Game.mScreenX * 0.6f, Game.mScreenY * 0.9f);
            bd.mPos1.set(- Game.mScreenX * 0.6f, Game.mScreenY * 0.15f);
            bd.mRot0 = bd.mRot1 = - Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer2;
            // Base 0's lock and move-back times are 1.2 and 2.8, against 0.9 and 3.0 for base 1.
            // Only base 1 sets mAuto.
            bd.mLockTime = 1.2f;
            bd.mMoveBackTime = 2.8f;
            
            BladeGame.mBladeGame.createBlade(102, BladeType.Base, bd);
           }

        //Base 1
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 1.0f;
            // Base 1 keeps y at 0.9 of height and changes only x, from 1.6 to 1.9 widths, so its
            // path is horizontal and moves further right.
            bd.mPos0.set(Game.mScreenX * 1.6f, Game.mScreenY * 0.9f);
            bd.mPos1.set(Game.mScreenX * 1.9f, Game.mScreenY * 0.9f);
            bd.mRot0 = bd.mRot1 = Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer3;
            bd.mLockTime = 0.9f;
            bd.mMoveBackTime = 3.0f;
            bd.mFlip = true;
            bd.mAuto = true;
            
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, bd);
           }
        
        //Saw 0
        bd = new BladeDesc();
        if (bd != null)
            {
            // Saws 0 and 1 are a mirrored pair at 70% height: −0.2 to −0.5 widths on the left and
            // 1.2 to 1.5 on the right. Each moves 0.3 width outward.
            bd.mScale = 0.7f;
            bd.mPos0.set(- Game.mScreenX * 0.2f, Game.mScreenY * 0.7f);
            bd.mPos1.set(- Game.mScreenX * 0.5f, Game.mScreenY * 0.7f);
            bd.mRot0 = bd.mRot1 = - Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer4;
            bd.mLockTime = 0.2f;
            // None of the four saws sets mAuto, and all of them share lock 0.2 and move-back 0.8.
            bd.mMoveBackTime = 0.8f;

            BladeGame.mBladeGame.createBlade(104, BladeType.Saw, bd);
            }

        //Saw 1
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 1.2f, Game.mScreenY * 0.7f);
            bd.mPos1.set(Game.mScreenX * 1.5f, Game.mScreenY * 0.7f);
            bd.mRot0 = bd.mRot1 = Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer5;
            bd.mLockTime = 0.2f;
            bd.mMoveBackTime = 0.8f;
            bd.mFlip = true;

            BladeGame.mBladeGame.createBlade(105, BladeType.Saw, bd);
            }

        //saw 2
        bd = new BladeDesc();
        if (bd != null)
            {
            // Saws 2 and 3 repeat the same pair at 40% height, on layers 6 and 7.
            bd.mScale = 0.7f;
            bd.mPos0.set( - Game.mScreenX * 0.2f, Game.mScreenY * 0.4f);
            bd.mPos1.set( - Game.mScreenX * 0.5f, Game.mScreenY * 0.4f);
            bd.mRot0 = bd.mRot1 =  - Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer6;
            bd.mLockTime = 0.2f;
            bd.mMoveBackTime = 0.8f;

            BladeGame.mBladeGame.createBlade(106, BladeType.Saw, bd);
            }
        
        //saw 3
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 0.7f;
            bd.mPos0.set(Game.mScreenX * 1.2f, Game.mScreenY * 0.4f);
            bd.mPos1.set(Game.mScreenX * 1.5f, Game.mScreenY * 0.4f);
            bd.mRot0 = bd.mRot1 = Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer7;
            bd.mLockTime = 0.2f;
            bd.mMoveBackTime = 0.8f;
            bd.mFlip = true;

            BladeGame.mBladeGame.createBlade(107, BladeType.Saw, bd);
            }
         StreamCreator.CloseCreatorStream();
        }
    }
