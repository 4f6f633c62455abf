/*
 * Builds a Hard stage with two drills from opposite corners and four knives around three
 * FinalButtons, one at the center and two on a diagonal. createStage opens the creator stream,
 * loads four rule rows, places buttons 10 to 12 and spawns drills 109 and 110, base knives 104 and
 * 105 and tactical knives 106 and 107, then closes the stream. Each row starts 1, 1, 0 and pairs
 * one blade with another under the 23 entry. Drills 109 and 110 and knife 106 pair with knife 104,
 * and knife 107 pairs with knife 105. Knives 105 and 107 stand at the positions of 104 and 106
 * reflected through the screen center.
 */
using UnityEngine;

/* get name
 * get hint
 * get difficulty
 * create stage
*/
public class Creator_TwoDiagonalDrill : StageCreator
{
    public Creator_TwoDiagonalDrill()
    {
    }


    public override string getName()
    {
        return "Two Diagonal Drill";
    }

    public override string getDispName()
    {
        return "One Drill Two Drill";
    }

    public override string getHint()
    {
        return "Just because you know exactly where you need to go doesn't mean that getting there's going to be easy or quick.";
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
			1, 1, 0, 109, 23, 104,
			1, 1, 0, 110, 23, 104,
			1, 1, 0, 106, 23, 104,
			1, 1, 0, 107, 23, 105,
		};
		// The 24 ints give four rows, and knife 104 is the last field of three of them.
		RouteManager.mRouteManager.loadRuleTableL(route.Length/6, route);
		
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.51f, Game.mScreenY*0.51f));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.25f, Game.mScreenY*0.2f));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.75f, Game.mScreenY*0.8f));
		
		// blades
		//---------
		
		BladeDesc tempDesc = new BladeDesc();
		
		//109 -- drill
		if (tempDesc!=null)
		{		
			tempDesc.mScale = 1.0f;
			tempDesc.mRot0 = -0.7853982f;
			tempDesc.mRot1 = -0.7853982f;
			tempDesc.mPos0.set(Game.mScreenX*0.01f, Game.mScreenY*1.01f);
			float length = Game.mScreenX*0.9f;
			// With -π/4 and length 0.9W, mPos1 ≈ (0.01W - 0.64W, 1.01H + 0.64W), further outside
			// the corner than mPos0.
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
			tempDesc.mRot0 = 2.3561945f;
			tempDesc.mRot1 = 2.3561945f;
			tempDesc.mPos0.set(Game.mScreenX*1.01f, Game.mScreenY*0.01f);
			float length = Game.mScreenX*0.9f;
			// 3π/4 gives sin ≈ 0.707 and cos ≈ -0.707. So mPos1 ≈ (1.01W + 0.64W, 0.01H - 0.64W),
			// the opposite offset to drill 109.
			tempDesc.mPos1.set(tempDesc.mPos0.mX + length*Mathf.Sin(tempDesc.mRot0), tempDesc.mPos0.mY + length*Mathf.Cos(tempDesc.mRot0));
			tempDesc.mLayer = RenderLayer.Layer10;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade(110, BladeType.Drill, tempDesc);
		}

		//104 -- knife
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.9f;
			tempDesc.mPos0 = new VectF(Game.mScreenX*0.9f, Game.mScreenY*1.01f);
			tempDesc.mPos1 = new VectF(Game.mScreenX*0.9f, Game.mScreenY*1.01f);
			// The knife swings from 0.05π to 0.4π about a fixed point just below the screen.
			tempDesc.mRot0 = 0.15707964f;
			tempDesc.mRot1 = 1.2566371f;
			tempDesc.mLayer = RenderLayer.Layer4;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(104, BladeType.Base, tempDesc);
		}
		
		//105 -- knife
        if ((tempDesc = new BladeDesc()) != null)
		{
			tempDesc.mScale = 0.9f;
			tempDesc.mPos0 = new VectF(Game.mScreenX*0.1f, Game.mScreenY*-0.01f);
			tempDesc.mPos1 = new VectF(Game.mScreenX*0.1f, Game.mScreenY*-0.01f);
			// The knife swings from 1.05π to 1.38π about a point just above the top edge.
			tempDesc.mRot0 = 3.2986722f;
			tempDesc.mRot1 = 4.335398f;
			tempDesc.mLayer = RenderLayer.Layer5;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(105, BladeType.Base, tempDesc);
		}
		
		//106 -- tac knife
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.7f;
			tempDesc.mPos0 = new VectF(Game.mScreenX*0.78f, Game.mScreenY*1.1f);
			tempDesc.mPos1 = new VectF(Game.mScreenX*0.78f, Game.mScreenY*1.1f);
			// The rotation runs downward, from 0.48π to -0.15π.
			tempDesc.mRot0 = 1.5079645f;
			tempDesc.mRot1 = -0.47123894f;
			tempDesc.mLayer = RenderLayer.Layer6;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(106, BladeType.TacticalKnife, tempDesc);
		}
		
		//107 -- tac knife
		if ((tempDesc = new BladeDesc())!=null)
		{
			tempDesc.mScale = 0.7f;
			tempDesc.mPos0 = new VectF(Game.mScreenX*0.22f, Game.mScreenY*-0.1f);
			tempDesc.mPos1 = new VectF(Game.mScreenX*0.22f, Game.mScreenY*-0.1f);
			// The sweep runs from 1.48π to 0.85π, and both ends are 106's angles plus π.
			tempDesc.mRot0 = 4.649557f;
			tempDesc.mRot1 = 2.670354f;
			tempDesc.mLayer = RenderLayer.Layer7;
			tempDesc.mLockTime = 0.0f;
			tempDesc.mMoveBackTime = 0.6f;
			tempDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife, tempDesc);
		}

		
		StreamCreator.CloseCreatorStream();
    }


}
