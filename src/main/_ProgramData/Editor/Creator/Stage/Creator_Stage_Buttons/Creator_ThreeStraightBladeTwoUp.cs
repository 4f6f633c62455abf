/*
 * Builds a Hard stage of four drills, two cleavers and two tactical knives around three
 * FinalButtons and a StageTimer. createStage opens the creator stream, loads nine rule rows,
 * places buttons 10 to 12, adds timer 50, spawns the blades and closes the stream. The rows link
 * the parts by id. Cleavers 106 and 105 appear in the first rows and again in rows keyed on timer
 * 50. Drills 109 and 110 pair with knives 104 and 103. Buttons 11 and 12 are keyed to drills 108
 * and 107, which reach less far than 109 and 110.
 */
using System;
using UnityEngine;

/* get name
 * get hint
 * get difficulty
 * create stage
*/
public class Creator_FourDiagonalDrill : StageCreator
{
    public Creator_FourDiagonalDrill()
    {
    }


    public override string getName()
    {
        return "Four Diagonal Drill";
    }

    public override string getDispName()
    {
        return "Delicate Action";
    }

    public override string getHint()
    {
        return "You've got a bit of room on each side of the cleaver, take advantage of it.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

    public override void createStage()
    {
		StreamCreator.OpenCreatorStream(this);

		// buttons
		//---------
		int[] route;
		
		route = new int[] 
		{
			
			// stage win rules
			1, 1, 0, 106, 19, 0,
			1, 1, 0, 105, 19, 0,
			
			1, 1, 0, 109, 23, 104,
			1, 1, 0, 110, 23, 103,
			
			// knife fake out
			106, 13, 0, 50, 3, 3,
			50, 4, 0, 106, 19, 0,
			50, 4, 0, 105, 19, 0,
			
			// drill warp in
			11, 9, 0, 108, 27, 0,
			12, 9, 0, 107, 27, 0,
		};
		// The 54 ints give nine rows.
		RouteManager.mRouteManager.loadRuleTableL(route.Length/6, route);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.51f, Game.mScreenY*0.51f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.25f, Game.mScreenY*0.2f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.75f, Game.mScreenY*0.8f));

		// Id 50 must match the three rows that use it: one row keyed on cleaver 106 names 50, and
		// two rows keyed on 50 name the cleavers.
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		
		// blades
		//---------
		
		BladeDesc tempDesc = new BladeDesc();
		
		//107 -- drill
		if (tempDesc!=null)
		{		
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = -0.7853982f;
			tempDesc.mRot1 = -0.7853982f;
			tempDesc.mPos0.set(Game.mScreenX*0.01f, Game.mScreenY*1.01f);
			float length = Game.mScreenX*0.8f;
			// -π/4 with length 0.8W gives mPos1 ≈ (0.01W - 0.57W, 1.01H + 0.57W).
			tempDesc.mPos1.set(tempDesc.mPos0.mX + length*Mathf.Sin(tempDesc.mRot0), tempDesc.mPos0.mY + length*Mathf.Cos(tempDesc.mRot0));
			tempDesc.mLayer = RenderLayer.Layer3;
			// This drill and 108 get a 5.0 lock time, while drills 109 and 110 get 0.0.
			tempDesc.mLockTime = 5.0f;
			tempDesc.mMoveBackTime = 1.0f;
			BladeGame.mBladeGame.createBlade(107, BladeType.Drill, tempDesc);
		}

		//108 -- drill
		if ((tempDesc = new BladeDesc())!=null)
		{		
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = 2.3561945f;
			tempDesc.mRot1 = 2.3561945f;
			tempDesc.mPos0.set(Game.mScreenX*1.01f, Game.mScreenY*0.01f);
			float length = Game.mScreenX*0.8f;
			// 3π/4 with length 0.8W gives mPos1 ≈ (1.01W + 0.57W, 0.01H - 0.57W).
			tempDesc.mPos1.set(tempDesc.mPos0.mX + length*Mathf.Sin(tempDesc.mRot0), tempDesc.mPos0.mY + length*Mathf.Cos(tempDesc.mRot0));
			tempDesc.mLayer = RenderLayer.Layer4;
			tempDesc.mLockTime = 5.0f;
			tempDesc.mMoveBackTime = 1.0f;
			BladeGame.mBladeGame.createBlade(108, BladeType.Drill, tempDesc);
		}

