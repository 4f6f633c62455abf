/*
 * Builds a stage with a nine-row rule table, one FinalButton near the center, a drill (109) that
 * stays in place, and four saws (101–104). The saws form two mirrored pairs, one on the left and
 * one on the right, and each slides outward. All objects are created between OpenCreatorStream and
 * CloseCreatorStream.
 */
using UnityEngine;

public class Creator_CarpentersCross : StageCreator
{
	public override string getName()
	{
		return "Carpenter's Cross";
	}

	public override string getDispName()
	{
		return "Tap to Solve";
	}

	public override string getHint()
	{
		return "There's a certain logic to how that drill blade dances.";
	}

	public override int getDifficulty()
	{
		return LevelDifficulty.Hard;
	}

	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);
		// These 54 ints make 9 rows. After the first row they come in pairs, one pair for each
		// leading value 101, 102, 103 and 104. Apart from that leading value, the two rows of
		// every pair repeat the same values.
		int[] arr = new int[]
		{
			1,
			1,
			0,
			109,
			35,
			50,
			101,
			21,
			0,
			109,
			9,
			50,
			101,
			13,
			0,
			109,
			11,
			-1,
			102,
			21,
			0,
			109,
			9,
			50,
			102,
			13,
			0,
			109,
			11,
			-1,
			103,
			21,
			0,
			109,
			9,
			50,
			103,
			13,
			0,
			109,
			11,
			-1,
			104,
			21,
			0,
			109,
			9,
			50,
			104,
			13,
			0,
			109,
			11,
			-1
		};
		RouteManager.mRouteManager.loadRuleTableL(arr.Length / 6, arr);
        new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f, Game.mScreenY * 0.45f));
		BladeDesc bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 1.5f;
			// The drill's two positions are equal, (0.5, 1.5) of the screen size, and bladeDesc2
			// is the same descriptor, so both angles get 0 and the drill does not travel. mJustRot
			// is set only on this blade.
			bladeDesc.mPos0.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.5f);
			bladeDesc.mPos1.set(Game.mScreenX * 0.5f, Game.mScreenY * 1.5f);
			BladeDesc bladeDesc2 = bladeDesc;
			float rot = 0f;
			bladeDesc2.mRot1 = rot;
			bladeDesc2.mRot0 = rot;
			bladeDesc.mLayer = RenderLayer.Layer9;
			bladeDesc.mJustRot = 0.02f;
			BladeGame.mBladeGame.createBlade(109, BladeType.Drill, bladeDesc);
		}
		// offsetY moves each saw's end y away from its start y. In fractions of mScreenY, 101 goes
		// 0.7→0.8, 102 goes 0.3→0.1, 103 goes 0.3→0.2 and 104 goes 0.7→0.8.
		float offsetY = 0.1f;
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			// The left saws (101, 102) start at x = -0.1 × mScreenX and end at -0.7. The right
			// saws (103, 104) use 1.1 and 1.7.
			bladeDesc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.7f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.7f, Game.mScreenY * (0.7f + offsetY));
			BladeDesc bladeDesc3 = bladeDesc;
			// The saw angles are ±1.1707964 and ±1.9707963, which are 1.5707963 (π/2) minus and
			// plus 0.4. The negatives go to the left saws and the positives to the right saws, and
			// only the right saws are flipped.
			float rot = -1.1707964f;
			bladeDesc3.mRot1 = rot;
			bladeDesc3.mRot0 = rot;
			bladeDesc.mLayer = RenderLayer.Layer1;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(101, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			bladeDesc.mPos0.set(-Game.mScreenX * 0.1f, Game.mScreenY * 0.3f);
			bladeDesc.mPos1.set(-Game.mScreenX * 0.7f, Game.mScreenY * (0.2f - offsetY));
			BladeDesc bladeDesc4 = bladeDesc;
			float rot = -1.9707963f;
			bladeDesc4.mRot1 = rot;
			bladeDesc4.mRot0 = rot;
			bladeDesc.mLayer = RenderLayer.Layer2;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			BladeGame.mBladeGame.createBlade(102, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.3f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.7f, Game.mScreenY * (0.3f - offsetY));
			BladeDesc bladeDesc5 = bladeDesc;
			float rot = 1.9707963f;
			bladeDesc5.mRot1 = rot;
			bladeDesc5.mRot0 = rot;
			bladeDesc.mLayer = RenderLayer.Layer3;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(103, BladeType.Saw, bladeDesc);
		}
		bladeDesc = new BladeDesc();
		if (bladeDesc != null)
		{
			bladeDesc.mScale = 0.8f;
			bladeDesc.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.7f);
			bladeDesc.mPos1.set(Game.mScreenX * 1.7f, Game.mScreenY * (0.7f + offsetY));
			BladeDesc bladeDesc6 = bladeDesc;
			float rot = 1.1707964f;
			bladeDesc6.mRot1 = rot;
			bladeDesc6.mRot0 = rot;
			bladeDesc.mLayer = RenderLayer.Layer4;
			bladeDesc.mLockTime = 1f;
			bladeDesc.mMoveBackTime = 1f;
			bladeDesc.mFlip = true;
			BladeGame.mBladeGame.createBlade(104, BladeType.Saw, bladeDesc);
		}
		StreamCreator.CloseCreatorStream();
	}
}
