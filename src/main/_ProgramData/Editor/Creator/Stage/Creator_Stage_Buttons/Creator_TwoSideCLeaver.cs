/*
 * Builds a Nightmare stage of two cleavers, two bone knives and two saws around five FinalButtons.
 * createStage opens the creator stream, loads three rule rows, places buttons 10 to 14, spawns the
 * blades and closes the stream. The rows name only cleavers 110 and 109. One row starting 1, 1, 0
 * names 110, a row keyed on 110 names 109, and a row keyed on 109 names 110, so the two cleavers
 * reference each other in a loop. Buttons 11 to 14 form two point-symmetric pairs around the
 * center button.
 */
using UnityEngine;

/* get name
 * get hint
 * get difficulty
 * create stage
*/
public class Creator_TwoSideCLeaver : StageCreator
{
    public Creator_TwoSideCLeaver()
    {
    }


    public override string getName()
    {
        return "Two Side Cleaver";
    }

    public override string getDispName()
    {
        return "Edges on All Sides";
    }

    public override string getHint()
    {
        return "Once you stop those two center blades from spinning then you can slide them right out of the way.";
    }
    
    public override int getDifficulty()
    {
        return LevelDifficulty.Nightmare;
    }

    public override void createStage()
    {
		StreamCreator.OpenCreatorStream(this);
		
		int[] route;
		
		
		route = new int[] 
		{
			1, 1, 0, 110, 19, 0,
			110, 13, 0, 109, 19, 0,
			109, 13, 0, 110, 19, 0,
		};
		// The 18 ints give three rows.
		RouteManager.mRouteManager.loadRuleTableL(route.Length/6, route);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f, Game.mScreenY*0.5f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.25f, Game.mScreenY*0.35f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.75f, Game.mScreenY*0.65f));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.8f, Game.mScreenY*0.2f));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.2f, Game.mScreenY*0.8f));
		
		// blades
		//---------
	
		BladeDesc tempDesc = new BladeDesc();
		
		//110
		if (tempDesc!=null)
		{
			tempDesc.mScale = 1.4f;
			tempDesc.mRot0 = -PIh; // =+- 0.5PI
			tempDesc.mRot1 = -PIh; // =+- 0.5PI
			tempDesc.mPos0.set(Game.mScreenX*-0.73f, Game.mScreenY*-0.35f);
			// Cleaver 110 travels 0.4H in y, from -0.35H to 0.05H, at x -0.73W.
			tempDesc.mPos1.set(Game.mScreenX*-0.73f, Game.mScreenY*0.05f);
			tempDesc.mLayer = RenderLayer.Layer10;
			tempDesc.mLockTime = 1.0f;
			tempDesc.mMoveBackTime = 1.2f;
			tempDesc.mAuto = true;
			BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, tempDesc);
		}
		
		//109
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 1.4f;
			tempDesc.mRot0 = PIh; // =+- 0.5PI
			tempDesc.mRot1 = PIh; // =+- 0.5PI
			tempDesc.mPos0.set(Game.mScreenX*1.73f, Game.mScreenY*1.35f);
			// Both points are 110's reflected through the screen center, (x, y) to (1 - x, 1 - y)
			// in screen fractions, with rotation +PIh against -PIh.
			tempDesc.mPos1.set(Game.mScreenX*1.73f, Game.mScreenY*0.95f);
			tempDesc.mLayer = RenderLayer.Layer9;
			tempDesc.mLockTime = 1.0f;
			tempDesc.mMoveBackTime = 1.2f;
			tempDesc.mAuto = true;
			BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, tempDesc);
		}
		
		//101	
        if ((tempDesc = new BladeDesc()) != null)
		{
			tempDesc.mScale = 0.85f;
			// The knife sweeps from 0.65π to π about a fixed point just right of the screen.
			tempDesc.mRot0 = 2.042035f;
			tempDesc.mRot1 = PI;
			tempDesc.mPos0.set(Game.mScreenX*1.03f, Game.mScreenY*0.1f);
			tempDesc.mPos1.set(Game.mScreenX*1.03f, Game.mScreenY*0.1f);
			tempDesc.mLayer = RenderLayer.Layer1;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, tempDesc);
		}
		
		//102
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.85f;
			// The rotation runs from 0.3π down to 0.01π.
			tempDesc.mRot0 = 0.9424779f;
			tempDesc.mRot1 = 0.03141593f;
			tempDesc.mPos0.set(Game.mScreenX*1.03f, Game.mScreenY*0.8f);
			tempDesc.mPos1.set(Game.mScreenX*1.03f, Game.mScreenY*0.8f);
			tempDesc.mLayer = RenderLayer.Layer2;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(102, BladeType.BoneKnife, tempDesc);
		}
		
		//103
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.88f;
			// The saw sweeps from -0.3π to -0.05π, with a 3.0 lock time where the bone knives have
			// 0.0.
			tempDesc.mRot0 = -0.9424779f;
			tempDesc.mRot1 = -0.15707964f;
			tempDesc.mPos0.set(Game.mScreenX*0.0f, Game.mScreenY*0.94f);
			tempDesc.mPos1.set(Game.mScreenX*0.0f, Game.mScreenY*0.94f);
			tempDesc.mLayer = RenderLayer.Layer3;
			tempDesc.mLockTime = 3.0f;
			tempDesc.mMoveBackTime = 0.6f;
			BladeGame.mBladeGame.createBlade(103, BladeType.Saw, tempDesc);
		}
		
		//108
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = PIh;
			tempDesc.mRot1 = PIh;
			tempDesc.mPos0.set(Game.mScreenX*1.4f, Game.mScreenY*0.55f);
			// The saw moves from 1.4W to 2.15W, further out past the right edge, with a 5.0 lock
			// time.
			tempDesc.mPos1.set(Game.mScreenX*2.15f, Game.mScreenY*0.55f);
			tempDesc.mLayer = RenderLayer.Layer8;
			tempDesc.mLockTime = 5.0f;
			tempDesc.mMoveBackTime = 0.6f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(108, BladeType.Saw, tempDesc);
		}

		
		StreamCreator.CloseCreatorStream();
    }


}
