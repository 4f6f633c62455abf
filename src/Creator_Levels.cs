/*
 * Builds seven puzzle stages, each a StageCreator subclass that returns its names, hint and
 * difficulty and lays out its stage in createStage. Every createStage opens the creator stream
 * with itself and closes it as its last step, so all buttons, timers, counters and blades are made
 * between those two calls. Each stage first loads a route rule table from a flat int array read
 * six values per row, then places objects. Each blade is described by a BladeDesc (scale, start
 * and end positions and rotations, timing, render layer) and handed to BladeGame.createBlade with
 * a numeric ID and a BladeType. Positions derive from Game.mScreenX and Game.mScreenY, and
 * circular layouts put Mathf.Sin on X and Mathf.Cos on Y.
 */
using UnityEngine;

/// <summary>
/// Stage with four cleavers sharing the screen centre, started a quarter turn apart, plus a centre
/// button and four diagonal buttons.
/// </summary>
public class Creator_CleverCleaver : StageCreator
{
	public Creator_CleverCleaver()
	{
	}

	/// <summary>
	/// getName and getDispName return the same text here, while most other creators in this file
	/// return a different pair.
	/// </summary>
	public override string getName()
	{
		return "Clever Cleaver";
	}
	public override string getDispName()
	{
		return "Clever Cleaver";
	}
	public override string getHint()
	{
		return "Those cleavers follow a pattern all their own, figure it out.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		// Opening the stream comes first, and CloseCreatorStream at the end of the method pairs
		// with it; every object below is created between the two calls.
		StreamCreator.OpenCreatorStream(this);

		// Route rule table in six-int rows, 20 rows here. The row count passed to loadRuleTableL
		// is loadIn.Length / 6, so any values beyond a whole multiple of six would be dropped by
		// the integer division. The values 50 and 20 match the StageTimer and StageCounter IDs
		// below, and 105 to 108 match the cleaver IDs.
		int[] loadIn = {
		1, 1, 0, 50, 3, 4,
		50, 4, 0, 20, 5, 0,
		50, 4, 0, 50, 3, 4,

		20, 14, 1, 105, 29, 106561,
		20, 14, 1, 106, 29, 106560,
		20, 14, 1, 107, 29, 106561,
		20, 14, 1, 108, 29, 106560,

		20, 14, 2, 105, 28, 106560,
		20, 14, 2, 106, 28, 106560,
		20, 14, 2, 107, 28, 106561,
		20, 14, 2, 108, 28, 106561,

		20, 14, 4, 105, 29, 106560,
		20, 14, 4, 106, 29, 106561,
		20, 14, 4, 107, 29, 106560,
		20, 14, 4, 108, 29, 106561,

		20, 14, 3, 105, 28, 106561,
		20, 14, 3, 106, 28, 106561,
		20, 14, 3, 107, 28, 106560,
		20, 14, 3, 108, 28, 106560,
		
		20, 14, 4, 20, 3, 0
		};


		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);

		// Creates the timer.
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// Creates the counter.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// Creates the final button.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

		// Buttons 11 to 14 sit 350 units off the centre on both axes, for example 11 at (cx - 350,
		// cy - 350) and 14 at (cx + 350, cy + 350), where cx and cy are half the screen size.
		var centerDist = 350f;
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f - centerDist, Game.mScreenY * 0.5f - centerDist));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f - centerDist, Game.mScreenY * 0.5f + centerDist));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + centerDist, Game.mScreenY * 0.5f - centerDist));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + centerDist, Game.mScreenY * 0.5f + centerDist));

		// Four cleavers, IDs 105 to 108. i * Game.PI / 2 gives start rotations of 0, π/2, π and
		// 3π/2 around the same centre.
		for (int i = 0; i < 4; i++) {
			var cleaver = new BladeDesc();
			if (cleaver != null)
			{
				cleaver.mScale = 0.4f;
				// Start and end positions are the same point and mRot1 equals mRot0, so rotation
				// and layer are the only settings that differ between the four cleavers.
				cleaver.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				cleaver.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				cleaver.mRot1 = cleaver.mRot0 = i*Game.PI/2;
				cleaver.mLockTime = 1;
				cleaver.mMoveBackTime = 1;
				cleaver.mJustRot = -0.05f;
				cleaver.mAuto = true;
				// Layer5 + i adds i to the enum's underlying value, giving each cleaver a distinct
				// layer from Layer5 upward.
				cleaver.mLayer = RenderLayer.Layer5 + i;
				// Creates the cleavers.
				BladeGame.mBladeGame.createBlade(105 + i, BladeType.Cleaver, cleaver);
			}
		}

		StreamCreator.CloseCreatorStream();
	}
}
/// <summary>
/// Stage with five Base blades fanned around one point, two drills and two tactical knives placed
/// at the sides, a centre button and six decoy buttons on an ellipse.
/// </summary>
public class Creator_FivePointedShuriken : StageCreator
{
	public Creator_FivePointedShuriken()
	{
	}

