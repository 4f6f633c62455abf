/*
 * Builds a stage whose rule table chains four Cleavers (110, 109, 108, 107) into a repeating
 * cycle. It places six FinalButtons on an ellipse and then creates seven blades: four auto
 * Cleavers entering from the four sides, plus a Saw, a BoneKnife and a TacticalKnife that stay in
 * place and only change rotation. Objects are created between StreamCreator.OpenCreatorStream and
 * CloseCreatorStream, and the rules reach the blades only through their numeric ids.
 */
using UnityEngine;

public class Creator_FourSideCLeaver : StageCreator
{
	public Creator_FourSideCLeaver()
	{
	}

	public override string getName() { return "Four Side Cleaver"; }
	public override string getDispName() { return "Methodical"; }
	public override string getHint() { return "Those cleavers are annoying, but they've got no surprises."; }
	public override int    getDifficulty() { return LevelDifficulty.Nightmare; }
	
	public override void createStage()
	{
		StreamCreator.OpenCreatorStream(this);

		// There are five six-int rules. The first row starts from id 1. Each following row names,
		// in its first triple, the id that the previous row's second triple named, and names the
		// next Cleaver in its second triple. The last row targets 110 again, which closes the loop
		// 110 → 109 → 108 → 107 → 110.
		int[] rules =
			{
				1, 1, 0,         110, 19, 0, 
				110, 13, 0,      109, 19, 0, 
				109, 13, 0,      108, 19, 0, 
				108, 13, 0,      107, 19, 0, 
				107, 13, 0,      110, 19, 0 
			};

		// 30 ints / 6 gives 5 rules.
		RouteManager.mRouteManager.loadRuleTableL(rules.Length / 6, rules);


		// Unequal radii make the buttons sit on an ellipse, not a circle. With six buttons the
		// step is π/3: i=1 lands about 303 from centre in x (350·sin 60°) and 225 in y (450·cos
		// 60°).
		float radius1 = 350f;
		float radius2 = 450f;
		int buttonCount = 6;
		float step = 0.0f;

		for (int i = 0; i < buttonCount; i ++)
		{
			new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * 0.5f + radius1 * Mathf.Sin(step), Game.mScreenY * 0.5f + radius2 * Mathf.Cos(step)));	

