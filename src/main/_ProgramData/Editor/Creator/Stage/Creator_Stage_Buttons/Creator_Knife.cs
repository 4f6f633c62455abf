/*
 * Defines a Normal stage whose createStage, inside one open/close pair of the creator stream,
 * loads a table of six-int rule rows, places a center FinalButton and seven more on an ellipse,
 * adds a StageTimer and spawns seven auto blades that start above the screen. The rows name
 * buttons 10 to 17, timer 50 and blades 101 to 107. Renumbering any of those objects means editing
 * its rows too.
 */
using UnityEngine;

/* get name
 * get hint
 * get difficulty
 * create stage
*/
public class Creator_KnifeStorm : StageCreator
{
    public Creator_KnifeStorm()
    {
    }


    public override string getName()
    {
        return "Knife Storm";
    }

    public override string getDispName()
    {
        return "Bladestorm";
    }

    public override string getHint()
    {
        return "Wait for the gaps in the falling blades.";
    }

    public override int getDifficulty()
    {
        return LevelDifficulty.Normal;
    }

    public override void createStage()
    {
		StreamCreator.OpenCreatorStream(this);

		// buttons
		//---------
		int[] route;
		
		route = new int[] 
		{
			
			// timer death rule
			1, 1, 0, 50, 3, 3,
			
			// timer progress rules
			1, 1, 0, 10, 3, 0,
			1, 1, 0, 11, 3, 0,
			1, 1, 0, 12, 3, 0,
			1, 1, 0, 13, 3, 0,
			1, 1, 0, 14, 3, 0,
			1, 1, 0, 15, 3, 0,
			1, 1, 0, 16, 3, 0,
			1, 1, 0, 17, 3, 0,
			
			// stage win rules
			1, 1, 0, 101, 19, 0,
			1, 1, 0, 102, 19, 0,
			1, 1, 0, 103, 19, 0,
			1, 1, 0, 104, 19, 0,
			1, 1, 0, 105, 19, 0,
			1, 1, 0, 106, 19, 0,
			1, 1, 0, 107, 19, 0,
			
			// Update Blade Attributes
			101, 4, 0, 101, 31, 0,
			101, 13, 0, 101, 19, 0,

            102, 4, 0, 102, 31, 0,
            102, 13, 0, 102, 19, 0,

            103, 4, 0, 103, 31, 0,
            103, 13, 0, 103, 19, 0,

            104, 4, 0, 104, 31, 0,
            104, 13, 0, 104, 19, 0,

            105, 4, 0, 105, 31, 0,
            105, 13, 0, 105, 19, 0,

            106, 4, 0, 106, 31, 0,
            106, 13, 0, 106, 19, 0,

            107, 4, 0, 107, 31, 0,
            107, 13, 0, 107, 19, 0,

			// go back to starting spot
			50, 4, 0, 10, 3, 1,
			50, 4, 0, 11, 3, 1,
			50, 4, 0, 12, 3, 1,
			50, 4, 0, 13, 3, 1,
			50, 4, 0, 14, 3, 1,
			50, 4, 0, 15, 3, 1,
			50, 4, 0, 16, 3, 1,
			50, 4, 0, 17, 3, 1,

		};
		// The row count is route.Length/6. The 228 ints give 38 rows, so each row must keep
		// exactly six entries.
		RouteManager.mRouteManager.loadRuleTableL(route.Length/6, route);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*0.5f, Game.mScreenY*0.5f));
		
		// Unequal radii make an ellipse: the offsets are 500*sin on x and 700*cos on y. Angle 0
		// therefore puts button 11 at (center x, center y + 700).
		float orbitX = 500.0f;
		float orbitY = 700.0f;

		int numOfBtn = 7;
		float numOfRads = 0.0f;
		for (int i = 0; i < numOfBtn; i++)
		{
			new FinalButton((ushort)(11+i), ExecuteLayer.Layer0, RenderLayer.Layer0, 
				new VectF( Game.mScreenX*0.5f + orbitX*Mathf.Sin(numOfRads), Game.mScreenY*0.5f + orbitY*Mathf.Cos(numOfRads)));
			// Steps of 2π/7 (about 0.898 rad) space the seven buttons evenly. For example, i = 1
			// lands near (center x + 391, center y + 436).
			numOfRads += 2 * Mathf.PI/ numOfBtn;
		}
		
		
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// blades
		//---------
		float[] randXPos = new float[] {0.38f, 0.88f, 0.14f, 0.51f, 0.75f, 0.27f, 0.63f};
		BladeDesc tempDesc = new BladeDesc();
		
		for (int i = 0; i < 7; i++)
		{
			tempDesc = new BladeDesc();
			if (tempDesc!=null)
			{
				tempDesc.mScale = 0.59f;
				// The start y factor -0.79 + 0.05i runs from -0.79 at i = 0 to -0.49 at i = 6.
				// Every blade ends at 1.2 screen heights.
				tempDesc.mPos0 = new VectF(Game.mScreenX*randXPos[i], Game.mScreenY*(-0.79f + i*0.05f));
				tempDesc.mPos1 = new VectF(Game.mScreenX*randXPos[i], Game.mScreenY*1.2f);
				tempDesc.mRot0 = PI;
				tempDesc.mRot1 = PI;
				tempDesc.mLayer = (RenderLayer) (1+i);
				// Lock and move-back times grow with i, so the blades fall out of step. For
				// example, i = 6 gives lock 0.82 and move-back 2.82.
				tempDesc.mLockTime = 0.1f + i*0.12f;
				tempDesc.mMoveBackTime = 1.5f + i*0.22f;
				tempDesc.mAuto = true;
				if (i % 2 == 0)
				{
					tempDesc.mFlip = true;
				}
				BladeGame.mBladeGame.createBlade(101+i, BladeType.Base, tempDesc);
			}
		}



		
		StreamCreator.CloseCreatorStream();
    }


}