	public override string getName()
	{
		return "Five-pointed Shuriken";
	}
	public override string getDispName()
	{
		return "Multiple Points of Entry";
	}
	public override string getHint()
	{
		return "That spinning star of blades is giving you a hint. Just follow along.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// Six-int rows, counted as loadIn.Length / 6 when loaded. The values 104 to 110 in the
		// fourth position match the blade IDs created below, and 20 matches the counter ID.
		int[] loadIn = {
		1, 1, 0, 50, 3, 4,
		50, 4, 0, 20, 5, 0,
		50, 4, 0, 50, 3, 4,

		20, 14, 1, 106, 28, 237632,
		20, 14, 1, 107, 28, 237632,
		20, 14, 1, 108, 28, 237632,
		20, 14, 1, 109, 28, 237632,
		20, 14, 1, 110, 28, 237632,
		20, 14, 2, 106, 28, 118849,
		20, 14, 2, 107, 28, 118849,
		20, 14, 2, 108, 28, 118849,
		20, 14, 2, 109, 28, 118849,
		20, 14, 2, 110, 28, 118849,
		20, 14, 2, 106, 29, 172096,
		20, 14, 2, 107, 29, 172096,
		20, 14, 2, 108, 29, 172096,
		20, 14, 2, 109, 29, 172096,
		20, 14, 2, 110, 29, 172096,
		20, 14, 3, 105, 19, 0,
		20, 14, 3, 106, 33, 793961,
		20, 14, 3, 107, 33, 793961,
		20, 14, 3, 108, 33, 793961,
		20, 14, 3, 109, 33, 793961,
		20, 14, 3, 110, 33, 793961,
		
		20, 14, 6, 106, 28, 118848,
		20, 14, 6, 107, 28, 118848,
		20, 14, 6, 108, 28, 118848,
		20, 14, 6, 109, 28, 118848,
		20, 14, 6, 110, 28, 118848,
		20, 14, 6, 106, 29, 172096,
		20, 14, 6, 107, 29, 172096,
		20, 14, 6, 108, 29, 172096,
		20, 14, 6, 109, 29, 172096,
		20, 14, 6, 110, 29, 172096,
		20, 14, 7, 106, 28, 237633,
		20, 14, 7, 107, 28, 237633,
		20, 14, 7, 108, 28, 237633,
		20, 14, 7, 109, 28, 237633,
		20, 14, 7, 110, 28, 237633,
		20, 14, 8, 106, 28, 118848,
		20, 14, 8, 107, 28, 118848,
		20, 14, 8, 108, 28, 118848,
		20, 14, 8, 109, 28, 118848,
		20, 14, 8, 110, 28, 118848,
		20, 14, 8, 106, 29, 172097,
		20, 14, 8, 107, 29, 172097,
		20, 14, 8, 108, 29, 172097,
		20, 14, 8, 109, 29, 172097,
		20, 14, 8, 110, 29, 172097,
		20, 14, 9, 104, 19, 0,
		20, 14, 9, 106, 33, 793960,
		20, 14, 9, 107, 33, 793960,
		20, 14, 9, 108, 33, 793960,
		20, 14, 9, 109, 33, 793960,
		20, 14, 9, 110, 33, 793960,
		
		20, 14, 12, 106, 28, 118849,
		20, 14, 12, 107, 28, 118849,
		20, 14, 12, 108, 28, 118849,
		20, 14, 12, 109, 28, 118849,
		20, 14, 12, 110, 28, 118849,
		20, 14, 12, 106, 29, 172097,
		20, 14, 12, 107, 29, 172097,
		20, 14, 12, 108, 29, 172097,
		20, 14, 12, 109, 29, 172097,
		20, 14, 12, 110, 29, 172097,
		
		20, 14, 12, 20, 3, 0
		};


		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);

