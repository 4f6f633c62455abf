/*
 * Defines an Easy stage whose createStage, between opening and closing the creator stream, loads
 * two rule rows and places FinalButtons 10 and 11. It then spawns a saw (101), a base blade (102)
 * and a bone knife (103). The first row names blades 102 and 101, and the second pairs button 11
 * with blade 103, so those ids must stay in step with the create calls.
 */
using UnityEngine;

/* get name
 * get hint
 * get difficulty
 * create stage
*/
public class Creator_SmallTwoButton : StageCreator
{
    public Creator_SmallTwoButton()
    {
    }


    public override string getName()
    {
        return "Small Two Button";
    }

    public override string getDispName()
    {
        return "Two Buttons, Three Fingers";
    }

    public override string getHint()
    {
        return "It looks like a couple of these are linked together. Watch that top blade, it will surprise you.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Easy;
    }

    public override void createStage()
    {
		StreamCreator.OpenCreatorStream(this);

		// buttons
		//---------
		int[] route;
		
		route = new int[] 
		{
			1, 1, 0, 102, 23, 101,
			11, 9, 0, 103, 18, 0,
		};
		RouteManager.mRouteManager.loadRuleTableL(route.Length/6, route);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.32f, Game.mScreenY*0.65f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.8f, Game.mScreenY*0.3f));
		
		// blades
		//---------
		
		BladeDesc tempDesc = new BladeDesc();

		//101
		if (tempDesc!=null)
		{		
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = -0.7853982f;
			tempDesc.mRot1 = -0.7853982f;
			tempDesc.mPos0.set(Game.mScreenX*0.05f, Game.mScreenY*0.85f);
			float length = Game.mScreenX*1.1f;
			// The end point is the start plus length along (sin, cos) of mRot0. With -π/4 and
			// length 1.1W this gives mPos1 ≈ (0.05W - 0.78W, 0.85H + 0.78W).
			tempDesc.mPos1.set(tempDesc.mPos0.mX + length*Mathf.Sin(tempDesc.mRot0), tempDesc.mPos0.mY + length*Mathf.Cos(tempDesc.mRot0));
			tempDesc.mLayer = RenderLayer.Layer1;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Saw, tempDesc);
		}


		
		//102
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.74f;
			// The rotation runs from π/5 to 4π/5 while mPos0 equals mPos1, so this blade turns in
			// place rather than travelling.
			tempDesc.mRot0 = 0.62831855f;
			tempDesc.mRot1 = 2.5132742f;
			tempDesc.mPos0.set(Game.mScreenX*1.05f, Game.mScreenY*0.6f);
			tempDesc.mPos1.set(Game.mScreenX*1.05f, Game.mScreenY*0.6f);
			tempDesc.mLayer = RenderLayer.Layer2;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.8f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base, tempDesc);
		}

		//103
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.84f;
			tempDesc.mRot0 = PI;
			tempDesc.mRot1 = PI;
			tempDesc.mPos0.set(Game.mScreenX*0.33f, Game.mScreenY*0.0f);
			// The blade moves 0.4 screen heights in y from the top edge, with x fixed at 0.33W.
			tempDesc.mPos1.set(Game.mScreenX*0.33f, Game.mScreenY*-0.4f);
			tempDesc.mLayer = RenderLayer.Layer3;
			// Only this blade sets mLocked, to 999999.
			tempDesc.mLocked = 999999.0f;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.5f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife, tempDesc);
		}

		
		StreamCreator.CloseCreatorStream();
    }


}
