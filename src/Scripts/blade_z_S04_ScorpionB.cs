/*
 * Builds the Scorpion stage. It opens the creator stream, loads a rule table, and creates eight
 * stage timers, five final buttons, one saw and eight tactical knives before closing the stream.
 * The table and the objects share integer ids: timers 51–58 and knives 101–108 appear both in
 * table rows and in constructor calls. Renumbering either side means renumbering the other.
 */
using UnityEngine;


public class Creator_Scorpion : StageCreator
    {
    public Creator_Scorpion()
        {
        }


    public override string getName()
        {
        return "Scorpion";
        }

    public override string getHint()
        {
        return "Be Fast.";
        }

    public override int getDifficulty()
        {
        return LevelDifficulty.Normal;
        }


    public override void createStage()
        {

        StreamCreator.OpenCreatorStream(this);



        BladeDesc bd;
        // Step for the sixth value of the first table block. Timers 51–54 get 15, 30, 45 and 60,
        // and timers 55–58 repeat the same four values.
        int lockTime = 15;

        // Flat table of six-int rows. The first block has rows from 1 to each timer 51–58. The
        // second block gives each timer 51+k a row naming knife 101+k. The third gives each knife
        // 101–108 a row that names itself.
        int[] stageScript = {
 
                1, 1, 0, 51, 25, lockTime,       1, 1, 0, 52, 25, lockTime * 2,        1, 1, 0, 53, 25, lockTime * 3, 
                1, 1, 0, 54, 25, lockTime * 4,   1, 1, 0, 55, 25, lockTime,            1, 1, 0, 56, 25, lockTime * 2, 
                1, 1, 0, 57, 25, lockTime * 3,   1, 1, 0, 58, 25, lockTime * 4,

                51, 4, 0, 101, 19, 0,  52, 4, 0, 102, 19, 0,    53, 4, 0, 103, 19, 0,   54, 4, 0, 104, 19, 0,   55, 4, 0, 105, 19, 0, 
                56, 4, 0, 106, 19, 0,  57, 4, 0, 107, 19, 0,   58, 4, 0, 108, 19, 0,
                101, 13, 0, 101, 19, 0,  102, 13, 0, 102, 19, 0,   103, 13, 0, 103, 19, 0,   
                104, 13, 0, 104, 19, 0,   105, 13, 0, 105, 19, 0,   106, 13, 0, 106, 19, 0,   
                107, 13, 0, 107, 19, 0,   108, 13, 0, 108, 19, 0
            };
        // The row count is Length / 6, which is 24 rows from 144 ints. A row short of six values
        // would be dropped by the integer division and would shift every row after it.
        RouteManager.mRouteManager.loadRuleTableL(stageScript.Length / 6, stageScript);


        //////////////////////// CREATE OBJECTS ///////////////////////////////////////

        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        // Timer ids 51 through 58 must match the 51–58 values used in the rule table.
        new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(56, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(58, ExecuteLayer.Layer0, RenderLayer.Layer0);



        // Top centre button, then two mirrored pairs at 29% and 72% of height; 0.885 and 0.115 sum
        // to 1, so each pair is symmetric about the centre line.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.50f, Game.mScreenY * 0.10f));

        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.885f, Game.mScreenY * 0.29f));

        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.115f, Game.mScreenY * 0.29f));

        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.885f, Game.mScreenY * 0.72f));

        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0,
            new VectF(Game.mScreenX * 0.115f, Game.mScreenY * 0.72f));

 
        bd = new BladeDesc();
        if (bd != null)
            {
            bd.mScale = 0.7f;
            // Start and end positions are equal, both at 46% of width and 90% of height.
            bd.mPos0.set(Game.mScreenX * 0.46f, Game.mScreenY * 0.9f);
            bd.mPos1.set(Game.mScreenX * 0.46f, Game.mScreenY * 0.9f);
            bd.mRot0 = bd.mRot1 = 0;
            bd.mLayer = RenderLayer.Layer9;
            bd.mFlip = true;
            bd.mAuto= true;
            BladeGame.mBladeGame.createBlade(109, BladeType.Saw, bd);
            }


        // The eight knives are spaced π/4 apart, starting half a step in at π/8. Shift advances at
        // the end of every pass.
        float angle = Mathf.PI / 4;
        float shift = angle / 2;
        float dist = -170f;

        for (int n = 0; n < 8; n ++)
            {
            bd = new BladeDesc();
            if (bd != null)
                {
                bd.mScale = 0.3f;
                float rot;
                // The left half (n < 4) adjusts the angle by +0.3·cos(shift) − 0.32, and the right
                // half by the opposite signs. For n = 0: shift ≈ 0.393 and cos ≈ 0.924, so rot ≈
                // 0.393 + 0.277 − 0.32 ≈ 0.350.
                if (n < 4) rot = shift + 0.3f * Mathf.Cos(shift) - 0.320f; else
                    rot = shift - 0.3f * Mathf.Cos(shift)  + 0.320f;
                // Places the knife on an ellipse around screen centre, stretched 1.9 times
                // vertically. With dist = −170 and rot ≈ 0.350, knife 0 lands about (−58, −303)
                // from centre: −170·sin(0.350) and 1.9·−170·cos(0.350).
                bd.mPos0.set(Game.mScreenX * 0.5f +dist * Mathf.Sin(rot), Game.mScreenY * 0.5f + 1.9f * dist * Mathf.Cos(rot));
                bd.mPos1.set(bd.mPos0.mX, bd.mPos0.mY);

                bd.mRot0 = rot;
                bd.mLayer = (RenderLayer)(1 + n);  
                // The right four knives are flipped and their end rotation goes the other way, rot
                // − 0.8 instead of rot + 0.8.
                if (n > 3)
                    {
                    bd.mFlip = true;
                    bd.mRot1 = rot - 0.8f;
                    }
                else
                    {
                    bd.mRot1 = rot + 0.8f;
                    }

                bd.mLockTime = 0.2f;
                bd.mMoveBackTime = 0.5f;
                bd.mAuto = true;

                // Ids 101–108 follow n and must match the knife ids in the rule table.
                BladeGame.mBladeGame.createBlade((ushort)(101 + n), BladeType.TacticalKnife, bd);
                }
            shift += angle;
            } 


        StreamCreator.CloseCreatorStream();
        }
    }