		// Creates the final button.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

		// Creates the decoy buttons.
		float distX = 500f;
		// Six decoys with IDs 11 to 16 sit on an ellipse with an X radius of 500 and a Y radius of
		// 700. i = 0 is at (cx, cy + 700), and i = 1, at angle π/3, is at about (cx + 433, cy +
		// 350).
		float distY = 700f;
		int decoys = 6;
		float decoyRot = 0f;
		for(int i = 0; i < decoys; i++)
		{
			// The ushort cast converts the int sum 11 + i into the ID type passed here.
			new FinalButton((ushort)(11+i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + distX * Mathf.Sin(decoyRot), Game.mScreenY * 0.5f + distY * Mathf.Cos(decoyRot)));
			// The step is 2π / 6 per decoy, so the six steps cover one full circle with no
			// overlap.
			decoyRot += Game.PI*2f/ decoys;
		}

		// Creates the counter.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

		var bladeDesc = new BladeDesc();

		// Creates the base.
		for(int i = 0; i < 5; i++)
		{
			// Five Base blades, IDs 106 to 110, share one position. i * -1.2566371 gives start
			// rotations of 0, -1.257, -2.513, -3.770 and -5.027.
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale= 0.28f;
				bladeDesc.mPos0.set(Game.mScreenX  * 0.195f, Game.mScreenY * 0.18f);
				bladeDesc.mPos1.set(Game.mScreenX  * 0.195f, Game.mScreenY * 0.18f);
				bladeDesc.mRot1 = bladeDesc.mRot0 = i * -1.2566371f;
				bladeDesc.mLockTime = 1f;
				bladeDesc.mMoveBackTime = 1f;
				bladeDesc.mJustRot = -0.045f;
				bladeDesc.mAuto = true;
				// Layer6 + i gives the Base blades values from Layer6 upward, distinct from Layer2
				// to Layer5, which the knives and drills use.
				bladeDesc.mLayer = RenderLayer.Layer6 + i;
				BladeGame.mBladeGame.createBlade(106+i, BladeType.Base, bladeDesc);
			}
		}

		// Creates the drill above the base.
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale= 0.77f;
			// X is 1.02 * mScreenX, beyond the screen width value. The lower drill uses -0.02 on
			// the other side.
			bladeDesc.mPos0.set(Game.mScreenX * 1.02f, Game.mScreenY * 0.1f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.02f, Game.mScreenY * 0.1f);
			// mRot1 - mRot0 is 0.7853982 radians, and the drill uses a 4.5 lock time and a 1.5
			// move-back time.
			bladeDesc.mRot0 = 1.9163716f;
			bladeDesc.mRot1 = 2.7017698f;
			bladeDesc.mLockTime = 4.5f;
			bladeDesc.mMoveBackTime = 1.5f;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(105, BladeType.Drill, bladeDesc);
		}

		// Creates the drill below the base.
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale= 0.77f;
			bladeDesc.mPos0.set(Game.mScreenX * -0.02f, Game.mScreenY * 0.95f);
			bladeDesc.mPos1.set(Game.mScreenX * -0.02f, Game.mScreenY * 0.95f);
			// -0.1 * Game.PI is about -0.314, so this drill's span from -1.0995574 is also about
			// 0.785, matching the upper drill.
			bladeDesc.mRot0 = -1.0995574f;
			bladeDesc.mRot1 = -0.1f*Game.PI;
			bladeDesc.mLockTime = 4.5f;
			bladeDesc.mMoveBackTime = 1.5f;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.Drill, bladeDesc);
		}

		// Creates the right tactical knife.
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.77f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.05f, Game.mScreenY * 0.5f);
			bladeDesc.mRot0 = 1.8221238f;
			bladeDesc.mRot1 = 2.984513f;
			bladeDesc.mLockTime = 4.1f;
			bladeDesc.mMoveBackTime = 1.2f;
			// The knives never assign mAuto, so it keeps the BladeDesc default, unlike the drills
			// and Base blades above.
			bladeDesc.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.TacticalKnife, bladeDesc);
		}

		// Creates the left tactical knife.
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.77f;
			bladeDesc.mPos0.set(Game.mScreenX * -0.05f, Game.mScreenY * 0.17f);
			bladeDesc.mPos1.set(Game.mScreenX * -0.05f, Game.mScreenY * 0.17f);
			// This knife spans about 0.7226 radians (-1.8221238 to -1.0995574), while the right
			// knife spans about 1.1624 (1.8221238 to 2.984513).
			bladeDesc.mRot0 = -1.8221238f;
			bladeDesc.mRot1 = -1.0995574f;
			bladeDesc.mLockTime = 4.1f;
			bladeDesc.mMoveBackTime = 1.2f;
			bladeDesc.mLayer = RenderLayer.Layer2;
			BladeGame.mBladeGame.createBlade(102, BladeType.TacticalKnife, bladeDesc);
		}

		StreamCreator.CloseCreatorStream();
	}
}
/// <summary>
/// Stage with two flipped cleavers, a tactical knife, a saw and a Base blade, two counters, six
/// timers and a route table whose rows use the same IDs as those objects.
/// </summary>
public class Creator_WaitingToExhale : StageCreator
{
	public Creator_WaitingToExhale()
	{
	}

