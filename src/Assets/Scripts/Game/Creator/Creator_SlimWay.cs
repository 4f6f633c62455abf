/*
 * Builds a hard stage with two cleavers and a drill, two stage timers, a stage counter and three
 * final buttons. The rule table refers to timers 50 and 51, counter 20, drill 101 and cleavers 104
 * and 106 by the ids given to their constructors, so the table and the constructor calls must stay
 * in step. Every object is created between opening and closing the creator stream.
 */
using UnityEngine;

public class Creator_SlimWay : StageCreator
{


    override public string getName() { return "Slim Way"; }
    override public string getDispName() { return "Margin of Error"; }
    override public string getHint() { return "That lower cleaver is linked to the drill. Move quickly!"; }
    override public int getDifficulty() { return LevelDifficulty.Hard; } 

    override public void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc blade_desc;

        // The rows opening with ExecuteLayer.Layer20 and Layer14 split into RenderLayer.Layer1 and
        // Layer2 groups. Both groups name drill 101 and timer 51, and the Layer2 group also names
        // counter 20. The value 700 paired with drill 101 appears both in the third row and in the
        // last row.
        int[] uRecord = new int[] 
        { 
            1, 1, 0, 50, 3, 5,                        
            1, 1, 0, 20, 3, 1,
            1, 1, 0, 101, 3, 700,
            50, 4, (int)(ExecuteLayer.Layer0), 106, 19, 0,
            106, 13, 0, 50, 3, 5,
            51, 4, (int)(ExecuteLayer.Layer0), 20, 5, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 101, 27, 0,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer1), 51, 3, 3,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 101, 27, 1,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 51, 3, 4,
            (int)(ExecuteLayer.Layer20), (int)(ExecuteLayer.Layer14), (int)(RenderLayer.Layer2), 20, 3, 0,
            101, 22, 0, 104, 19, 0,
            101, 13, 0, 101, 3, 700
    
        };       

        // The row count comes from integer division by RuleLayer.Count, so the array must hold
        // whole rows.
        RouteManager.mRouteManager.loadRuleTableL(uRecord.Length / ((int)(RuleLayer.Count)), uRecord);   


      
        // Timer 50 is tied to cleaver 106 in the table, and timer 51 to the drill groups.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        
        new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0,new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.4f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.6f));
        
        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            // Cleaver 106 sits 0.4 widths left of the screen and only rotates, from -0.9 to -1.7
            // rad. Its mLockTime of 0.25 is the smallest in this stage.
            blade_desc.mScale = 1.10f;
            blade_desc.mPos0.set(-Game.mScreenX * 0.4f, Game.mScreenY * 0.5f);
            blade_desc.mPos1.set(-Game.mScreenX * 0.4f, Game.mScreenY * 0.5f);
            blade_desc.mRot0 = -0.9f;
            blade_desc.mRot1 = -1.7f;
            blade_desc.mLayer = RenderLayer.Layer6;
            blade_desc.mLockTime = 0.25f;
            blade_desc.mMoveBackTime = 1.0f;
            blade_desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, blade_desc);
        }

        // rot is π - 0.9 ≈ 2.242 rad. With sin ≈ 0.783 and cos ≈ -0.622, mPos1 lands about (1175,
        // -932) from mPos0, which starts right of the screen at 1.1 widths.
        float rot = 180.0f * Mathf.Deg2Rad - 0.9f;
        float dist1 = 1500.0f;

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.10f;            
            blade_desc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.1f);
            blade_desc.mPos1.set(blade_desc.mPos0.mX + dist1 * Mathf.Sin(rot), blade_desc.mPos0.mY + dist1 * Mathf.Cos(rot));
            blade_desc.mRot0 = blade_desc.mRot1 = rot;
            blade_desc.mLayer = RenderLayer.Layer1;
            blade_desc.mLockTime = 1.0f;
            blade_desc.mMoveBackTime = 1.3f;   

            BladeGame.mBladeGame.createBlade(101, BladeType.Drill, blade_desc);
        }

        blade_desc = new BladeDesc();

        if (blade_desc != null)
        {
            blade_desc.mScale = 1.1f;
            // Cleaver 104 stays at (0.09, 1.19) screen fractions and rotates from -0.9 to -1.4
            // rad. It has both mFlip and mAuto set.
            blade_desc.mPos0.set(Game.mScreenX * 0.09f, Game.mScreenY * 1.19f);
            blade_desc.mPos1.set(Game.mScreenX * 0.09f, Game.mScreenY * 1.19f);
            blade_desc.mRot0 = -0.9f;
            blade_desc.mRot1 = -1.4f;
            blade_desc.mLayer = RenderLayer.Layer4;
            blade_desc.mLockTime = 0.5f;
            blade_desc.mMoveBackTime = 1.4f;
            blade_desc.mFlip = true;
            blade_desc.mAuto = true;

            BladeGame.mBladeGame.createBlade(104, BladeType.Cleaver, blade_desc);
        }

        StreamCreator.CloseCreatorStream();  
    }
}
