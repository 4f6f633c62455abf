/*
 * Builds a hard stage of three drills in a row beneath the screen and two tactical knives crossing
 * at the bottom centre, with two stage counters and three final buttons. Most of the file is the
 * rule table, which refers to drills 107–109, knives 104 and 105 and counters 20 and 21 by the ids
 * used below. The table has two mirrored halves, one for knife 105 with counter 20 and one for
 * knife 104 with counter 21, and each half lists all three drills. createStage loads the table and
 * then makes the counters, buttons and blades inside the open creator stream.
 */
using UnityEngine;

public class Creator_ThreeDrill : StageCreator
{
 

    override public string getName() { return "Three Drill"; }
    override public string getDispName() { return "Poke the Bear"; }
    override public string getHint() { return "Those drills are linked to the knives, you can't move one without the other."; }
    override public int getDifficulty() { return LevelDifficulty.Hard; }

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc blade_desc;

        // The first eight rows are led by 1 and cover each drill and then knives 105 and 104 with
        // the value 200, which recurs in the last row of each half. Within a half, the enum-led
        // rows group by RenderLayer.Layer1, Layer2 and Layer3. The first two groups give the knife
        // 500 and 800 and list every drill, and the third lists every drill plus the half's
        // counter. Rows led by the knife id follow. The second half repeats the first with
        // ExecuteLayer.Layer21, knife 104 and counter 21.
        int[] uRecord = new int[] 
        { 

            1, 1, 0, 107, 35, 77,
            1, 1, 0, 108, 35, 77,
            1, 1, 0, 109, 35, 77,
            1, 1, 0, 107, 10, 0,
            1, 1, 0, 108, 10, 0,
            1, 1, 0, 109, 10, 0,
            1, 1, 0, 105, 3, 200,
            1, 1, 0, 104, 3, 200,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 105, 3, 500,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 107 ,9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 108, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 109, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 105 ,3, 800,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 107 ,9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 108, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 109, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 107, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 108, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 109, 9, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 20, 3, 0,
            105, 22, 0, 20, 5, 0,
            105, 13, 0, 107, 11, -1,
            105, 13, 0, 108, 11, -1,
            105, 13, 0, 109, 11, -1,
            105, 13, 0, 105, 3, 200,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 104, 3, 500,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 107 ,9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 108, 9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 109, 9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 104, 3, 800,         
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 107 ,9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 108, 9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 109, 9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 107, 9, 0,        
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 108, 9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 109, 9, 0,
            (int)(ExecuteLayer.Layer21), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer3), 21, 3, 0,
            104, 22, 0, 21, 5, 0,
            104, 13, 0, 107, 11, -1,
            104, 13, 0, 108, 11, -1,
            104, 13, 0, 109, 11, -1,
            104, 13, 0, 104, 3, 200,
            
                                                     
        };       


        // The row count comes from integer division by RuleLayer.Count, so the array must hold
        // whole rows.
        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);       

        // Counter 20 belongs to the half of the table keyed on knife 105, and counter 21 to the
        // half keyed on knife 104.
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);

        // The buttons sit at 0.25, 0.5 and 0.75 widths and 0.35 heights, at the same x positions
        // as the three drills.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.35f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.25f, Game.mScreenY * 0.35f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.75f, Game.mScreenY * 0.35f));
      
        // x = offset + 0.25·width·i gives 0.25, 0.5 and 0.75 widths for i = 0, 1, 2. Each drill
        // also gets id 107+i, which the rule table lists, and render layer Layer7+i.
        float offset = Game.mScreenX * 0.25f;

        for (int i = 0; i < 3; i++)
        {
            blade_desc = new BladeDesc();

            if (blade_desc != null)
            {
                blade_desc.mScale = 1.0f;
                blade_desc.mPos0.set(offset + Game.mScreenX * 0.25f * i, Game.mScreenY * 1.1f);
                blade_desc.mPos1.set(blade_desc.mPos0);
                blade_desc.mRot0 = blade_desc.mRot1 = 0.0f;
                blade_desc.mLayer = RenderLayer.Layer7 + i;
                blade_desc.mLockTime = 1.0f;
                blade_desc.mMoveBackTime = 1.0f;
                // Each drill has rotation 0 in both settings and the same position. Unlike the
                // knives, the drills set mJustRot.
                blade_desc.mJustRot = 0.03f;

                BladeGame.mBladeGame.createBlade(107 + i, BladeType.Drill, blade_desc);
            }
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;
            blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
            blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
            // Knives 105 and 104 share the spot (0.5, 1.1) in screen fractions and swap rotations
            // (0.5 to -0.5, and -0.5 to 0.5), so they turn in opposite directions. Both use lock
            // and move-back times of 2.0.
            blade_desc.mRot0 = 0.5f;
            blade_desc.mRot1 = -0.5f;
            // Knife 105 uses Layer5 and knife 104 uses Layer4, both numerically below the drills'
            // Layer7–9.
            blade_desc.mLayer = RenderLayer.Layer5;
            blade_desc.mLockTime = 2.0f;
            blade_desc.mMoveBackTime = 2.0f;

            BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;
            blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
            blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.1f);
            blade_desc.mRot0 = -0.5f;
            blade_desc.mRot1 = 0.5f;
            blade_desc.mLayer = RenderLayer.Layer4;
            blade_desc.mLockTime = 2.0f;
            blade_desc.mMoveBackTime = 2.0f;

            BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, blade_desc);
        }

        StreamCreator.CloseCreatorStream();
    }
}