	public override string getName()
	{
		return "Waiting to Exhale";
	}
	public override string getDispName()
	{
		return "Don't Breathe";
	}
	public override string getHint()
	{
		return "Get that first blade out of the way quickly, you can move just a bit faster than those cleavers do.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// 34 rows of six ints. The first six rows carry decoy IDs 11 to 16 in the fourth position.
		// The last six rows start with timer IDs 50 to 55, and each pairs with one decoy ID.
		int[] loadIn = {
		1, 1, 0, 11, 3, 0,
		1, 1, 0, 12, 3, 0,
		1, 1, 0, 13, 3, 0,
		1, 1, 0, 14, 3, 0,
		1, 1, 0, 15, 3, 0,
		1, 1, 0, 16, 3, 0,
		1, 1, 0, 110, 19, 0,
		1, 1, 0, 109, 19, 0,
		110, 4, 0, 110, 31, 0,
		110, 13, 0, 110, 19, 0,
		109, 4, 0, 109, 31, 0,
		109, 13, 0, 109, 19, 0,
		108, 17, 0, 50, 3, 4,
		108, 17, 0, 51, 3, 9,
		108, 17, 0, 52, 3, 14,
		108, 13, 0, 50, 3, 0,
		108, 13, 0, 51, 3, 0,
		108, 13, 0, 52, 3, 0,
		106, 17, 0, 20, 5, 0,
		106, 13, 0, 20, 6, 0,
		107, 17, 0, 20, 5, 0,
		107, 13, 0, 20, 6, 0,
		20, 14, 2, 53, 3, 4,
		20, 14, 2, 54, 3, 9,
		20, 14, 2, 55, 3, 14,
		20, 14, 1, 53, 3, 0,
		20, 14, 1, 54, 3, 0,
		20, 14, 1, 55, 3, 0,
		50, 4, 0, 13, 3, 1,
		51, 4, 0, 15, 3, 1,
		52, 4, 0, 14, 3, 1,
		53, 4, 0, 11, 3, 1,
		54, 4, 0, 12, 3, 1,
		55, 4, 0, 16, 3, 1
		};


		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);

		// Creates the final button.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

		// Creates the decoy buttons.
		float distX = 130f;
		// A narrow ellipse with an X radius of 130 and a Y radius of 700. i = 1 lands near (cx +
		// 113, cy + 350), and i = 3, at π, near (cx, cy - 700).
		float distY = 700f;
		int decoys = 6;
		float decoyRot = 0f;
		for(int i = 0; i < decoys; i++)
		{
			new FinalButton((ushort)(11+i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + distX * Mathf.Sin(decoyRot), Game.mScreenY * 0.5f + distY * Mathf.Cos(decoyRot)));
			decoyRot += Game.PI*2f/ decoys;
		}

