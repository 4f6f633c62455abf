/// <summary>
/// Builds a stage with four centre knives forming a cross and an outer ring of four knives, plus a
/// centre button and four buttons on a circle. The rule table gives the four centre knives action
/// 26 with one shared mask value at start-up. The outer knives and ring buttons are placed in one
/// loop from the same angle variable, which advances a quarter turn each pass.
/// </summary>
public class Creator_MincingMachine : StageCreator {
	public Creator_MincingMachine() {}
	public override string getName() {
		return "Mincing Machine";
	}
		
	public override string getDispName() {
		return "Swifter Circle";
	}
		
	public override string getHint() {
		return "Timing, timing, timing. Remember a quick tap just won't do the trick.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Normal;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{

			// All four rows share this one value, so changing it changes the setting for every
			// centre knife at once.
			int masks = 2548;
			int[] rt = {
					//blades fall
					1, 1, 0,			106, 26, masks,
					1, 1, 0,			107, 26, masks,
					1, 1, 0,			108, 26, masks,
					1, 1, 0,			109, 26, masks
			};
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}
			
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.5f)));
			
			
		BladeDesc b;
		float rot;
		float innerr = 550;
		float outerr = 1200;
		float bladel = 462;
		
		//108
		b = new BladeDesc();
		// Knives 108, 109, 106 and 107 all use the screen centre for both positions and differ
		// only in rotation (0, π, π/2 and 1.5π), giving four arms a quarter turn apart. Each sets
		// mJustRot to 0.04.
		if (b != null) {
			b.mScale = 0.4f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mRot1 = b.mRot0 = 0.0f;
			b.mLayer = RenderLayer.Layer8;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.04f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_108, BladeType.TacticalKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.4f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mRot1 = b.mRot0 = UnityEngine.Mathf.PI;
			b.mLayer = RenderLayer.Layer9;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.04f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_109, BladeType.TacticalKnife, b);
		}
		
		//106 is the horizontal one
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.4f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mRot1 = b.mRot0 = UnityEngine.Mathf.PI * 0.5f;
			b.mLayer = RenderLayer.Layer6;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.04f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_106, BladeType.TacticalKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.4f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.5f));
			b.mRot1 = b.mRot0 = UnityEngine.Mathf.PI * 1.5f;
			b.mLayer = RenderLayer.Layer7;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.04f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_107, BladeType.TacticalKnife, b);
		}

		// The loop starts at π/4 and adds π/2 each pass, so the angles are π/4, 3π/4, 5π/4 and
		// 7π/4. These place buttons 11–14 and knives 101–104 on layers 1 to 4.
		rot = UnityEngine.Mathf.PI * 0.25f;
		for(int i = 0 ; i < 4 ; ++i) {
			// Buttons sit 550 units from the centre, using (cos, sin) of the angle; at π/4 each
			// offset is 550 × 0.707 ≈ 389.
			new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(
				Game.mScreenX * (0.5f) + innerr * UnityEngine.Mathf.Cos (rot),
				Game.mScreenY * (0.5f) + innerr * UnityEngine.Mathf.Sin (rot)));
			
			b = new BladeDesc();
			if (b != null) {
				b.mScale = 0.5f;
				b.mRot0 = b.mRot1 = rot;
				// The knife positions use (sin, cos) of the rotation. pos0 lies 1200 units from
				// the centre, and pos1 lies a further 462 along the same direction; at π/4 that
				// gives about 848.5 and then 1175.2 on each axis.
				b.mPos0.set (Game.mScreenX / 2.0f + outerr * UnityEngine.Mathf.Sin(b.mRot0), Game.mScreenY / 2.0f + outerr * UnityEngine.Mathf.Cos(b.mRot0));
				// pos1 reads pos0.mX and pos0.mY, so pos0 must be set first.
				b.mPos1.set (b.mPos0.mX + bladel * UnityEngine.Mathf.Sin (b.mRot0), b.mPos0.mY + bladel * UnityEngine.Mathf.Cos (b.mRot0));
				b.mLayer = RenderLayer.Layer1 + i;
				b.mLockTime = 1.4f;
				b.mMoveBackTime = 1.2f;
				BladeGame.mBladeGame.createBlade ((int)(BladeNumbers.Bn_101 + i), BladeType.TacticalKnife, b);
			}
		
			rot += UnityEngine.Mathf.PI * 0.5f;
		
		}

		StreamCreator.CloseCreatorStream();
	}
}
