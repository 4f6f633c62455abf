/*
 * Builds the Pagoda stage from a 33-row rule table, eight timers, one counter, five final buttons
 * and six bases in three left–right pairs. Timer 50 has rows pointing at timers 52–57 and 60. Each
 * of 52–57 has a row pointing at one base from 102 to 107, and timer 60 points at buttons 11–14.
 * Every base has a row pointing at counter 20, which points at timer 50 and at itself. The table
 * ids and the constructor ids must stay in step.
 */
using UnityEngine;


public class Creator_Pagoda : StageCreator
    {
    public Creator_Pagoda()
        {
        }


    public override string getName()
        {
        return "Pagoda";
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
        // Step for timer 50's rows: timers 52–57 get 40, 80, 120, 160, 200 and 240. Timer 60 gets
        // 80, the same as timer 53.
        int lockTime = 40;

        // Rows are six ints each. Source 1 points at buttons 11–14, and base 107 alone also has
        // rows pointing at those same buttons.
        int[] stageScript = {
                1, 1, 0, 11, 3, 0,   1, 1, 0, 12, 3, 0,   1, 1, 0, 13, 3, 0,   1, 1, 0, 14, 3, 0,   

                102, 17, 0, 20, 5, 0,   103, 17, 0, 20, 5, 0,   104, 17, 0, 20, 5, 0,   105, 17, 0, 20, 5, 0,   

                106, 17, 0, 20, 5, 0,   107, 17, 0, 20, 5, 0,   107, 13, 0, 11, 3, 0,   107, 13, 0, 12, 3, 0,   

                107, 13, 0, 13, 3, 0,   107, 13, 0, 14, 3, 0,   20, 14, 6, 50, 3, 1,   20, 14, 6, 20, 3, 0,                //  counter

                50, 4, 0, 52, 25, lockTime, 
                50, 4, 0, 53, 25, lockTime * 2,   50, 4, 0, 54, 25, lockTime * 3,   50, 4, 0, 55, 25, lockTime * 4,   
                50, 4, 0, 56, 25, lockTime * 5,   50, 4, 0, 57, 25, lockTime * 6,   50, 4, 0, 60, 25, lockTime * 2,   
                52, 4, 0, 102, 18, 0,    53, 4, 0, 103, 18, 0,    
                54, 4, 0, 104, 18, 0,    55, 4, 0, 105, 18, 0,    

                56, 4, 0, 106, 18, 0,    57, 4, 0, 107, 18, 0,

                60, 4, 0, 11, 3, 1,   60, 4, 0, 12, 3, 1,   60, 4, 0, 13, 3, 1,   60, 4, 0, 14, 3, 1
            };
        // The 198 ints give 33 rows.
        RouteManager.mRouteManager.loadRuleTableL(stageScript.Length / 6, stageScript);


        //////////////////////// CREATE OBJECTS ///////////////////////////////////////

        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(56, ExecuteLayer.Layer0, RenderLayer.Layer0);

        new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(60, ExecuteLayer.Layer0, RenderLayer.Layer0);


        // Counter 20 is the id the six base rows point at, and it is also the source of the two
        // rows marked counter.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // Button 10 sits alone at centre. Buttons 11–14 form a 2×2 grid at quarter and
        // three-quarter width, at 48% and 68% of height.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.76f));

        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.48f));

        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.48f));

        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.68f));

        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.68f));
 

        // Each pass builds one left and one right base. For f = 0, 1, 2, the left ids are 102,
        // 104, 106 on layers 2, 4, 6, and the right ids are 103, 105, 107 on layers 3, 5, 7. This
        // uses each id from 102 to 107 exactly once.
        for (int f = 0; f < 3; f ++)
        {
            bd = new BladeDesc();
            if (bd != null)
            {
                bd.mScale = 1.0f;
                bd.mPos0.set(- Game.mScreenX * 0.63f, Game.mScreenY * 0.885f);
                // End height drops by 0.08 per pass (0.20, 0.12, then 0.04 of screen height).
                // Every start is at 0.885.
                bd.mPos1.set(- Game.mScreenX * 0.63f, Game.mScreenY * (0.200f - f * 0.080f));
                bd.mRot0 = bd.mRot1 = - Mathf.PI / 2;
                bd.mLayer = (RenderLayer)(2 + f * 2);

                bd.mLockTime = 999999;
                bd.mMoveBackTime = 2;

                BladeGame.mBladeGame.createBlade((ushort)(102 + f * 2), BladeType.Base, bd);
            }
            bd = new BladeDesc();
            if (bd != null)
            {
                bd.mScale = 1.0f;
                // The right twin mirrors the left at 1.63 widths, faces π/2 and is flipped.
                bd.mPos0.set(Game.mScreenX * 1.63f, Game.mScreenY * 0.885f);
                bd.mPos1.set(Game.mScreenX * 1.63f, Game.mScreenY * (0.200f - f * 0.080f));
                bd.mRot0 = bd.mRot1 = Mathf.PI / 2;
                bd.mLayer = (RenderLayer)(3 + f * 2);
                bd.mLockTime = 999999;
                bd.mMoveBackTime = 2;
                bd.mFlip = true;

                BladeGame.mBladeGame.createBlade((ushort)(103 + f * 2), BladeType.Base, bd);
            }
        }
        
        StreamCreator.CloseCreatorStream();
        }
    }
