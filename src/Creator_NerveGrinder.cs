/// <summary>
/// Builds a stage with two knife crosses, eight final buttons, two timers and two counters, tied
/// together by a rule table loaded first. Timer 50 and counter 20 govern knives 108 and 109, while
/// timer 51 and counter 21 govern knives 106 and 107. Each time a timer reaches code 4, its counter
/// gets action 5. The counter's value then chooses between two action sets for its knives and a
/// restart value for its timer.
/// </summary>
public class Creator_NerveGrinder : StageCreator {
	public Creator_NerveGrinder() {}
	public override string getName() {
		return "Nerve Grinder";
	}
		
	public override string getDispName() {
		return "Mechanical Slice";
	}
		
	public override string getHint() {
		return "You don't have all day!";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Normal;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{
			// There are 22 rows. Counter value 1 sends action 10 to both knives and restarts the
			// timer at 30. Value 2 sends action 9, restarts the timer at 99 (its start-up value)
			// and applies action 3 to the counter.
			int[] rt = {
					//drills drop
					1, 1, 0,			106, 26, 2048,
					1, 1, 0,			107, 26, 2048,
					1, 1, 0,			108, 26, 2048,
					1, 1, 0,			109, 26, 2048,
					//timers start
					1, 1, 0,			50, 25, 99,
					1, 1, 0,			51, 25, 99,
					
					
					//timers count to zero
					50, 4, 0,			20, 5, (int)Audio.NoSound,
					
					//if timer one finishes before timer two
					//and drills one and two are true
					//reset all state and restart timer one
					20, 14, 1,			108, 10, (int)Audio.NoSound,
					20, 14, 1,			109, 10, (int)Audio.NoSound,
					20, 14, 1,			50, 25, 30,
					
					//if timer one finishes and drills one and two are false
					20, 14, 2,			108, 9, (int)Audio.NoSound,
					20, 14, 2,			109, 9, (int)Audio.NoSound,
					20, 14, 2,			50, 25, 99,
					20, 14, 2,			20, 3, (int)Audio.NoSound,
					
					//if timer two finishes before timer one
					//and drills three and four are true
					//reset all state and restart timer two
					51, 4, 0,			21, 5, (int)Audio.NoSound,
					21, 14, 1,			106, 10, (int)Audio.NoSound,
					21, 14, 1,			107, 10, (int)Audio.NoSound,
					21, 14, 1,			51, 25, 30,
					
					//if timer two finishes and drills three and four are false
					21, 14, 2,			106, 9, (int)Audio.NoSound,
					21, 14, 2,			107, 9, (int)Audio.NoSound,
					21, 14, 2,			51, 25, 99,
					21, 14, 2,			21, 3, (int)Audio.NoSound,
			};
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
			
		// Buttons 10 and 17 sit on the vertical centre line at 0.12 and 0.88 heights, outside the
		// 0.25–0.75 range used by the two button columns.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.12f)));
		// Six buttons, 11–16, form two columns: i 0–2 at x 0.25 widths and i 3–5 at 0.75. The
		// yoffset of 3 brings i − yoffset back to 0–2, so both columns use y 0.25, 0.5 and 0.75
		// heights; for example, i = 4 gives 0.25 + 1 × 0.25 = 0.5.
		for(int i = 0 ; i < 6 ; ++i) {
			float x;
			float yoffset;
			if (i < 3) {
				x = Game.mScreenX * (0.25f);
				yoffset = 0;
			} else {
				x = Game.mScreenX * (0.75f);
				yoffset = 3;
			}
			float y = Game.mScreenY * (0.25f + (i - yoffset) * 0.25f);
			new FinalButton((ushort)(11 + i), ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(x, y));
		}
		new FinalButton(17, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.88f)));
			
		BladeDesc b;
		//108 is the vertical bit
		b = new BladeDesc();
		// Knives 108 and 109 share one point at 0.35 height and face opposite ways (0 and π);
		// knives 106 and 107 share 0.65 height at π/2 and 1.5π. Because pos0 equals pos1, none of
		// the four changes position. Each uses mJustRot 0.05.
		if (b != null) {
			b.mScale = 0.5f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.35f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.35f));
			b.mRot0 = b.mRot1 = 0.0f;
			b.mLayer = RenderLayer.Layer8;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.05f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_108, BladeType.TacticalKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.5f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.35f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.35f));
			b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI;
			b.mLayer = RenderLayer.Layer9;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.05f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_109, BladeType.TacticalKnife, b);
		}
		
		//106 is the horizontal one
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.5f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.65f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.65f));
			b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI * 0.5f;
			b.mLayer = RenderLayer.Layer6;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.05f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_106, BladeType.TacticalKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.5f;
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.65f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (0.65f));
			b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI * 1.5f;
			b.mLayer = RenderLayer.Layer7;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mJustRot = 0.05f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_107, BladeType.TacticalKnife, b);
		}

		StreamCreator.CloseCreatorStream();
	}
}