			step += 2 * Mathf.PI / buttonCount;

		}

		// One move-back time shared by the four cycling Cleavers, so changing it changes the pace
		// of the whole cycle.
		float expand = 2.2f;

		// 第一个刀
		BladeDesc bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 1.4f;
			bd.mRot0 = -Mathf.PI/2.0f;
			bd.mRot1 = -Mathf.PI/2.0f;
			// Cleavers 107 and 108 move only in y, by 0.4·mScreenY: 107 on the left outside x
			// (−0.73) and 108 on the right (1.73), with opposite rotations.
			bd.mPos0.set(Game.mScreenX * -0.73f, Game.mScreenY * -0.35f);
			bd.mPos1.set(Game.mScreenX * -0.73f, Game.mScreenY *  0.05f);
			bd.mLayer = RenderLayer.Layer10;
			bd.mLockTime = 1.0f;
			bd.mMoveBackTime = expand;		
			bd.mAuto = true;	
			BladeGame.mBladeGame.createBlade(107, BladeType.Cleaver, bd);


		}

		// 第2个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 1.4f;
			bd.mRot0 = Mathf.PI/2.0f;
			bd.mRot1 = Mathf.PI/2.0f;
			bd.mPos0.set(Game.mScreenX * 1.73f, Game.mScreenY * 1.35f);
			bd.mPos1.set(Game.mScreenX * 1.73f, Game.mScreenY *  0.95f);
			bd.mLayer = RenderLayer.Layer9;
			bd.mLockTime = 1.0f;
			bd.mMoveBackTime = expand;		
			bd.mAuto = true;	
			BladeGame.mBladeGame.createBlade(108, BladeType.Cleaver, bd);


		}

		// 第3个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 1.7f;
			bd.mRot0 = 0;
			bd.mRot1 = 0;
			// Cleavers 109 and 110 move only in x, by 0.58·mScreenX: 109 below the screen-height
			// range (y 1.63) and 110 above it (y −0.63), at rotations 0 and π.
			bd.mPos0.set(Game.mScreenX * -0.58f, Game.mScreenY * 1.63f);
			bd.mPos1.set(Game.mScreenX * 0.0f, Game.mScreenY *  1.63f);
			bd.mLayer = RenderLayer.Layer8;
			bd.mLockTime = 1.0f;
			bd.mMoveBackTime = expand;		
			bd.mAuto = true;	
			BladeGame.mBladeGame.createBlade(109, BladeType.Cleaver, bd);


		}

		// 第4个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 1.7f;
			bd.mRot0 = Mathf.PI;
			bd.mRot1 = Mathf.PI;
			bd.mPos0.set(Game.mScreenX * 1.58f, Game.mScreenY * -0.63f);
			bd.mPos1.set(Game.mScreenX * 1.0f, Game.mScreenY *  -0.63f);
			bd.mLayer = RenderLayer.Layer7;
			bd.mLockTime = 1.0f;
			bd.mMoveBackTime = expand;		
			bd.mAuto = true;	
			BladeGame.mBladeGame.createBlade(110, BladeType.Cleaver, bd);


		}

		// 第5个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 0.9f;
			bd.mRot0 = 3.0f * Mathf.PI / 10.0f;
			bd.mRot1 = 6.5f * Mathf.PI / 10.0f;
			// mPos0 equals mPos1, so this Saw keeps its place and only its rotation differs, from
			// 0.3π to 0.65π. The two knives below follow the same pattern.
			bd.mPos0.set(Game.mScreenX * 1.1f, Game.mScreenY * 0.75f);
			bd.mPos1.set(Game.mScreenX * 1.1f, Game.mScreenY *  0.75f);
			bd.mLockTime = 3.0f;
			bd.mMoveBackTime = 0.7f;
			bd.mFlip = true;
			bd.mLayer = RenderLayer.Layer3;
			BladeGame.mBladeGame.createBlade(103, BladeType.Saw, bd);


		}

		// 第6个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 0.8f;
			bd.mRot0 = 0.1f * Mathf.PI;
			bd.mRot1 = -0.1f * Mathf.PI;
			// BoneKnife 105 turns between ±0.1π at (0.6, 0.99) of the screen size.
			bd.mPos0.set(Game.mScreenX * 0.6f, Game.mScreenY * 0.99f);
			bd.mPos1.set(Game.mScreenX * 0.6f, Game.mScreenY *  0.99f);
			bd.mLockTime = 3.0f;
			bd.mMoveBackTime = 1.2f;
			bd.mLayer = RenderLayer.Layer5;
			BladeGame.mBladeGame.createBlade(105, BladeType.BoneKnife, bd);


		}

		// 第7个刀
		bd = new BladeDesc();
		if (bd != null)
		{
			bd.mScale = 0.82f;
			bd.mRot0 = -0.22f * Mathf.PI;
			bd.mRot1 = -0.41f * Mathf.PI;
			// TacticalKnife 104 turns from −0.22π to −0.41π at (0.1, 0.99) of the screen size.
			bd.mPos0.set(Game.mScreenX * 0.1f, Game.mScreenY * 0.99f);
			bd.mPos1.set(Game.mScreenX * 0.1f, Game.mScreenY *  0.99f);
			bd.mLockTime = 3.0f;
			bd.mMoveBackTime = 1.2f;
			bd.mLayer = RenderLayer.Layer4;
			BladeGame.mBladeGame.createBlade(104, BladeType.TacticalKnife, bd);
			
			
		}

		StreamCreator.CloseCreatorStream();

	}


}
