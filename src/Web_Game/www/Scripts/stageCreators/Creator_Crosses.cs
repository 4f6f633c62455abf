/*
 * Builds the Hard-rated "Crosses" stage. After opening the creator stream it creates two stage
 * timers (50 and 51), loads a six-row rule table, places three final buttons and creates four
 * blades, then closes the stream. Two automatic drills (101, 102) each have two different
 * positions, and the rule table references only these drills. Two Base blades (103, 104) mirror
 * each other about x = 0.5.
 */
using System;

public class Creator_Crosses : StageCreator
{
    public override string getName()
    {
        return "Crosses";
    }

    public override string getDispName()
    {
        return "Chaos Dance";
    }

    public override string getHint()
    {
        return "Take your time, lead the buttons a little bit so you're ready to press down as they open.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        BladeDesc d;
        // 36 values / 6 = 6 rows. The last two source lines each hold two rows. Rows three and
        // four have 101 in both the first and fourth columns, and rows five and six have 102 in
        // both.
        int[] bladeSet = { 1, 1, 0, 101, 19, 0,
                 1, 1, 0, 102, 19, 0,
                 101,4,0,101,31,0,101,13,0,101,19,0,
                 102,4,0,102,31,0,102,13,0,102,19,0
               };
        // The timers are created before the rule table is loaded. Their ids, 50 and 51, do not
        // collide with the button ids 10 to 12 or the blade ids 101 to 104.
        new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
        new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
        RouteManager.mRouteManager.loadRuleTableL(bladeSet.Length / 6, bladeSet);

        // The three buttons form a triangle: one at (0.5, 0.25) and two at y = 0.7, with x = 0.7
        // and 0.3.
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.25f));
        new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.7f, Game.mScreenY * 0.7f));
        new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.3f, Game.mScreenY * 0.7f));
        

        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 0.88f;
            // Drill 101 stays at x = -0.1 and goes from y = -0.1 to 1.1. Drill 102 stays at y =
            // 1.1 and goes from x = 1.1 to -0.1. Their move-back times differ, 7 against 9.
            d.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY *-0.1f);
            d.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 1.1f);
            d.mRot0 = (float)-Math.PI / 2;
            d.mRot1 = (float)-Math.PI/2;
            d.mLayer = RenderLayer.Layer3;
            d.mAuto = true;
            d.mMoveBackTime = 7f;
            BladeGame.mBladeGame.createBlade(101, BladeType.Drill, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.18f;
            d.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 1.1f);
            d.mPos1 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 1.1f);
            d.mRot0 = 0;
            d.mRot1 = 0;
            d.mLayer = RenderLayer.Layer4;
            d.mAuto = true;
            d.mMoveBackTime = 9f;
            BladeGame.mBladeGame.createBlade(102, BladeType.Drill, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.5f;
            // Blades 103 and 104 mirror each other: x is 1.1 against -0.1 and rotation is PI/5
            // (about 0.628) against -PI/5. Each second position is one width and one height
            // further out, and only 104 is flipped.
            d.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 1.1f);
            d.mPos1 = new VectF(Game.mScreenX * 2.1f, Game.mScreenY * 2.1f);
            d.mRot0 = (float)Math.PI/5;
            d.mRot1 =(float) Math.PI / 5;
            d.mLayer = RenderLayer.Layer1;
            d.mMoveBackTime = 5f;
            BladeGame.mBladeGame.createBlade(103, BladeType.Base, d);
        }
        d = new BladeDesc();
        if (d != null)
        {
            d.mScale = 1.5f;
            d.mPos0 = new VectF(Game.mScreenX * -0.1f, Game.mScreenY * 1.1f);
            d.mPos1 = new VectF(Game.mScreenX * -1.1f, Game.mScreenY * 2.1f);
            d.mRot0 = (float)-Math.PI / 5;
            d.mRot1 = (float)-Math.PI / 5;
            d.mLayer = RenderLayer.Layer2;
            d.mMoveBackTime = 5f;
            d.mFlip = true;
            BladeGame.mBladeGame.createBlade(104, BladeType.Base, d);
        }

        StreamCreator.CloseCreatorStream();
                
    }
}
