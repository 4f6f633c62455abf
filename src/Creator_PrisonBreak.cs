/// <summary>
/// Builds a stage where four corner buttons feed one counter, which acts on six silent drills, and
/// two cleavers are set up at start-up. Each corner button 11–14 that reports code 9 applies action
/// 5 to counter 20. When the counter matches code 14 with value 4, six rows act on drills 110 down
/// to 105 together.
/// </summary>
public class Creator_PrisonBreak : StageCreator {
	public Creator_PrisonBreak() {}
	public override string getName() {
		return "Prison Break";
	}
		
	public override string getDispName() {
		return "Dodge This";
	}
		
	public override string getHint() {
		return "This is going to take a very fine level of control, each blade has to be moved just the right amount.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{
			// There are twelve rows. The six drill rows share the same source triple (20, 14, 4),
			// so every drill gets action 19 on the same condition. The two start-up rows give
			// cleavers 103 and 102 action 26 with 2500.
			int[] rt = {
					//cleavers drop drills
					1, 1, 0,			103, 26, 2500,
					1, 1, 0,			102, 26, 2500,
					
					//counters
					11, 9, 0,		20, 5, (int)Audio.NoSound,
					12, 9, 0,		20, 5, (int)Audio.NoSound,
					13, 9, 0,		20, 5, (int)Audio.NoSound,
					14, 9, 0,		20, 5, (int)Audio.NoSound,
					
					//first drill
					20, 14, 4,		110, 19, (int)Audio.NoSound,
					
					//second drill
					20, 14, 4,		109, 19, (int)Audio.NoSound,
					
					//third drill
					20, 14, 4,		108, 19, (int)Audio.NoSound,
					
					//fourth drill
					20, 14, 4,		107, 19, (int)Audio.NoSound,
					
					//fifth drill
					20, 14, 4,		106, 19, (int)Audio.NoSound,
					
					//sixth drill, last drill ever
					20, 14, 4,		105, 19, (int)Audio.NoSound,	
			};
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);

			
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.5f)));
		// The corner buttons sit at 0.33 and 0.67 widths and at 0.375 and 0.625 heights, each 0.17
		// width and 0.125 height from the centre button.
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.67f), Game.mScreenY * (0.375f)));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.67f), Game.mScreenY * (0.625f)));
		new FinalButton(13, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.33f), Game.mScreenY * (0.375f)));
		new FinalButton(14, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.33f), Game.mScreenY * (0.625f)));
			
		BladeDesc b;

		//drill blades, in reverse render order
		for(int i = 0 ; i < 3 ; ++i) {
			b = new BladeDesc();
			if (b != null) {
				b.mScale = 1.08f;
				// Vertical drills are spaced across the width with a 250-unit margin: x = 250, W/2
				// and W − 250, which on a 1000-wide screen is 250, 500 and 750. They move from one
				// screen height to 1.9 heights.
				float x = 250 + i * (Game.mScreenX - 500)/2.0f;
				b.mPos0.set(x, Game.mScreenY * (1.0f));
				b.mPos1.set(x, Game.mScreenY * (1.0f) + Game.mScreenY * (0.9f));
				b.mRot0 = b.mRot1 = 0.0f;
				b.mLayer = RenderLayer.Layer10 - i;
				b.mLockTime = 999999.0f;
				b.mMoveBackTime = 2.0f;
				b.mSilent = true;
				b.mAuto = true;
				// Ids are plain ints here: 110 − i gives 110, 109 and 108 on layers 10 to 8,
				// matching the drill targets in the rule table.
				BladeGame.mBladeGame.createBlade (110-i, BladeType.Drill, b);
			}
	
			b = new BladeDesc();
			if (b != null) {
				b.mScale = 1.0f;
				// Horizontal drills sit at y = H/4, H/2 and 3H/4 and move from x 0 to −1.1 widths,
				// with ids 107, 106 and 105 on layers 7 to 5. Like the vertical drills, they are
				// silent, auto and locked for 999999.
				float y = (i + 1) * Game.mScreenY / 4.0f;
				b.mPos0.set(0, y);
				b.mPos1.set (-Game.mScreenX * 1.1f, y);
				b.mRot0 = b.mRot1 = -UnityEngine.Mathf.PI * 0.5f;
				b.mLayer = RenderLayer.Layer7 - i;
				b.mLockTime = 999999.0f;
				b.mMoveBackTime = 2.0f;
				b.mSilent = true;
				b.mAuto = true;
				BladeGame.mBladeGame.createBlade (107-i, BladeType.Drill, b);
			}

		}

		//cleaver blades
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			// Both cleavers keep a single position and only turn by 0.6 radians. Cleaver 103 turns
			// from −0.2 to 0.4, and the flipped 102, at the mirrored x of 0.8, turns from 0.2 to
			// −0.4.
			b.mPos0.set (Game.mScreenX * (0.2f), Game.mScreenY * (1.5f));
			b.mPos1.set (Game.mScreenX * (0.2f), Game.mScreenY * (1.5f));
			b.mRot0 = -0.2f;
			b.mRot1 = b.mRot0 + 0.6f;
			b.mLayer = RenderLayer.Layer3;
			b.mLockTime = 1.0f;
			b.mMoveBackTime = 1.0f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_103, BladeType.Cleaver, b);
		}

		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			b.mPos0.set (Game.mScreenX * (0.8f), Game.mScreenY * (1.5f));
			b.mPos1.set (Game.mScreenX * (0.8f), Game.mScreenY * (1.5f));
			b.mRot0 = 0.2f;
			b.mRot1 = b.mRot0 - 0.6f;
			b.mLayer = RenderLayer.Layer2;
			b.mLockTime = 1.0f;
			b.mMoveBackTime = 1.0f;
			b.mFlip = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_102, BladeType.Cleaver, b);
		}

		StreamCreator.CloseCreatorStream();
	}
}
