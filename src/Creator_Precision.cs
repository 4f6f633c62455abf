/*
 * Builds the "Precision" stage between an open and a close of the creator stream. It loads a
 * 14-row rule table, places a FinalButton at centre, and creates four drills, one off each side of
 * the screen, plus two auto-turning BoneKnife blades at the centre. In each drill's block the end
 * position lies farther out than the start. The table refers to both knife ids (105, 106) and all
 * four drill ids (101 to 104).
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;

public class Creator_Precision : StageCreator
{
	public override string getName() { return "Precision"; }
	public override string getDispName() { return "Precision"; }
	public override string getHint() { return "no comment."; }
	public override int getDifficulty() { return LevelDifficulty.Hard; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		{
			// The 84 ints make 84 / 6 = 14 rows. The source line breaks do not fall on row
			// boundaries (the first line ends with the lone 1 that opens row three), so count in
			// sixes when editing. Rows 1 and 2 pair the knives with −140. Rows 3 to 6 pair each
			// drill with 27. Rows 7 to 14 begin with a drill id instead of 1, 1, 0.
			int[] ruleTable = { 1, 1, 0, 105, 26, -140, 1, 1, 0, 106, 26, -140, 1, 
				1, 0, 101, 27, 0, 1, 1, 0, 102, 27, 0, 1, 1, 0, 103, 27, 0, 1, 1, 0, 104, 27, 
				0, 101, 17, 0, 101, 27, 1, 102, 17, 0, 102, 27, 1, 103, 17, 0, 103, 27, 1, 
				104, 17, 0, 104, 27, 1, 101, 13, 0, 101, 27, 0, 102, 13, 0, 102, 27, 0, 
				103, 13, 0, 103, 27, 0, 104, 13, 0, 104, 27, 0 };
			RouteManager.mRouteManager.loadRuleTableL(ruleTable.Length / 6, ruleTable);
		}
        {
            FinalButton finalBtn = new FinalButton((int)Button.Button10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.5f;
                // The left drill moves from x −1.4 to −1.75, and the right drill below moves from
                // 2.4 to 2.75. −1.4 and 2.4 are each 1.9 from 0.5, so the pair is symmetric about
                // the centre.
                bDesc.mPos0.set(Game.mScreenX * -1.4f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * -1.75f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = -PIh;
                bDesc.mRot1 = -PIh;
                bDesc.mLayer = RenderLayer.Layer2;
                // The horizontal drills use an mMoveBackTime of 16, and the vertical pair uses 23.
                bDesc.mMoveBackTime = 16f;
                BladeGame.mBladeGame.createBlade(101, BladeType.Drill, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.5f;
                bDesc.mPos0.set(Game.mScreenX * 2.4f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 2.75f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = PIh;
                bDesc.mRot1 = PIh;
                bDesc.mLayer = RenderLayer.Layer1;
                bDesc.mMoveBackTime = 16f;
                BladeGame.mBladeGame.createBlade(102, BladeType.Drill, bDesc);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                bDes.mScale = 1.5f;
                // −0.64999996 is −0.65 at float precision. The top drill here and the bottom drill
                // below start 1.15 screen heights from centre (−0.65 and 1.65) and travel 0.75
                // heights outward, against 0.35 widths for the horizontal pair.
                bDes.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * -0.64999996f);
                bDes.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * -1.4f);
                bDes.mRot0 = PI;
                bDes.mRot1 = PI;
                bDes.mLayer = RenderLayer.Layer3;
                bDes.mMoveBackTime = 23f;
                BladeGame.mBladeGame.createBlade(103, BladeType.Drill, bDes);
            }
        }
        {
            BladeDesc bDes = new BladeDesc();
            if (bDes != null)
            {
                bDes.mScale = 1.5f;
                bDes.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.65f);
                bDes.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 2.4f);
                // Each drill's angle is constant and different per side: −PIh on the left, PIh on
                // the right, PI on top, and 0 on the bottom.
                bDes.mRot0 = 0f;
                bDes.mRot1 = 0f;
                bDes.mLayer = RenderLayer.Layer4;
                bDes.mMoveBackTime = 23f;
                BladeGame.mBladeGame.createBlade(104, BladeType.Drill, bDes);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.1f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = 0;
                bDesc.mRot1 = 0;
                bDesc.mLayer = RenderLayer.Layer5;
                // Both knives share the centre and the starting angle 0. Their mJustRot values
                // have opposite signs and different sizes: 0.04 here and −0.03 on blade 106.
                bDesc.mJustRot = 0.04f;
                bDesc.mAuto = true;
                BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bDesc);
            }
        }
        {
            BladeDesc bDesc = new BladeDesc();
            if (bDesc != null)
            {
                bDesc.mScale = 1.1f;
                bDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
                bDesc.mRot0 = 0;
                bDesc.mRot1 = 0;
                bDesc.mLayer = RenderLayer.Layer6;
                bDesc.mJustRot = -0.03f;
                bDesc.mAuto = true;
                // Blade 106 differs from 105 in render layer, mJustRot sign and size, and this
                // flip.
                bDesc.mFlip = true;
                BladeGame.mBladeGame.createBlade(106, BladeType.BoneKnife, bDesc);
            }
        }
        StreamCreator.CloseCreatorStream();
    }
}