		// Creates the counter.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		// Counter 20 and timers 50 to 55 all appear in the route table above.
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(54, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(55, ExecuteLayer.Layer0, RenderLayer.Layer0);

		var bladeDesc = new BladeDesc();

		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.79f;
			// Positions here are assigned as new VectF values rather than through set on the
			// existing fields, and start and end are still equal.
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * 1f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * 1f);
			// This cleaver turns from -0.7π to 0, and the other goes from 0.3π to π, so both cover
			// a 0.7π span.
			bladeDesc.mRot0 = -0.7f * Game.PI;
			bladeDesc.mRot1 = 0f;
			bladeDesc.mLockTime = 1.5f;
			bladeDesc.mMoveBackTime = 3.8f;
			bladeDesc.mFlip = true;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer10;
			BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.79f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 1.2f, Game.mScreenY * 0f);
			bladeDesc.mRot0 = 0.3f*Game.PI;
			bladeDesc.mRot1 = 1f*Game.PI;
			bladeDesc.mLockTime = 1.5f;
			bladeDesc.mMoveBackTime = 3.8f;
			bladeDesc.mFlip = true;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer9;
			BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.585f);
			bladeDesc.mPos1 = new VectF(Game.mScreenX * 1.1f, Game.mScreenY * 0.585f);
			bladeDesc.mRot0 = 0.3f*Game.PI;
			bladeDesc.mRot1 = 0.85f*Game.PI;
			bladeDesc.mLockTime = 1.1f;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mLayer = RenderLayer.Layer8;
			BladeGame.mBladeGame.createBlade(108, BladeType.TacticalKnife, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.9f;
			bladeDesc.mRot0 = -0.74f*Game.PI;
			bladeDesc.mRot1 = -0.74f*Game.PI;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * -0.2f, Game.mScreenY * 0.1f);
			// The saw's end point lies width = 0.72 * mScreenX from its start along mRot0, adding
			// width * sin to X and width * cos to Y. mRot0 and mPos0 must be set first because
			// this line reads them. With -0.74π, sin is about -0.729 and cos about -0.685, so both
			// coordinates decrease.
			var width = Game.mScreenX * 0.72f;
			bladeDesc.mPos1.set(bladeDesc.mPos0.mX + width * Mathf.Sin(bladeDesc.mRot0) , bladeDesc.mPos0.mY + width * Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLockTime = 1.1f;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mLayer = RenderLayer.Layer7;
			BladeGame.mBladeGame.createBlade(107, BladeType.Saw, bladeDesc);
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1f;
			// At 0.87964594 radians, sin is about 0.770 and cos about 0.637, so the end point,
			// 0.52 * mScreenX from the start, has larger X and Y values than the start.
			bladeDesc.mRot0 = 0.87964594f;
			bladeDesc.mRot1 = 0.87964594f;
			bladeDesc.mPos0 = new VectF(Game.mScreenX * 1.25f, Game.mScreenY * 1.2f);
			var width = Game.mScreenX * 0.52f;
			bladeDesc.mPos1.set(bladeDesc.mPos0.mX + width * Mathf.Sin(bladeDesc.mRot0) , bladeDesc.mPos0.mY + width * Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLockTime = 1.1f;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mFlip = true;
			bladeDesc.mLayer = RenderLayer.Layer6;
			BladeGame.mBladeGame.createBlade(106, BladeType.Base, bladeDesc);
		}

		StreamCreator.CloseCreatorStream();
	}
}
/// <summary>
/// Stage with seven tactical knives sharing the centre, one drill, a centre button and seven decoys
/// on a circle.
/// </summary>
public class Creator_SunshineAndFrostySwirl : StageCreator
{
	public Creator_SunshineAndFrostySwirl()
	{
	}

