/*
 * Builds the Interceptor stage: seven Base blades, ids 101 to 107, start far out on a circle
 * around the screen centre and move in toward it. The rule table staggers them through timers 51
 * to 57, whose start values step by offset. It also gives each blade a second timer, 61 to 67,
 * whose record names that blade again. Timer 50 and FinalButton 10 are named by their own records.
 */
using UnityEngine;

public class Creator_Interceptor : StageCreator
{

    public Creator_Interceptor()
	{

	}

	public override string getName()
	{
		return "Interceptor";
	}

	public override string getHint()
	{
		return "Be Fast.";
	}

    public override int getDifficulty()
    {
        return LevelDifficulty.Hard;
    }

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// Timer 51 gets 1, and timers 52 to 57 get offset times 1 to 6: 23, 46, 69, 92, 115 and
		// 138.
		int offset = 23;
		int blade_lock_time = 20;
		// The first twelve ints hold two records, for ids 10 and 50. Each blade k then has five
		// records in a row, and the last of them names its timer 60 + k with blade_lock_time.
		int[] Rules =
		new int[]{
			1,1,0,10,3,0,1,1,0,
			50,3,5, 
			
			1,1,0,51,25,1,1,1,0,52,25,offset,1,1,0,53,25,offset * 2,1,1,0,54,25,offset * 3,1,1,0,55,25,offset * 4, 1,1,0,56,25,offset * 5, 1,1,0,57,25,offset * 6,
			
			50,4,0,10,3,1,

			51,4,0,101,19,0,
			52,4,0,102,19,0,
			53,4,0,103,19,0,
			54,4,0,104,19,0,
			55,4,0,105,19,0,
			56,4,0,106,19,0,
			57,4,0,107,19,0,

			61,4,0,101,51,0,
			62,4,0,102,51,0,
			63,4,0,103,51,0,
			64,4,0,104,51,0,
			65,4,0,105,51,0,
			66,4,0,106,51,0,
			67,4,0,107,51,0,

			101,13,0,101,49,1000,101,13,0,101,19,0,101,17,0,101,49,200,101,43,0,101,51,1,101,43,0,61,3,blade_lock_time,102,13,0,102,49,1000,102,13,0,102,19,0,102,17,0,102,49,200,102,43,0,102,51,1,102,43,0,62,3,blade_lock_time,103,13,0,103,49,1000,103,13,0,103,19,0,103,17,0,103,49,200,103,43,0,103,51,1,103,43,0,63,3,blade_lock_time,104,13,0,104,49,1000,104,13,0,104,19,0,104,17,0,104,49,200,104,43,0,104,51,1,104,43,0,64,3,blade_lock_time,105,13,0,105,49,1000,105,13,0,105,19,0,105,17,0,105,49,200,105,43,0,105,51,1,105,43,0,65,3,blade_lock_time,106,13,0,106,49,1000,106,13,0,106,19,0,106,17,0,106,49,200,106,43,0,106,51,1,106,43,0,66,3,blade_lock_time,107,13,0,107,49,1000,107,13,0,107,19,0,107,17,0,107,49,200,107,43,0,107,51,1,107,43,0,67,3,blade_lock_time
		};

		RouteManager.mRouteManager.loadRuleTableL(Rules.Length / 6, Rules);

		// These fifteen timer ids must match the ids named in the table.
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(56, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(57, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(61, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(62, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(63, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(64, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(65, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(66, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(67, ExecuteLayer.Layer0, RenderLayer.Layer0);

		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));
        BladeDesc desc;
        int rect = 7;
        float r0 = 1700f, r1 = 1100f, r = 0;

		// r steps by 2 * PI / 7 per blade. For i = 0, r = 0, so blade 101 starts at (centre x +
		// 1700, centre y), ends at centre x + 1100 and has rotation PI/2. Rotation PI/2 - r turns
		// each blade by the same amount as its angle on the circle.
		for(int i = 0; i < 7; ++i, r+= Mathf.PI*2/rect)
		{
			desc = new BladeDesc();		
			if(desc != null)
			{
				desc.mScale = 0.6f;
				desc.mPos0.set(Game.mScreenX * 0.5f + r0 * Mathf.Cos(r),Game.mScreenY * 0.5f + r0 * Mathf.Sin(r));
				desc.mPos1.set(Game.mScreenX * 0.5f + r1 * Mathf.Cos(r),Game.mScreenY  * 0.5f + r1 * Mathf.Sin(r));
				desc.mRot0 = desc.mRot1 = Mathf.PI * 0.5f - r;
				desc.mLayer = (RenderLayer)(1 + i);
				desc.mLockTime = 3.3f;
				desc.mMoveBackTime = 1.7f;
				desc.mAuto = true;
				
				BladeGame.mBladeGame.createBlade((ushort)(101 + i), BladeType.Base, desc);
			}
		}

		StreamCreator.CloseCreatorStream();
	}
}