		//109 -- drill
		if ((tempDesc = new BladeDesc())!=null)
		{		
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = 0.7853982f;
			tempDesc.mRot1 = 0.7853982f;
			tempDesc.mPos0.set(Game.mScreenX*1.01f, Game.mScreenY*1.01f);
			float length = Game.mScreenX*1.1f;
			// π/4 with 1.1W makes sin and cos ≈ 0.707. So mPos1 ≈ (1.01W + 0.78W, 1.01H + 0.78W),
			// further out past the same corner.
			tempDesc.mPos1.set(tempDesc.mPos0.mX + length*Mathf.Sin(tempDesc.mRot0), tempDesc.mPos0.mY + length*Mathf.Cos(tempDesc.mRot0));
			tempDesc.mLayer = RenderLayer.Layer9;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade(109, BladeType.Drill, tempDesc);
		}

		//110 -- drill
		if ((tempDesc = new BladeDesc())!=null)
		{		
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = -2.3561945f;
			tempDesc.mRot1 = -2.3561945f;
			tempDesc.mPos0.set(Game.mScreenX*-0.01f, Game.mScreenY*-0.01f);
			float length = Game.mScreenX*1.1f;
			// -3π/4 makes sin and cos ≈ -0.707, so mPos1 ≈ (-0.01W - 0.78W, -0.01H - 0.78W).
			tempDesc.mPos1.set(tempDesc.mPos0.mX + length*Mathf.Sin(tempDesc.mRot0), tempDesc.mPos0.mY + length*Mathf.Cos(tempDesc.mRot0));
			tempDesc.mLayer = RenderLayer.Layer10;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade(110, BladeType.Drill, tempDesc);
		}
		
		//106 -- cleaver
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 1.3f;
			tempDesc.mPos0.set(Game.mScreenX*-0.45f, Game.mScreenY*1.35f);
			// The cleaver slides 0.5W along x, from -0.45W to 0.05W at y 1.35H, with rotation held
			// at 0.
			tempDesc.mPos1.set(Game.mScreenX*0.05f, Game.mScreenY*1.35f);
			tempDesc.mRot0 = 0.0f;
			tempDesc.mRot1 = 0.0f;
			tempDesc.mLayer = RenderLayer.Layer6;
			tempDesc.mLockTime = 0.5f;
			tempDesc.mMoveBackTime = 2.2f;
			tempDesc.mAuto = true;
			BladeGame.mBladeGame.createBlade(106, BladeType.Cleaver, tempDesc);
		}
		
		//105 -- cleaver
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 1.3f;
			tempDesc.mPos0.set(Game.mScreenX*1.45f, Game.mScreenY*-0.375f);
			// This cleaver travels the opposite way, x from 1.45W to 0.95W at y -0.375H, with
			// rotation π and the same timing as 106.
			tempDesc.mPos1.set(Game.mScreenX*0.95f, Game.mScreenY*-0.375f);
			tempDesc.mRot0 = PI;
			tempDesc.mRot1 = PI;
			tempDesc.mLayer = RenderLayer.Layer5;
			tempDesc.mLockTime = 0.5f;
			tempDesc.mMoveBackTime = 2.2f;
			tempDesc.mAuto = true;
			BladeGame.mBladeGame.createBlade(105, BladeType.Cleaver, tempDesc);
		}
		
		//104 -- knife
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.6f;
			tempDesc.mPos0.set(Game.mScreenX*0.5f, Game.mScreenY*1.05f);
			// Knife 104 moves from 1.05H to 1.4H at mid width. Knife 103 below moves from -0.04H
			// to -0.42H.
			tempDesc.mPos1.set(Game.mScreenX*0.5f, Game.mScreenY*1.4f);
			tempDesc.mRot0 = 0.0f;
			tempDesc.mRot1 = 0.0f;
			tempDesc.mLayer = RenderLayer.Layer2;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, tempDesc);
		}
		
		//103 -- knife
        if ((tempDesc = new BladeDesc()) != null)
		{
			tempDesc.mScale = 0.6f;
			tempDesc.mPos0.set(Game.mScreenX*0.5f, Game.mScreenY*-0.04f);
			tempDesc.mPos1.set(Game.mScreenX*0.5f, Game.mScreenY*-0.42f);
			tempDesc.mRot0 = PI;
			tempDesc.mRot1 = PI;
			tempDesc.mLayer = RenderLayer.Layer1;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, tempDesc);
		}

		
		StreamCreator.CloseCreatorStream();
    }


}