	public override string getName()
	{
		return "Sunshine and Frosty Swirl";
	}
	public override string getDispName()
	{
		return "Twirl and Cut";
	}
	public override string getHint()
	{
		return "These no wiggle-room with those tactical knives.  Stay well away from the edges.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// 13 rows of six ints. The fourth position carries 101 to 109 in the blade rows and 20 in
		// the last row.
		int[] loadIn = {
		1, 1, 0, 50, 3, 3,
		50, 4, 0, 20, 5, 0,
		50, 4, 0, 50, 3, 3,

		20, 14, 1, 101, 19, 0,
		20, 14, 1, 102, 33, 793957,
		20, 14, 1, 103, 33, 793957,
		20, 14, 1, 104, 33, 793957,
		20, 14, 1, 105, 33, 793957,
		20, 14, 1, 106, 33, 793957,
		20, 14, 1, 107, 33, 793957,
		20, 14, 1, 108, 33, 793957,
		20, 14, 1, 109, 33, 793957,
		20, 14, 5, 20, 3, 0
		};


		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);

		// Creates the final button.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

		// Creates the decoy buttons.
		int decoys = 7;
		// decoys = 7 also sets the knife count in the blade loop below, so changing it changes
		// both. With equal radii the decoys form a circle: the step is 2π/7 ≈ 0.898, so i = 1 sits
		// near (cx + 407, cy + 324).
		float distX = 520f;
		float distY = 520f;
		float decoyRot = 0f;
		for(int i = 0; i < decoys; i++)
		{
			new FinalButton((ushort)(11+i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + distX * Mathf.Sin(decoyRot), Game.mScreenY * 0.5f + distY * Mathf.Cos(decoyRot)));
			decoyRot += Game.PI*2f/ decoys;
		}

		// Creates the counter.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

		var bladeDesc = new BladeDesc();

		for(int i = 0; i < decoys; i++)
		{
			bladeDesc = new BladeDesc();
			if (bladeDesc != null)
			{
				bladeDesc.mScale= 0.28f;
				bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f);
				// i * (-2π/7) spaces the seven knives, IDs 102 to 108, evenly. Each step turns the
				// opposite way from the decoy step, and the knives use layers Layer2 to Layer8.
				bladeDesc.mRot1 = bladeDesc.mRot0 = i * (-2*Game.PI/ decoys);
				bladeDesc.mLockTime = 1f;
				bladeDesc.mMoveBackTime = 1f;
				bladeDesc.mJustRot = -0.035f;
				bladeDesc.mAuto = true;
				bladeDesc.mLayer = RenderLayer.Layer2 + i;
				BladeGame.mBladeGame.createBlade(102+i, BladeType.TacticalKnife, bladeDesc);
			}
		}

		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale= 0.37f;
			// X is 2.02 * mScreenX. The rotations match the upper drill of the five-pointed stage,
			// but the scale is smaller and the times are longer.
			bladeDesc.mPos0.set(Game.mScreenX * 2.02f, Game.mScreenY * 0.1f);
			bladeDesc.mPos1.set(Game.mScreenX * 2.02f, Game.mScreenY * 0.1f);
			bladeDesc.mRot0 = 1.9163716f;
			bladeDesc.mRot1 = 2.7017698f;
			bladeDesc.mLockTime = 3.5f;
			bladeDesc.mMoveBackTime = 4.25f;
			bladeDesc.mAuto = true;
			bladeDesc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.Drill, bladeDesc);
		}

		StreamCreator.CloseCreatorStream();
	}
}
// Base Creator.
public class Creator_Base : StageCreator
{
	public Creator_Base()
	{
	}

	/// <summary>
	/// Returns "robin". Unlike the other creators in this file, this class has no getDispName
	/// override, and its hint is empty.
	/// </summary>
	public override string getName()
	{
		return "robin";
	}
	public override string getHint()
	{
		return string.Empty;
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		// The route table below is empty, so loadRuleTableL receives a row count of 0 / 6 = 0.
		StreamCreator.OpenCreatorStream(this);

		// Load the route commands into the route command table.
		int[] loadIn = {};

		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);


		new FinalButton(10,			ExecuteLayer.Layer0,RenderLayer.Layer0,	new VectF(Game.mScreenX * 0.5f,Game.mScreenY * 0.5f));

