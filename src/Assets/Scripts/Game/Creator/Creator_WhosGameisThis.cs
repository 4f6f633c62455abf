/*
 * Builds the only Normal-difficulty stage among these creators: nine small base blades scattered
 * over the screen, one stage counter and two final buttons near the bottom corners. The rule table
 * gives each blade, 101 to 109, the same pair of rows pointing at counter 20, and adds one row
 * naming button 11 at the start and one led by the counter at the end. All nine blades take their
 * lock time from delay, and everything is built between opening and closing the creator stream.
 */
using UnityEngine;

public class Creator_WhosGameisThis : StageCreator
{
   
    
    override public string getName() { return "Who's Game is This"; }
    override public string getDispName() { return "It is His Game"; }
    override public string getHint() { return "Be Fast."; }
    override public int getDifficulty() { return LevelDifficulty.Normal; } 

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc blade_desc;

        // Each blade's pair uses codes 17 and 4 with counter id 20 and the values 5 and 6. A blade
        // without such a pair would not be tied to counter 20 by this table. The first and last
        // rows both name button 11 with code 3, ending in 0 and 1. The last row is the only one
        // with an enum cast, ExecuteLayer.Layer9.
        int[] uRecord = new int[] 
        { 
        
               1, 1, 0, 11, 3, 0,
               101, 17, 0, 20, 5, 0,
               101, 4, 0, 20, 6, 0,
               102, 17, 0, 20, 5, 0,
               102, 4, 0, 20, 6, 0,               
               103, 17, 0, 20, 5, 0,
               103, 4, 0, 20, 6, 0,
               104, 17, 0, 20, 5, 0,
               104, 4, 0, 20, 6, 0,               
               105, 17, 0, 20, 5, 0,
               105, 4, 0, 20, 6, 0,                 
               106, 17, 0, 20, 5, 0,
               106, 4, 0, 20, 6, 0,
               107, 17, 0, 20, 5, 0,
               107, 4, 0, 20, 6, 0,
               108, 17, 0, 20, 5, 0,
               108, 4, 0, 20, 6, 0,                
               109, 17, 0, 20, 5, 0,
               109, 4, 0, 20, 6, 0,      
               20, 14, (int)(ExecuteLayer.Layer9), 11, 3, 1,
        
                                                      
        };       
        // The array holds 21 rows of six values, 126 in total, and the count passed is that length
        // divided by RuleLayer.Count.
        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);       


        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        // Button 10 sits at (0.2, 0.8) in screen fractions. Button 11, the one the rules name,
        // sits at (0.8, 0.8).
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.2f,Game.mScreenY * 0.8f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.8f, Game.mScreenY * 0.8f));

        // delay is copied into mLockTime for all nine blades, so changing it changes every blade
        // at once. At 30 it is far above each blade's move-back time of 1.0.
        float delay = 30.0f;
        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.5f;
            // Blades 101 and 102 share the pivot (0.2, 0.06) but use different scales, 0.5 and
            // 0.33. Blade 103 uses the mirrored x of 0.8.
            blade_desc.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.06f);
            blade_desc.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.06f);
            blade_desc.mRot0 = -3.0f;
            // -90° is about -1.571 rad, so blade 101 turns from -3.0 to about -1.571.
            blade_desc.mRot1 = -90.0f * Mathf.Deg2Rad;
            blade_desc.mLayer = RenderLayer.Layer1;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(101, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.33f;
            blade_desc.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.06f);
            blade_desc.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.06f);
            blade_desc.mRot0 = 1.3f;
            // 180° plus 0.8 rad is about 3.942 rad, so blade 102 turns from 1.3 to about 3.942.
            blade_desc.mRot1 = 180.0f * Mathf.Deg2Rad + 0.8f;           
            blade_desc.mLayer = RenderLayer.Layer2;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(102, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.33f;
            blade_desc.mPos0.set(Game.mScreenX * 0.8f, Game.mScreenY * 0.06f);
            blade_desc.mPos1.set(Game.mScreenX * 0.8f, Game.mScreenY * 0.06f);
            blade_desc.mRot0 = -2.0f;
            // Blade 103's rotation falls by 2.0 rad, from -2.0 to -4.0.
            blade_desc.mRot1 = -4.0f;
            blade_desc.mLayer = RenderLayer.Layer3;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(103, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.5f;
            // Blades 104 and 105 share (0.2, 0.35). Blade 106 sits at (0.8, 0.35) and 107 at (0.5,
            // 0.35), forming the middle row of pivots.
            blade_desc.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.35f);
            blade_desc.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.35f);
            blade_desc.mRot0 = -1.0f;
            blade_desc.mRot1 = -90.0f * Mathf.Deg2Rad;
            blade_desc.mLayer = RenderLayer.Layer4;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(104, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.2f;
            blade_desc.mPos0.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.35f);
            blade_desc.mPos1.set(Game.mScreenX * 0.2f, Game.mScreenY * 0.35f);
            blade_desc.mRot0 = -2.0f;
            // -180° is about -3.142 rad. Blades 105, 106 and 107 all end there, starting from
            // -2.0, -1.0 and -5.0.
            blade_desc.mRot1 = -180.0f * Mathf.Deg2Rad;
            blade_desc.mLayer = RenderLayer.Layer5;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(105, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.2f;
            blade_desc.mPos0.set(Game.mScreenX * 0.8f, Game.mScreenY * 0.35f);
            blade_desc.mPos1.set(Game.mScreenX * 0.8f, Game.mScreenY * 0.35f);
            blade_desc.mRot0 = -1.0f;
            blade_desc.mRot1 = -180.0f * Mathf.Deg2Rad ;
            blade_desc.mLayer = RenderLayer.Layer6;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(106, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.2f;
            blade_desc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.35f);
            blade_desc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.35f);
            blade_desc.mRot0 = -5.0f;
            blade_desc.mRot1 = -180.0f * Mathf.Deg2Rad;
            // Render layers run from Layer1 to Layer9 in id order, 101 to 109.
            blade_desc.mLayer = RenderLayer.Layer7;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(107, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.5f;
            // Blades 108 and 109 share x = 0.3, at 0.62 and 0.92 heights. Blade 108 turns from
            // -0.2 to -2.5 rad and blade 109 from -2.2 to -0.8.
            blade_desc.mPos0.set(Game.mScreenX * 0.3f, Game.mScreenY * 0.62f);
            blade_desc.mPos1.set(Game.mScreenX * 0.3f, Game.mScreenY * 0.62f);
            blade_desc.mRot0 = -0.2f;
            blade_desc.mRot1 = -2.5f;
            blade_desc.mLayer = RenderLayer.Layer8;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(108, BladeType.Base, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 0.5f;
            blade_desc.mPos0.set(Game.mScreenX * 0.3f, Game.mScreenY * 0.92f);
            blade_desc.mPos1.set(Game.mScreenX * 0.3f, Game.mScreenY * 0.92f);
            blade_desc.mRot0 = -2.2f;
            blade_desc.mRot1 = -0.8f;
            blade_desc.mLayer = RenderLayer.Layer9;
            blade_desc.mLockTime = delay;
            blade_desc.mMoveBackTime = 1.0f;

            BladeGame.mBladeGame.createBlade(109, BladeType.Base, blade_desc);
        }

        StreamCreator.CloseCreatorStream(); 
    }
}
