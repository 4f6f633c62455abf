/*
 * Builds the Metal Puzzle stage from a 31-row rule table, four counters, a column of five final
 * buttons at 85% width, and four saws off the left edge. Saw 102 has rows pointing at counter 20
 * and at every button. Saws 104–106 each point at counter 20 and at their own counter, 24, 25 or
 * 26. Counter 20 points at counters 24–26, at saws 104–106 and at itself, and each of counters
 * 24–26 points back at its matching saw. Saws and counters pair by last digit.
 */
using UnityEngine;


public class Creator_MetalPuzzle : StageCreator
    {
    public Creator_MetalPuzzle()
        {
        }


    public override string getName()
        {
        return "Metal Puzzle";
        }

 
    public override string getHint()
        {
        return "Be Smart.";
        }

    public override int getDifficulty()
        {
        return LevelDifficulty.Nightmare;
        }



    public override void createStage()
        {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc bd;
        // Rows are grouped by source id: 1, then saw 102, saws 104–106, counter 20, and counters
        // 24–26.
        int[] stageScript = {
                1, 1, 0, 10, 3, 0,   1, 1, 0, 11, 3, 0,   1, 1, 0, 12, 3, 0,   1, 1, 0, 13, 3, 0,   
                1, 1, 0, 14, 3, 0,   102, 21, 0, 20, 5, 0,     102, 34, 0, 20, 6, 0,     

                // final buttons
                102, 17, 0, 10, 3, 1,   102, 17, 0, 11, 3, 1,   102, 17, 0, 12, 3, 1,   102, 17, 0, 13, 3, 1,  
                102, 17, 0, 14, 3, 1,   
                
                // saws
                104, 17, 0, 20, 5, 0,   104, 13, 0, 20, 6, 0,   104, 13, 0, 24, 5, 0,   105, 17, 0, 20, 5, 0,   
                105, 13, 0, 20, 6, 0,   105, 13, 0, 25, 5, 0,   106, 17, 0, 20, 5, 0,   106, 13, 0, 20, 6, 0,   
                106, 13, 0, 26, 5, 0,

                // Counters on sides
                20, 14, 4, 24, 3, 0x1388,   20, 14, 4, 25, 3, 0x1388,   20, 14, 4, 26, 3, 0x1388,  
                20, 14, 4, 104, 18, 0,    20, 14, 4, 105, 18, 0,    20, 14, 4, 106, 18, 0,

                20, 14, 4, 20, 15, 99,   24, 14, 0x1389, 104, 28, 0x14020,   25, 14, 0x1389, 105, 28, 0x14020, 
                26, 14, 0x1389, 106, 28, 0x14020

                                 } 
                ;
        
    RouteManager.mRouteManager.loadRuleTableL(stageScript.Length / 6, stageScript);


        //////////////////////// CREATE OBJECTS ///////////////////////////////////////

        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(24, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(25, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(26, ExecuteLayer.Layer0, RenderLayer.Layer0);

            
        // Buttons 10–14 step 0.19 of height starting at 0.116, giving 0.116, 0.306, 0.496, 0.686
        // and 0.876.
        for (int n = 0; n < 5; n ++)
            {
            new FinalButton((ushort)(10 + n), ExecuteLayer.Layer0, RenderLayer.Layer0,
                new VectF(Game.mScreenX * 0.85f, Game.mScreenY * (0.116f + n * 0.19f)));
            }


        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 0.7f;
            // Saw 102 moves vertically at −0.5 widths from 90% to 17% of height, with lock and
            // move-back times of 2.
            bd.mPos0.set(- Game.mScreenX * 0.5f , Game.mScreenY * 0.90f);
            bd.mPos1.set(- Game.mScreenX * 0.5f, Game.mScreenY * 0.17f);
            bd.mRot0 = bd.mRot1 = - Mathf.PI / 2;
            bd.mLayer = RenderLayer.Layer2;
            bd.mLockTime = 2;
            bd.mMoveBackTime = 2;
 
            BladeGame.mBladeGame.createBlade(102, BladeType.Saw, bd);
            }

        // Three short saws at 0.7, 0.5 and 0.3 of height, each moving 0.1 width from −0.4 to −0.3.
        // Each n gives id 104 + n and layer 4 + n, matching the table's saw rows.
        for (int n = 0; n < 3; n ++)
            {
            bd = new BladeDesc();
            if (bd != null)
                {
                bd.mScale = 0.7f;
                bd.mPos0.set(- Game.mScreenX * 0.4f, Game.mScreenY * (0.7f - n * 0.2f));
                bd.mPos1.set(- Game.mScreenX * 0.3f, Game.mScreenY * (0.7f - n * 0.2f));
                bd.mRot0 = bd.mRot1 =  - Mathf.PI / 2;
                bd.mLayer = (RenderLayer)(4 + n);
                bd.mLockTime = 0.7f;
                bd.mMoveBackTime = 0.5f;

                BladeGame.mBladeGame.createBlade((ushort)(104 + n), BladeType.Saw, bd);
                }
            }

        StreamCreator.CloseCreatorStream();
        }
    }