		// Creates the decoy buttons.
		float distX = 330f;
		// The six decoys use an X radius of 330 and a Y radius of 700.
		float distY = 700f;
		int decoys = 6;
		float decoyRot = 0f;
		for(int i = 0; i < decoys; i++)
		{
			new FinalButton((ushort)(11+i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + distX * Mathf.Sin(decoyRot), Game.mScreenY * 0.5f + distY * Mathf.Cos(decoyRot)));
			decoyRot += Game.PI*2f/ decoys;
		}


		var bladeDesc = new BladeDesc();

		if (bladeDesc != null)
		{
			bladeDesc.mScale= 1;
			bladeDesc.mRot0 = 1.8849558f;
			bladeDesc.mRot1 = 1.8849558f;
			bladeDesc.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 0.6f);
			// The BoneKnife's end point is 0.77 * mScreenX from its start along 1.8849558 radians
			// (sin ≈ 0.951, cos ≈ -0.309), so X grows and Y shrinks. mRot1 equals mRot0.
			var width = Game.mScreenX * 0.77f;
			bladeDesc.mPos1.set(bladeDesc.mPos0.mX + width * Mathf.Sin(bladeDesc.mRot0) , bladeDesc.mPos0.mY + width * Mathf.Cos(bladeDesc.mRot0));
			bladeDesc.mLockTime = 0f;
			bladeDesc.mMoveBackTime = 0.8f;
			bladeDesc.mLayer = RenderLayer.Layer1;
			BladeGame.mBladeGame.createBlade(101, BladeType.BoneKnife, bladeDesc);
		}


		StreamCreator.CloseCreatorStream();
	}
}
/// <summary>
/// Stage with three saws and three buttons, each saw-and-button pair placed from one shared angle
/// on a 120-degree spacing.
/// </summary>
public class Creator_Triangle : StageCreator
{
	public Creator_Triangle()
	{
	}

	public override string getName()
	{
		return "Triangle";
	}
	public override string getDispName()
	{
		return "Odd Angles";
	}
	public override string getHint()
	{
		return "Seems simple enough, what are you missing?";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// Load the route commands into the route command table.
		int[] loadIn = {};

		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);

		// Creates the final button.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

		// For i = 0, rAngle is π/4 ≈ 0.785. The saw starts at about (cx + 636, cy + 636), and
		// button 11, at angle 0.785 - 0.49 = 0.295 and 370 units out, sits near (cx + 107, cy +
		// 354).
		float rAngle = Game.PI*0.25f;
		float rDist = 900f;
		float pDist = 370;
		float pAngleShift = -0.49f;
		for(int i = 0; i < 3; i++)
		{
			BladeDesc bladeDesc = new BladeDesc();

			if (bladeDesc != null)
			{
				bladeDesc.mScale = 0.9f;
				bladeDesc.mRot0 = rAngle;
				bladeDesc.mPos0.set(Game.mScreenX/2f+rDist*Mathf.Sin(bladeDesc.mRot0), Game.mScreenY/2f+rDist*Mathf.Cos(bladeDesc.mRot0));
				bladeDesc.mPos1.set(bladeDesc.mPos0);
				// The button is placed before mRot0 is changed, so it uses the unshifted angle.
				// Moving this line below the next one would move the buttons.
				new FinalButton((ushort)(11+i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX*.5f+pDist*Mathf.Sin(bladeDesc.mRot0+pAngleShift),Game.mScreenY*.5f+pDist*Mathf.Cos(bladeDesc.mRot0+pAngleShift)));
				// The 0.25 shift and the -0.9 offset affect only the blade's rotations. For i = 0,
				// mRot0 becomes about 1.035 and mRot1 about 0.135.
				bladeDesc.mRot0 += 0.25f;
				bladeDesc.mRot1 = bladeDesc.mRot0 - 0.9f;
				bladeDesc.mLayer = RenderLayer.Layer3+i;
				bladeDesc.mLockTime = 0.1f;
				bladeDesc.mMoveBackTime = 0.6f;
				BladeGame.mBladeGame.createBlade(103+i, BladeType.Saw, bladeDesc);
			}		

			// Stepping by 2π/3 places the three saws 120 degrees apart on a 900-unit circle.
			rAngle += Game.PI*2f/3f;
		}


		StreamCreator.CloseCreatorStream();
	}
}
/// <summary>
/// Stage with nine drills arranged around the centre and a centre button, plus a timer and counter
/// used by the route table.
/// </summary>
public class Creator_DrillFlower : StageCreator
{
	public Creator_DrillFlower()
	{
	}

