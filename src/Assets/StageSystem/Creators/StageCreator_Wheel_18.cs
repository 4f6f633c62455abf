/*
 * Builds the Wheel stage: nine Saw blades at the centre form three groups of three. Each group is
 * tied in the rule table to one counter (21, 22 or 23) and one timer (51, 52 or 53), and counter
 * 20 is shared by all groups. Counter 20's records name FinalButtons 11 to 13, which sit on a
 * circle around the centre. FinalButton 10 sits near a corner.
 */
using UnityEngine;

public class Creator_Wheel : StageCreator
{

    public Creator_Wheel()
	{

	}


	public override string getName()
	{
		return "Wheel";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}


    public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

        BladeDesc desc;
        // Group k (k = 1 to 3) covers blades 100 + 3k - 2 to 100 + 3k. Its counter 20 + k names
        // those blades, timer 50 + k with 7, counter 20 with 5 and itself with 0. Timer 50 + k
        // names the same blades and counter 20 with 6.
        int[] Rules =
			new int[]{
				1,1,0,11,3,0,
				1,1,0,12,3,0,
				1,1,0,13,3,0,
				
				101,43,0,21,5,0,
				102,43,0,21,5,0,
				103,43,0,21,5,0,
				104,43,0,22,5,0,
				105,43,0,22,5,0,
				106,43,0,22,5,0,
				107,43,0,23,5,0,
				108,43,0,23,5,0,
				109,43,0,23,5,0,
				
				21,14,1,101,51,1,
				21,14,1,102,51,1,
				21,14,1,103,51,1,
				21,14,1,51,3,7,
				21,14,1,20,5,0,
				21,14,1,21,3,0,
				
				22,14,1,104,51,1,
				22,14,1,105,51,1,
				22,14,1,106,51,1,
				22,14,1,52,3,7,
				22,14,1,20,5,0,
				22,14,1,22,3,0,
				
				
				23,14,1,107,51,1,
				23,14,1,108,51,1,
				23,14,1,109,51,1,
				23,14,1,53,3,7,
				23,14,1,20,5,0,
				23,14,1,23,3,0,
				
				//symmetric.
				51,4,1,101,51,0,
				51,4,1,102,51,0,
				51,4,1,103,51,0,
				51,4,1,20,6,0,
				
				52,4,1,104,51,0,
				52,4,1,105,51,0,
				52,4,1,106,51,0,
				52,4,1,20,6,0,
				
				53,4,1,107,51,0,
				53,4,1,108,51,0,
				53,4,1,109,51,0,
				53,4,1,20,6,0,
				// symmetric
				
				20,14,3,11,3,1,
				20,14,3,12,3,1,
				20,14,3,13,3,1,
			};
			
			RouteManager.mRouteManager.loadRuleTableL(Rules.Length / 6, Rules);
			
			new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
			new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
			new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
						
			new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
			new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
			new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
			new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
			
			new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.87f, Game.mScreenY * 0.9f));
			
			float r0 = 580f;
			
			for(int j = 0; j < 3; ++j)
			{
				for(int i = 0; i < 3; ++i)
				{
					// Buttons are made only on the j = 0 pass, so nine passes give three buttons.
					// With r0 = 580, i = 0 gives angle 0.3 rad, at about (centre x + 554, centre y
					// + 171).
					if(0 == j)
					{
						float rr = 0.3f + i * 2 * Mathf.PI / 3;
						new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, 
							new VectF(Game.mScreenX * 0.5f + r0 * Mathf.Cos(rr), Game.mScreenY * 0.5f + r0 * Mathf.Sin(rr)));
					}
					
					desc = new BladeDesc();		
					if(desc != null)
					{	
						desc.mScale = 0.4f;
						desc.mPos0.set(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f);
						desc.mPos1.set(Game.mScreenX * 0.5f,Game.mScreenY  * 0.5f);
						// Blades with the same j form one rule group and lie 2 * PI / 3 apart, and
						// j shifts a whole group by 2 * PI / 9. For i = 1, j = 2 this gives id 108
						// at 10 * PI / 9, about 3.49 rad.
						desc.mRot0 = desc.mRot1 = j * (Mathf.PI * 2f / 9f) + i * 2 * Mathf.PI / 3;
						desc.mLayer = (RenderLayer)(1 + i + j * 3);
						desc.mJustRot = -0.03f;
						desc.mAuto = true;
						
						BladeGame.mBladeGame.createBlade((ushort)(101 + i + j * 3), BladeType.Saw, desc);
					}
				}
			}

		StreamCreator.CloseCreatorStream();
	}
}
