/*
 * Builds the "Hammer Time" stage between an open and a close of the creator stream. It loads a
 * four-row rule table, puts one FinalButton at screen centre, and creates two cleavers left of the
 * screen plus four Base blades on the left and right edges. The rule table refers only to the two
 * cleaver ids, 101 and 102. The Base blades are configured here but have no rows of their own.
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class Creator_HammerTime : StageCreator
{
    public override string getName() { return "Hammer Time"; }
    public override string getDispName() { return "Hammer Time"; }
    public override string getHint() { return "no comment."; }
    public override int getDifficulty() { return LevelDifficulty.Hard; }

    public override void createStage()
    {
        StreamCreator.OpenCreatorStream(this);
        {
            // 24 ints make 24 / 6 = 4 rows. The first two rows begin 1, 1, 0. The last two begin
            // with a cleaver id (101) and end with 101 or 102 followed by 19, 0.
            int[] ruleTable = { 1, 1, 0, 101, 19, 0, 1, 1, 0, 102, 19, 0, 101, 13, 0, 101, 19, 0, 101, 13, 0, 102, 19, 0 }; ;
            RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length / 6, ruleTable);
        }
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.35f;
                // Both cleavers sit at x = −0.7 screen widths and each travels 0.6 screen heights.
                // 101 runs from −0.33 to 0.27, and 102 runs from 0.73 to 1.33. The inner end
                // points 0.27 and 0.73 lie 0.23 on either side of mid-height, so the two paths
                // mirror each other.
                bDesc.mPos0.set(Game.mScreenX * -0.7f, Game.mScreenY * -0.33f);
                bDesc.mPos1.set(Game.mScreenX * -0.7f, Game.mScreenY * 0.27f);
                bDesc.mRot0 = -PIh;
                bDesc.mRot1 = -PIh;
                bDesc.mLayer = RenderLayer.Layer8;
                // The cleavers use an mMoveBackTime of 7.0, while the four Base blades below use
                // 30.0.
                bDesc.mMoveBackTime = 7.0f;
                BladeGame.mBladeGame.createBlade(101, BladeType.Cleaver, bDesc);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                bDes.mScale = 1.35f;
                bDes.mPos0.set(Game.mScreenX * -0.7f, Game.mScreenY * 0.73f);
                bDes.mPos1.set(Game.mScreenX * -0.70f, Game.mScreenY * 1.33f);
                bDes.mRot0 = -PIh;
                bDes.mRot1 = -PIh;
                bDes.mLayer = RenderLayer.Layer9;
                bDes.mMoveBackTime = 7.0f;
                // Only 102 is flipped, matching its mirrored path.
                bDes.mFlip = true;
                BladeGame.mBladeGame.createBlade(102, BladeType.Cleaver, bDes);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                bDes.mScale = 0.9f;
                // Blades 103 and 104 share the left-edge point (0, 0.5) and the starting angle
                // −PIh, then split to end angles −PI and 0. Blades 105 and 106 do the same at the
                // right edge (1, 0.5) from PIh, ending at PI and 0.
                bDes.mPos0.set(Game.mScreenX * 0.0f, Game.mScreenY * 0.5f);
                bDes.mPos1.set(Game.mScreenX * 0.0f, Game.mScreenY * 0.5f);
                bDes.mRot0 = -PIh;
                bDes.mRot1 = -PI;
                bDes.mLayer = RenderLayer.Layer1;
                bDes.mMoveBackTime = 30.0f;
                bDes.mFlip = true;
                BladeGame.mBladeGame.createBlade(103, BladeType.Base, bDes);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.9f;
                bDesc.mPos0.set(Game.mScreenX * 0.0f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.0f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = -PIh;
                bDesc.mRot1 = 0f;
                bDesc.mLayer = RenderLayer.Layer2;
                bDesc.mMoveBackTime = 30.0f;
                BladeGame.mBladeGame.createBlade(104, BladeType.Base, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.9f;
                bDesc.mPos0.set(Game.mScreenX * 1.0f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 1.0f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = PIh;
                bDesc.mRot1 = PI;
                bDesc.mLayer = RenderLayer.Layer4;
                bDesc.mMoveBackTime = 30.0f;
                BladeGame.mBladeGame.createBlade(105, BladeType.Base, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 0.9f;
                bDesc.mPos0.set(Game.mScreenX * 1.0f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 1.0f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = PIh;
                bDesc.mRot1 = 0f;
                bDesc.mLayer = RenderLayer.Layer3;
                bDesc.mMoveBackTime = 30.0f;
                // Within each edge pair one blade is flipped: 103 on the left and 106 on the
                // right.
                bDesc.mFlip = true;
                BladeGame.mBladeGame.createBlade(106, BladeType.Base, bDesc);
            }
        }
        StreamCreator.CloseCreatorStream();
    }
}