	public override string getName()
	{
		return "Drill Flower";
	}
	public override string getDispName()
	{
		return "Petal Sharp";
	}
	public override string getHint()
	{
		return "Just peel this one back, layer by layer, like flaying skin from bone.";
	}
	public override int getDifficulty()
	{
		return LevelDifficulty.Normal;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// 32 rows of six ints. 101 to 109 in the fourth position match the drill IDs, and 50 and
		// 20 match the timer and counter.
		int[] loadIn = {
		1, 1, 0, 50, 3, 1,
		50, 4, 0, 20, 5, 0,
		20, 14, 1, 101, 27, 0,
		20, 14, 1, 102, 27, 0,
		20, 14, 1, 103, 27, 0,
		20, 14, 1, 104, 27, 0,
		20, 14, 1, 105, 27, 0,
		20, 14, 1, 106, 27, 0,
		20, 14, 1, 107, 27, 0,
		20, 14, 1, 108, 27, 0,
		20, 14, 1, 109, 27, 0,
		20, 14, 1, 50, 3, 12,

		20, 14, 2, 101, 27, 1,
		20, 14, 2, 102, 27, 1,
		20, 14, 2, 103, 27, 1,
		20, 14, 2, 104, 27, 1,
		20, 14, 2, 105, 27, 1,
		20, 14, 2, 106, 27, 1,
		20, 14, 2, 107, 27, 1,
		20, 14, 2, 108, 27, 1,
		20, 14, 2, 109, 27, 1,
		20, 14, 2, 101, 18, 1,
		20, 14, 2, 102, 18, 1,
		20, 14, 2, 103, 18, 1,
		20, 14, 2, 104, 18, 1,
		20, 14, 2, 105, 18, 1,
		20, 14, 2, 106, 18, 1,
		20, 14, 2, 107, 18, 1,
		20, 14, 2, 108, 18, 1,
		20, 14, 2, 109, 18, 1,
		20, 14, 2, 50, 3, 4,

		20, 14, 2, 20, 3, 0
		};


		// Creates the route command table.
		RouteManager.mRouteManager.loadRuleTableL(loadIn.Length / 6, loadIn);

		// Creates the timer.
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// Creates the counter.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

		// Creates the final button.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.5f));

		float rDist = 1700f;
		float pDist = 430f;
		// rAngle starts at 0.2π ≈ 0.628 and grows by 0.69813174 per drill. Nine steps total about
		// 6.283, so the drills go once around the circle.
		float rAngle = Game.PI*0.2f;
		float pAngleShift = 0.075f;
		for(int i = 0; i < 9; i++)
		{
			BladeDesc bladeDesc = new BladeDesc();

			if (bladeDesc != null)
			{
				bladeDesc.mScale = 1f;
				bladeDesc.mRot1 = bladeDesc.mRot0 = rAngle;
				// The start point is 1700 units from the centre at rotation + 0.075, and the end
				// point is 430 units further along the rotation itself. For i = 0, the start is
				// near (cx + 1099, cy + 1297) and the end near (cx + 1352, cy + 1645).
				bladeDesc.mPos0.set(Game.mScreenX/2f+rDist*Mathf.Sin(bladeDesc.mRot0+pAngleShift), Game.mScreenY/2f+rDist*Mathf.Cos(bladeDesc.mRot0+pAngleShift));
				bladeDesc.mPos1.set(bladeDesc.mPos0.mX+pDist*Mathf.Sin(bladeDesc.mRot0), bladeDesc.mPos0.mY+pDist*Mathf.Cos(bladeDesc.mRot0));
				bladeDesc.mLayer = RenderLayer.Layer1+i;
				// Lock time 16 and move-back time 2 are far longer than the lock times in the
				// other stages.
				bladeDesc.mLockTime = 16;
				bladeDesc.mMoveBackTime = 2;
				BladeGame.mBladeGame.createBlade(101+i,BladeType.Drill,bladeDesc);
			}
			rAngle += 0.69813174f;
		}


		StreamCreator.CloseCreatorStream();
	}
}
