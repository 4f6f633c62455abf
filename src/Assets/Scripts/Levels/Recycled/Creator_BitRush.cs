/*
 * Seven StageCreator subclasses each define one level. getName, getHint and getDifficulty return
 * fixed values, and createStage builds the level. Every createStage opens the creator stream with
 * itself, loads an integer rule table into RouteManager, creates some mix of StageTimer,
 * StageCounter and FinalButton objects, fills a BladeDesc per blade for BladeGame.createBlade, and
 * then closes the stream. The rule tables name objects by the same numeric ids passed to those
 * constructors, so renumbering an object means editing its table rows too. Positions are mostly
 * fractions of Game.mScreenX and Game.mScreenY, with some offsets in fixed units.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds a level around a pivot at (0.98·X, 0.5·Y): three drills spin in place there, and three
/// larger drills have both endpoints on rays leading away from it, run by six timers and six
/// counters.
/// </summary>
public class Creator_BitRush:StageCreator
{
	public Creator_BitRush()
	{
	}
	
	public override string getName()
	{
		return "Bit Rush";
	}
	
	public override string getHint()
	{
		return "Be Fast.";
	}
	
	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}
	
	public override void createStage()
	{
		// All construction in createStage happens between this call and CloseCreatorStream, so new
		// objects belong between the two.
		StreamCreator.OpenCreatorStream(this);
		// The 46 matches the 46 six-integer rows below. Ids 52–54 and 56–58 are the timers, 22–24
		// and 26–28 the counters, and 102–104 and 106–108 the blades created further down. Adding
		// a row means raising the count as well.
		RouteManager.mRouteManager.loadRuleTableL(46,new int[]{
		1,1,0,106,26,40,
		1,1,0,107,26,40,
		1,1,0,108,26,40,
		1,1,0,106,35,30,
		1,1,0,107,35,30,
		1,1,0,108,35,30,
		1,1,0,106,10,0,
		1,1,0,107,10,0,
		1,1,0,108,10,0,
		1,1,0,56,25,70,
		1,1,0,57,25,50,
		1,1,0,58,25,60,
		1,1,0,27,3,3,
		1,1,0,52,25,30,
		1,1,0,53,25,50,
		1,1,0,54,25,70,
		56,4,0,106,9,0,
		56,4,0,26,5,0,
		56,4,0,56,25,70,
		57,4,0,107,9,0,
		57,4,0,27,5,0,
		57,4,0,57,25,50,
		58,4,0,108,9,0,
		58,4,0,28,5,0,
		58,4,0,58,25,60,
		26,14,7,106,11,-1,
		26,14,7,26,3,1,
		27,14,7,107,11,-1,
		27,14,7,27,3,1,
		28,14,7,108,11,-1,
		28,14,7,28,3,1,
		52,4,0,22,5,0,
		52,4,0,52,25,100,
		53,4,0,23,5,0,
		53,4,0,53,25,100,
		54,4,0,24,5,0,
		54,4,0,54,25,100,
		22,14,1,102,27,0,
		22,14,2,102,27,1,
		22,14,2,22,3,0,
		23,14,1,103,27,0,
		23,14,2,103,27,1,
		23,14,2,23,3,0,
		24,14,1,104,27,0,
		24,14,2,104,27,1,
		24,14,2,24,3,0
		});
		new StageTimer(52, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(53, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(54, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(56, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(57, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(58, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(22, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(23, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(24, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(26, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(27, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(28, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.85f),Game.mScreenY * (0.88f)));
		new FinalButton(11, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.27f),Game.mScreenY * (0.31f)));
		new FinalButton(12, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.27f),Game.mScreenY * (0.5f)));
		new FinalButton(13, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.27f),Game.mScreenY * (0.69f)));

		int drills=30;
		// A full turn split into 30 steps: 2π/30 ≈ 0.2094 rad, the angular unit for every drill
		// angle below.
		float dirOffs = (float)Math.PI*2.0f/ drills;
		BladeDesc aDesc=new BladeDesc();
		float aDrillAng;
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.98f),Game.mScreenY*(0.5f));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.98f),Game.mScreenY*(0.5f));
			// −π/2 − 3·0.2094 ≈ −2.199 rad. Drill 107 sits at −π/2 and drill 108 at −π/2 + 3 steps
			// ≈ −0.942, so the three spinners fan out symmetrically.
			aDrillAng=-(float)Math.PI/2f-dirOffs*3f;
			aDesc.mRot1=aDesc.mRot0=aDrillAng;
			aDesc.mLayer=RenderLayer.Layer6;
			aDesc.mJustRot=0.02f;
			BladeGame.mBladeGame.createBlade(106, BladeType.Drill,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.98f),Game.mScreenY*(0.5f));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.98f),Game.mScreenY*(0.5f));
			aDrillAng=-(float)Math.PI/2f-dirOffs*0f;
			aDesc.mRot1=aDesc.mRot0=aDrillAng;
			aDesc.mLayer=RenderLayer.Layer7;
			aDesc.mJustRot=0.02f;
			BladeGame.mBladeGame.createBlade(107, BladeType.Drill,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.98f),Game.mScreenY*(0.5f));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.98f),Game.mScreenY*(0.5f));
			aDrillAng=-(float)Math.PI/2f+dirOffs*3f;
			aDesc.mRot1=aDesc.mRot0=aDrillAng;
			aDesc.mLayer=RenderLayer.Layer8;
			// Drills 106 and 107 get +0.02 while this one gets −0.02, the opposite sign.
			aDesc.mJustRot=-0.02f;
			BladeGame.mBladeGame.createBlade(108, BladeType.Drill,aDesc);
		}

		float baseDrillRad = 3300f;
		// Drills 102–104 put mPos0 3300 units and mPos1 3900 units from the pivot along one ray,
		// 600 apart.
		float eDrillRad = baseDrillRad+600f;
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1.3f;
			// ±1.7 steps ≈ ±0.356 rad either side of −π/2; the middle drill 103 uses exactly −π/2.
			aDesc.mRot1=aDesc.mRot0=aDrillAng=-(float)Math.PI/2f+dirOffs*1.7f;
			// x takes Sin and y takes Cos of the angle. For 103 at −π/2 this gives mPos0 = (0.98·X
			// − 3300, 0.5·Y) and mPos1 = (0.98·X − 3900, 0.5·Y).
			aDesc.mPos0=new VectF(Game.mScreenX*(0.98f)+baseDrillRad*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.5f)+baseDrillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.98f)+eDrillRad*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.5f)+eDrillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer2;
			aDesc.mLockTime=1.7f;
			aDesc.mMoveBackTime=0.7f;
			BladeGame.mBladeGame.createBlade(102, BladeType.Drill,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1.3f;
			aDesc.mRot1=aDesc.mRot0=aDrillAng=-(float)Math.PI/2f+dirOffs*0f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.98f)+baseDrillRad*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.5f)+baseDrillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.98f)+eDrillRad*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.5f)+eDrillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer3;
			aDesc.mLockTime=1.7f;
			aDesc.mMoveBackTime=0.7f;
			BladeGame.mBladeGame.createBlade(103, BladeType.Drill,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1.3f;
			aDesc.mRot1=aDesc.mRot0=aDrillAng=-(float)Math.PI/2f-dirOffs*1.7f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.98f)+baseDrillRad*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.5f)+baseDrillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.98f)+eDrillRad*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.5f)+eDrillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer4;
			aDesc.mLockTime=1.7f;
			aDesc.mMoveBackTime=0.7f;
			BladeGame.mBladeGame.createBlade(104, BladeType.Drill,aDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}

/// <summary>
/// Builds a level of five drills spinning at the screen centre, each paired with its own timer, and
/// eleven buttons laid out as a widening spiral around that centre.
/// </summary>
public class Creator_ChaoticDrills:StageCreator
{
	public Creator_ChaoticDrills()
	{
	}
	
	public override string getName()
	{
		return "Chaotic Drills";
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
		// 20 rows of six. Timers 55–59 pair with blades 105–109 in order. Each timer row lists its
		// own id again with the same value it got in the opening rows (120, 160, 200, 240, 280).
		RouteManager.mRouteManager.loadRuleTableL(20,new int[]{
		1,1,0,105,26,-190,
		1,1,0,106,26,-190,
		1,1,0,107,26,-190,
		1,1,0,108,26,-190,
		1,1,0,109,26,-190,
		1,1,0,55,25,120,
		1,1,0,56,25,160,
		1,1,0,57,25,200,
		1,1,0,58,25,240,
		1,1,0,59,25,280,
		55,4,0,105,11,-1,
		55,4,0,55,25,120,
		56,4,0,106,11,-1,
		56,4,0,56,25,160,
		57,4,0,107,11,-1,
		57,4,0,57,25,200,
		58,4,0,108,11,-1,
		58,4,0,58,25,240,
		59,4,0,109,11,-1,
		59,4,0,59,25,280
		});
		new StageTimer(55, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(56, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(57, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(58, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(59, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.5f),Game.mScreenY * (0.5f)));
		int drillNum=10;
		float drillAng=(float)Math.PI*2f/ drillNum;
		// The spiral starts at 4.5 × 2π/10 ≈ 2.827 rad.
		float drillOffs=drillAng*4.5f;
		float drillGap=370f;
		for (int i=0; i < drillNum; i++)
		{
			// Here x uses Cos and y uses Sin, unlike the blade placement elsewhere. The first
			// button (11) sits 370 units from centre at 2.827 rad.
			new FinalButton((ushort)(11 + i),ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.5f) + drillGap * Mathf.Cos(drillOffs),Game.mScreenY * (0.5f) + drillGap * Mathf.Sin(drillOffs)));
			// The angle step shrinks as the radius grows. With gap 370 the step is 0.6283·1.98 −
			// 0.00107·370 ≈ 0.848 rad, and with gap 416 it is ≈ 0.799. The last button (20) is 370
			// + 9·46 = 784 units out.
			drillOffs += drillAng * (float)1.98f - 0.00107f * drillGap;
			drillGap += 46f;
		}
		drillNum=5;
		// 2π/5 ≈ 1.257 rad, so blades 105–109 start evenly spaced at 0, 1.257, 2.513, 3.770 and
		// 5.027 rad.
		drillAng=(float)Math.PI*2f/ drillNum;
		for (int i=0; i < drillNum; i++)
		{
			BladeDesc aDesc=new BladeDesc();
			if(aDesc!=null)
			{
				aDesc.mScale=1f;
				aDesc.mPos0=new VectF(Game.mScreenX*(0.5f),Game.mScreenY*(0.5f));
				aDesc.mPos1=new VectF(Game.mScreenX*(0.5f),Game.mScreenY*(0.5f));
				aDesc.mRot1=aDesc.mRot0=drillAng* i;
				// Render layers 5–9, one per drill.
				aDesc.mLayer=(RenderLayer)(5+i);
				// Spin values rise by 0.005 per drill, from 0.03 to 0.05, so the drills drift
				// apart over time.
				aDesc.mJustRot=0.03f+ i * 0.005f;
				BladeGame.mBladeGame.createBlade((ushort)(105+i),BladeType.Drill,aDesc);
			}
		}
		StreamCreator.CloseCreatorStream();
	}
}

/// <summary>
/// Builds a level with seven saws that have both endpoints off the left edge, one per row, released
/// one after another by staggered timers. A large drill below the screen is driven through counter
/// 20, and five buttons sit in a column on the right.
/// </summary>
public class Creator_Knitter:StageCreator
{
	public Creator_Knitter()
	{
	}

	public override string getName()
	{
		return "Knitter";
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
		// Timer n (53–59) gets sawDelay + k·sawStep for k = 1..7: 140, 250, 360, 470, 580, 690 and
		// 800.
		int sawDelay=30;
		int sawStep=110;
		int[] rules=new int[]{
		1,1,0,102,27,0,
		1,1,0,102,3,200,
		1,1,0,11,3,0,
		1,1,0,12,3,0,
		1,1,0,13,3,0,
		1,1,0,14,3,0,
		1,1,0,53,25,sawDelay+sawStep,
		1,1,0,54,25,sawDelay+2*sawStep,
		1,1,0,55,25,sawDelay+3*sawStep,
		1,1,0,56,25,sawDelay+4*sawStep,
		1,1,0,57,25,sawDelay+5*sawStep,
		1,1,0,58,25,sawDelay+6*sawStep,
		1,1,0,59,25,sawDelay+7*sawStep,
		53,4,0,103,19,0,
		54,4,0,104,19,0,
		55,4,0,105,19,0,
		56,4,0,106,19,0,
		57,4,0,107,19,0,
		58,4,0,108,19,0,
		59,4,0,109,19,0,
		103,13,0,103,19,0,
		104,13,0,104,19,0,
		105,13,0,105,19,0,
		106,13,0,106,19,0,
		107,13,0,107,19,0,
		108,13,0,108,19,0,
		109,13,0,109,19,0,
		102,13,0,102,3,200,
		102,13,0,20,3,0,
		102,22,0,20,5,0,
		20,14,1,11,3,1,
		20,14,1,102,3,400,
		20,14,2,12,3,1,
		20,14,2,102,3,650,
		20,14,3,13,3,1,
		20,14,3,102,3,990,
		20,14,4,14,3,1
		};
		// Deriving the count from rules.Length/6 keeps it right as rows are added, as long as
		// every row keeps exactly six entries; integer division would silently drop a partial row.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length/6,rules);
		new StageTimer(53, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(54, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(55, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(56, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(57, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(58, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageTimer(59, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0,RenderLayer.Layer0);
		for (int i=0; i < 5; i++)
		{
			// Buttons 10–14 sit at x = 0.8·X with y fractions 0.12, 0.31, 0.50, 0.69 and 0.88.
			new FinalButton((ushort)(10 + i),ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.8f),Game.mScreenY * (0.12f + i * 0.19f)));
		}
		for (int i=0; i < 7; i++)
		{
			BladeDesc aDesc=new BladeDesc();
			if(aDesc!=null)
			{
				aDesc.mScale=0.6f;
				// Saw rows run from y = 0.14·Y to 0.914·Y in steps of 0.129. mPos0 at −0.25·X and
				// mPos1 at −0.6·X are both left of the screen.
				aDesc.mPos0=new VectF(-Game.mScreenX*(0.25f),Game.mScreenY*(0.14f + i * 0.129f));
				aDesc.mPos1=new VectF(-Game.mScreenX*(0.6f),Game.mScreenY*(0.14f + i * 0.129f));
				aDesc.mRot1=aDesc.mRot0=-(float)Math.PI/2f;
				// Saws 103–109 use render layers 3–9, matching timers 53–59 in order.
				aDesc.mLayer=(RenderLayer)(3+i);
				aDesc.mLockTime=0.5f;
				aDesc.mMoveBackTime=1.6f;
				aDesc.mAuto=true;
				BladeGame.mBladeGame.createBlade((ushort)(103+i),BladeType.Saw,aDesc);
			}
		}
		BladeDesc bDesc=new BladeDesc();
		if(bDesc!=null)
		{
			bDesc.mScale=1.5f;
			// Both drill endpoints lie below the screen, at 1.42·Y and 2.33·Y.
			bDesc.mPos0=new VectF(Game.mScreenX*(0.33f),Game.mScreenY*(1.42f));
			bDesc.mPos1=new VectF(Game.mScreenX*(0.33f),Game.mScreenY*(2.33f));
			bDesc.mRot1=bDesc.mRot0=0f;
			bDesc.mLayer=RenderLayer.Layer2;
			bDesc.mLockTime=1.5f;
			bDesc.mMoveBackTime=2.5f;
			BladeGame.mBladeGame.createBlade(102, BladeType.Drill,bDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}

/// <summary>
/// Builds a level of two knives to the right of the screen. Knife 105 swings on a fixed pivot and
/// its rows feed counter 25. Knife 107 slides between two points and is tied to counter 25 in the
/// table.
/// </summary>
public class Creator_MagicScissors:StageCreator
{
	public Creator_MagicScissors()
	{
	}
	
	public override string getName()
	{
		return "Magic Scissors";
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
		// 8 rows of six. Ids 105 and 107 are the knives, 25 the counter and 10 the button.
		RouteManager.mRouteManager.loadRuleTableL(8,new int[]{
		1,1,0,105,3,300,
		1,1,0,10,3,0,
		105,22,0,25,3,1000,
		105,13,0,105,3,300,
		105,13,0,25,5,0,
		105,4,0,10,3,1,
		25,14,1001,107,19,0,
		25,14,1001,25,3,0
		});
		new StageCounter(25, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.5f),Game.mScreenY * (0.23f)));
		BladeDesc aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mPos0=new VectF(Game.mScreenX*(1.2f),Game.mScreenY*(0.5f));
			// The pivot stays at 0.5·Y while x goes from 1.2·X to 1.5·X, so this knife moves only
			// horizontally.
			aDesc.mPos1=new VectF(Game.mScreenX*(1.5f),Game.mScreenY*(0.5f));
			aDesc.mRot1=aDesc.mRot0=(float)Math.PI/2f;
			aDesc.mLayer=RenderLayer.Layer7;
			aDesc.mLockTime=0.1f;
			aDesc.mMoveBackTime=1f;
			aDesc.mAuto=true;
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mPos0=new VectF(Game.mScreenX*(1.2f),Game.mScreenY*(0.5f));
			aDesc.mPos1=new VectF(Game.mScreenX*(1.2f),Game.mScreenY*(0.5f));
			// mPos0 and mPos1 are the same point, so this knife only rotates, from π/2 + 0.5 to
			// π/2 − 0.5, a one-radian sweep.
			aDesc.mRot1=(float)Math.PI/2f-0.5f;
			aDesc.mRot0=(float)Math.PI/2f+0.5f;
			aDesc.mLayer=RenderLayer.Layer5;
			aDesc.mLockTime=1f;
			aDesc.mMoveBackTime=1.5f;
			aDesc.mFlip=true;
			BladeGame.mBladeGame.createBlade(105, BladeType.TacticalKnife,aDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}

/// <summary>
/// Builds a level of four straight blades hung from the two top corners in mirrored pairs, with
/// counter 20 and three buttons.
/// </summary>
public class Creator_XChange:StageCreator
{
	public Creator_XChange()
	{
	}

	public override string getName()
	{
		return "X Change";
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
		// The ids here are blades 102, 103, 106 and 107, counter 20 and buttons 11 and 12.
		RouteManager.mRouteManager.loadRuleTableL(18,new int[]{
		1,1,0,11,3,0,
		1,1,0,12,3,0,
		106,21,0,
		107,18,0,
		106,21,0,
		107,19,0,
		106,21,0,
		107,37,0,
		106,17,0,
		20,5,0,
		102,21,0,
		103,18,0,
		102,21,0,
		103,19,0,
		102,21,0,
		103,37,0,
		102,17,0,
		20,15,10,
		107,13,0,
		107,37,1,
		103,13,0,
		103,37,1,
		20,14,1,
		11,3,1,
		20,14,2,
		20,3,1,
		20,14,10,
		12,3,1,
		20,14,11,
		11,3,1,
		20,14,11,
		12,3,1,
		20,14,20,
		20,3,10
		});
		new StageCounter(20, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.5f),Game.mScreenY * (0.85f)));
		new FinalButton(11, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.17f),Game.mScreenY * (0.55f)));
		new FinalButton(12, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.83f),Game.mScreenY * (0.55f)));
		float aBladeLen=1600f;
		BladeDesc aDesc=new BladeDesc();
		float aAng;
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			// −π/2 − 0.97 ≈ −2.541 rad, where Sin ≈ −0.565 and Cos ≈ −0.825.
			aDesc.mRot1=aDesc.mRot0=aAng=-(float)Math.PI/2f-0.97f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.05f),Game.mScreenY*(0.05f));
			// mPos1 lies 1600 units from the corner along that angle: mPos0 + (−904, −1320).
			aDesc.mPos1=new VectF(aDesc.mPos0.mX+aBladeLen*Mathf.Sin(aDesc.mRot0),aDesc.mPos0.mY+aBladeLen*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer7;
			aDesc.mLockTime=0.1f;
			aDesc.mMoveBackTime=1.5f;
			BladeGame.mBladeGame.createBlade(107, BladeType.Base,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			// π/2 + 0.97 mirrors the first angle: Sin ≈ +0.565 and Cos is the same, so this
			// blade's offset is (+904, −1320) from the top-right corner.
			aDesc.mRot1=aDesc.mRot0=aAng=(float)Math.PI/2f+0.97f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.95f),Game.mScreenY*(0.05f));
			aDesc.mPos1=new VectF(aDesc.mPos0.mX+aBladeLen*Mathf.Sin(aDesc.mRot0),aDesc.mPos0.mY+aBladeLen*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer3;
			aDesc.mLockTime=0.1f;
			aDesc.mMoveBackTime=1.5f;
			aDesc.mFlip=true;
			BladeGame.mBladeGame.createBlade(103, BladeType.Base,aDesc);
		}

		float aBladeOffs=1200f;
		// Blades 106 and 102 start 1200 units out along the same rays as 107 and 103. The negative
		// length points mPos1 back past the corner: mPos1 = corner + 1200·dir − 1400·dir = corner
		// − 200·dir.
		aBladeLen=-1400f;
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mRot1=aDesc.mRot0=aAng=-(float)Math.PI/2f-0.97f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.05f)+aBladeOffs*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.05f)+aBladeOffs*Mathf.Cos(aDesc.mRot0));
			aDesc.mPos1=new VectF(aDesc.mPos0.mX+aBladeLen*Mathf.Sin(aDesc.mRot0),aDesc.mPos0.mY+aBladeLen*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer6;
			aDesc.mLockTime=2.5f;
			aDesc.mMoveBackTime=2.5f;
			BladeGame.mBladeGame.createBlade(106, BladeType.Base,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1f;
			aDesc.mRot1=aDesc.mRot0=aAng=(float)Math.PI/2f+0.97f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.95f)+aBladeOffs*Mathf.Sin(aDesc.mRot0),Game.mScreenY*(0.05f)+aBladeOffs*Mathf.Cos(aDesc.mRot0));
			aDesc.mPos1=new VectF(aDesc.mPos0.mX+aBladeLen*Mathf.Sin(aDesc.mRot0),aDesc.mPos0.mY+aBladeLen*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer2;
			aDesc.mLockTime=2.5f;
			aDesc.mMoveBackTime=2.5f;
			aDesc.mFlip=true;
			BladeGame.mBladeGame.createBlade(102, BladeType.Base,aDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}

/// <summary>
/// Builds a level of nine bone knives stacked down the left side, each with identical rules into
/// knife 110 and counter 20, and a single button.
/// </summary>
public class Creator_ButchersHedge:StageCreator
{
	public Creator_ButchersHedge()
	{
	}
	
	public override string getName()
	{
		return "Butcher's Hedge";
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
		// 38 rows = one opening row + four rows for each of 101–109 + one closing row. The four
		// rows per knife differ only in their first id. The final row's third value, 9, equals the
		// number of knives the loop creates.
		RouteManager.mRouteManager.loadRuleTableL(38,new int[]{
		1,1,0,10,3,0,
		101,17,0,110,28,20734,
		101,17,0,20,5,0,
		101,4,0,110,28,20735,
		101,4,0,20,6,0,
		102,17,0,110,28,20734,
		102,17,0,20,5,0,
		102,4,0,110,28,20735,
		102,4,0,20,6,0,
		103,17,0,110,28,20734,
		103,17,0,20,5,0,
		103,4,0,110,28,20735,
		103,4,0,20,6,0,
		104,17,0,110,28,20734,
		104,17,0,20,5,0,
		104,4,0,110,28,20735,
		104,4,0,20,6,0,
		105,17,0,110,28,20734,
		105,17,0,20,5,0,
		105,4,0,110,28,20735,
		105,4,0,20,6,0,
		106,17,0,110,28,20734,
		106,17,0,20,5,0,
		106,4,0,110,28,20735,
		106,4,0,20,6,0,
		107,17,0,110,28,20734,
		107,17,0,20,5,0,
		107,4,0,110,28,20735,
		107,4,0,20,6,0,
		108,17,0,110,28,20734,
		108,17,0,20,5,0,
		108,4,0,110,28,20735,
		108,4,0,20,6,0,
		109,17,0,110,28,20734,
		109,17,0,20,5,0,
		109,4,0,110,28,20735,
		109,4,0,20,6,0,
		20,14,9,10,3,1
		});
		new StageCounter(20, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.852f),Game.mScreenY * (0.89f)));
		for (int i=0; i < 9; i++)
		{
			BladeDesc aDesc=new BladeDesc();
			if(aDesc!=null)
			{
				aDesc.mScale=0.82f;
				// Row y runs from 0.057·Y to 0.841·Y in steps of 0.098. Both endpoints are left of
				// the screen, at −0.35·X and −0.81·X.
				aDesc.mPos0=new VectF(-Game.mScreenX*(0.35f),Game.mScreenY*(0.057f + i * 0.098f));
				aDesc.mPos1=new VectF(-Game.mScreenX*(0.81f),Game.mScreenY*(0.057f + i * 0.098f));
				aDesc.mRot1=aDesc.mRot0=-(float)Math.PI/2f;
				// Knives 101–109 use render layers 1–9, and knife 110 takes layer 10 above them.
				aDesc.mLayer=(RenderLayer)(1+i);
				aDesc.mLockTime=9f;
				aDesc.mMoveBackTime=0.7f;
				BladeGame.mBladeGame.createBlade((ushort)(101+i),BladeType.BoneKnife,aDesc);
			}
		}
		BladeDesc bDesc=new BladeDesc();
		if(bDesc!=null)
		{
			bDesc.mScale=0.82f;
			// A fixed −1253 units in x, not a screen fraction. The y endpoints differ by only
			// 0.001·Y, so the two positions nearly coincide.
			bDesc.mPos0=new VectF(-1253f,Game.mScreenY*(0.947f));
			bDesc.mPos1=new VectF(bDesc.mPos0.mX,Game.mScreenY*(0.948f));
			bDesc.mRot1=bDesc.mRot0=-(float)Math.PI/2f;
			bDesc.mLayer=RenderLayer.Layer10;
			bDesc.mFlip=true;
			bDesc.mAuto=true;
			BladeGame.mBladeGame.createBlade(110, BladeType.BoneKnife,bDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}

/// <summary>
/// Builds a level of three mixed blades pivoting in place, whose rows feed counter 20, plus a drill
/// from above the screen tied to counter 20 and timer 50, and four buttons.
/// </summary>
public class Creator_Eclectic:StageCreator
{
	public Creator_Eclectic()
	{
	}

	public override string getName()
	{
		return "Eclectic";
	}

	public override string getHint()
	{
		return "Be Fast.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Nightmare;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// 8 rows of six. Blades 105, 103 and 107 each have the same row form into counter 20.
		// Drill 101 appears in rows with counter 20 and timer 50.
		RouteManager.mRouteManager.loadRuleTableL(8,new int[]{
		1,1,0,101,27,0,
		105,17,0,20,5,0,
		103,17,0,20,5,0,
		107,17,0,20,5,0,
		20,14,1,101,27,1,
		20,14,1,50,3,3,
		20,14,1,20,3,0,
		50,4,0,101,27,0
		});
		new StageTimer(50, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new StageCounter(20, ExecuteLayer.Layer0,RenderLayer.Layer0);
		new FinalButton(10, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.68f),Game.mScreenY * (0.85f)));
		new FinalButton(11, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.3f),Game.mScreenY * (0.3f)));
		new FinalButton(12, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.58f),Game.mScreenY * (0.4f)));
		new FinalButton(13, ExecuteLayer.Layer0,RenderLayer.Layer0,new VectF(Game.mScreenX * (0.6f),Game.mScreenY * (0.68f)));
		BladeDesc aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=0.9f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.05f),Game.mScreenY*(0.85f));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.05f),Game.mScreenY*(0.85f));
			aDesc.mRot0=-0.2f;
			// Same pivot for both positions, so it only rotates, from −0.2 to −1.0 rad.
			aDesc.mRot1=aDesc.mRot0-0.8f;
			aDesc.mLayer=RenderLayer.Layer5;
			aDesc.mLockTime=1f;
			aDesc.mMoveBackTime=1.2f;
			BladeGame.mBladeGame.createBlade(105, BladeType.Base,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=0.9f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.55f),Game.mScreenY*(0.05f));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.55f),Game.mScreenY*(0.05f));
			aDesc.mRot0=-3.2f;
			// Rotates from −3.2 to −2.6 rad, the opposite sense to blades 105 and 107.
			aDesc.mRot1=aDesc.mRot0+0.6f;
			aDesc.mLayer=RenderLayer.Layer3;
			aDesc.mLockTime=1f;
			aDesc.mMoveBackTime=1.2f;
			BladeGame.mBladeGame.createBlade(103, BladeType.BoneKnife,aDesc);
		}
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=0.9f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.9f),Game.mScreenY*(0.8f));
			aDesc.mPos1=new VectF(Game.mScreenX*(0.9f),Game.mScreenY*(0.8f));
			aDesc.mRot0=0.9f;
			// Rotates from 0.9 to 0.3 rad.
			aDesc.mRot1=aDesc.mRot0-0.6f;
			aDesc.mLayer=RenderLayer.Layer7;
			aDesc.mLockTime=1f;
			aDesc.mMoveBackTime=1.2f;
			BladeGame.mBladeGame.createBlade(107, BladeType.TacticalKnife,aDesc);
		}
		float drillRad=1700f;
		aDesc=new BladeDesc();
		if(aDesc!=null)
		{
			aDesc.mScale=1.3f;
			// −π/2 − 1.1 ≈ −2.671 rad, where Sin ≈ −0.454 and Cos ≈ −0.891.
			aDesc.mRot0=aDesc.mRot1=-(float)Math.PI/2f-1.1f;
			aDesc.mPos0=new VectF(Game.mScreenX*(0.08f),-Game.mScreenY*(0.15f));
			// mPos0 is above the screen at (0.08·X, −0.15·Y), and mPos1 is 1700 units along that
			// angle: mPos0 + (−771, −1515).
			aDesc.mPos1=new VectF(aDesc.mPos0.mX+drillRad*Mathf.Sin(aDesc.mRot0),aDesc.mPos0.mY+drillRad*Mathf.Cos(aDesc.mRot0));
			aDesc.mLayer=RenderLayer.Layer1;
			aDesc.mLockTime=1f;
			aDesc.mMoveBackTime=1.2f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Drill,aDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
