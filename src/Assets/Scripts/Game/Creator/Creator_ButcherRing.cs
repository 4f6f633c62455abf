/*
 * Builds a hard stage with seven bone knives fanned around the screen centre, an eighth bone knife
 * off the left edge, five final buttons and seven stage timers. createStage opens the creator
 * stream, gives the route manager a flat rule table, constructs the buttons, timers and blades,
 * and then closes the stream. The table refers to objects by the same numeric ids that are passed
 * to their constructors.
 */
using UnityEngine;

public class Creator_ButcherRing : StageCreator
{
   
    
    override public string getName() { return "Butcher Ring"; }
    override public string getDispName() { return "Stabby"; }
    override public string getHint() { return "One of these blades is not like the others."; }
    override public int getDifficulty() { return LevelDifficulty.Hard; } 

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);

        BladeDesc blade_desc;

        // Rows led by 1 name timers 50–56. Rows led by 50–56 pair each timer with a different
        // knife from 103–109 (50 with 109, 51 with 106, and so on). Rows led by 103–109 name their
        // own knife. Renumbering a timer or a blade means editing these rows too.
        int[] uRecord = new int[] {


                               
            
        1, 1, 0, 50, 25, 1,
        1, 1, 0, 51, 25, 12,
        1, 1, 0, 52, 25, 24,
        1, 1, 0, 53, 25, 36,
        1, 1, 0, 54, 25, 48,
        1, 1, 0, 55, 25, 60,
        1, 1, 0, 56, 25, 72,

        50, 4, (int)(ExecuteLayer.Layer0), 109, 19, 0,
        51, 4, (int)(ExecuteLayer.Layer0), 106, 19, 0,
        52, 4, (int)(ExecuteLayer.Layer0), 104, 19, 0,
        53, 4, (int)(ExecuteLayer.Layer0), 108, 19, 0,
        54, 4, (int)(ExecuteLayer.Layer0), 103, 19, 0,
        55, 4, (int)(ExecuteLayer.Layer0), 105, 19, 0,
        56, 4, (int)(ExecuteLayer.Layer0), 107, 19, 0,         
        103, 13, (int)(ExecuteLayer.Layer0), 103, 19, 0,
        104, 13, (int)(ExecuteLayer.Layer0), 104, 19, 0,
        105, 13, (int)(ExecuteLayer.Layer0), 105, 19, 0,
        106, 13, (int)(ExecuteLayer.Layer0), 106, 19, 0,
        107, 13, (int)(ExecuteLayer.Layer0), 107, 19, 0,
        108, 13, (int)(ExecuteLayer.Layer0), 108, 19, 0,
        109, 13, (int)(ExecuteLayer.Layer0), 109, 19, 0,
                                                    
                                                                
        };       

        // The row count is the array length divided by RuleLayer.Count using integer division, so
        // the array must hold whole rows of that width.
        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);                 
           
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));
        // Buttons 11–14 sit 250 units from centre button 10 along both axes, one in each diagonal
        // direction.
        float dist = 250.0f;
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f + dist, Game.mScreenY * 0.5f + dist));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + dist, Game.mScreenY * 0.5f - dist));
        new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f - dist, Game.mScreenY * 0.5f + dist));
        new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f - dist, Game.mScreenY * 0.5f - dist));

        float start = 0.2f;
        float dist1 = 1700.0f;
        float dist2 = 1750.0f;

        // Each pass creates timer 50+i and knife 103+i. The step 0.8975979 is 2π/7, so the seven
        // knives cover a full turn starting at 0.2 rad.
        for (int i = 0; i < 7; i++)
        {
            new StageTimer((ushort)(50 + i), ExecuteLayer.Layer0, RenderLayer.Layer0);

            blade_desc = new BladeDesc();

            if (blade_desc != null)
            {
                blade_desc.mScale = 1.0f;
                // For i = 0, sin 0.2 ≈ 0.199 and cos 0.2 ≈ 0.980, so mPos0 is the centre plus
                // about (253, 1666); the 0.75 factor narrows the horizontal reach.
                blade_desc.mPos0.set(Game.mScreenX * 0.5f + (0.75f * dist1 * Mathf.Sin(start)), Game.mScreenY * 0.5f + (dist1 * Mathf.Cos(start)));
                // mPos1 continues along the same angle. For i = 0 it lies about (348, 1372) beyond
                // mPos0, with the 0.8 factor shortening the vertical part.
                blade_desc.mPos1.set(blade_desc.mPos0.mX + (dist2 * Mathf.Sin(start)), blade_desc.mPos0.mY + (0.8f * dist2 * Mathf.Cos(start)));
                blade_desc.mRot0 = blade_desc.mRot1 = start;
                // Each knife gets its own render layer, Layer3 through Layer3+6, in creation
                // order.
                blade_desc.mLayer = RenderLayer.Layer3 + i;
                blade_desc.mLockTime = 0.1f;
                blade_desc.mMoveBackTime = 1.4f;

                BladeGame.mBladeGame.createBlade(103 + i, BladeType.BoneKnife, blade_desc);

                start += 0.8975979f;
            }
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.0f;                                
            // Knife 101 points at -90° minus 0.2 rad. Both of its positions are left of the
            // screen, and mPos1 is farther out at -1.0 screen widths.
            blade_desc.mRot0 = blade_desc.mRot1 = -90.0f * Mathf.Deg2Rad - 0.2f;                        
            blade_desc.mPos0.set(-Game.mScreenX * 0.6f,Game.mScreenY * 0.35f);
            blade_desc.mPos1.set(-Game.mScreenX * 1.0f, Game.mScreenY * 0.37f);
            blade_desc.mLayer = RenderLayer.Layer1;
            blade_desc.mLockTime = 0.7f;
            blade_desc.mMoveBackTime = 1.0f;
                    
            BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, blade_desc);            
        }               

        StreamCreator.CloseCreatorStream(); 
    }
}
