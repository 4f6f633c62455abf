/// <summary>
/// Builds a stage with one final button, two counters and seven blades, all linked by a rule table
/// that is loaded first. createStage opens the creator stream, loads the rules, constructs the
/// counters, button and blades, and closes the stream last, so every object is created inside that
/// bracket. The rule table names blades by the same numbers later passed to createBlade (101,
/// 103–106, 108, 109) and counters by ids 20 and 21, so those ids must agree. The four bone knives
/// 103–106 each feed both counters; counter 20 then acts on the two cleavers and counter 21 on
/// knife 101.
/// </summary>
public class Creator_ButchersLadder : StageCreator {
	public Creator_ButchersLadder() {}
	public override string getName() {
		return "Butcher's Ladder";
	}
		
	public override string getDispName() {
		return "Restrictions";
	}

	public override string getHint() {
		return "Make sure you get those fingers on the right blade.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{
			// Each row of six ints pairs the three on the left with the three on the right. The
			// first sixteen rows repeat one pattern for each of blades 103 to 106: codes 21 and 34
			// act on counter 20 with actions 5 and 6, and codes 17 and 4 act on counter 21 with
			// actions 5 and 6.
			int[] rt = {
					103, 21, (int)Audio.NoSound,	20, 5, (int)Audio.NoSound,
					103, 4, (int)Audio.NoSound,	21, 6, (int)Audio.NoSound,
					103, 17, (int)Audio.NoSound,	21, 5, (int)Audio.NoSound,
					103, 34, (int)Audio.NoSound,	20, 6, (int)Audio.NoSound,

					104, 21, (int)Audio.NoSound,	20, 5, (int)Audio.NoSound,
					104, 4, (int)Audio.NoSound,	21, 6, (int)Audio.NoSound,
					104, 17, (int)Audio.NoSound,	21, 5, (int)Audio.NoSound,
					104, 34, (int)Audio.NoSound,	20, 6, (int)Audio.NoSound,

					105, 21, (int)Audio.NoSound,	20, 5, (int)Audio.NoSound,
					105, 4, (int)Audio.NoSound,	21, 6, (int)Audio.NoSound,
					105, 17, (int)Audio.NoSound,	21, 5, (int)Audio.NoSound,
					105, 34, (int)Audio.NoSound,	20, 6, (int)Audio.NoSound,

					106, 21, (int)Audio.NoSound,	20, 5, (int)Audio.NoSound,
					106, 4, (int)Audio.NoSound,	21, 6, (int)Audio.NoSound,
					106, 17, (int)Audio.NoSound,	21, 5, (int)Audio.NoSound,
					106, 34, (int)Audio.NoSound,	20, 6, (int)Audio.NoSound,
					
					20, 14, 2,			108, 19, (int)Audio.NoSound,
					20, 14, 2,			109, 19, (int)Audio.NoSound,
					21, 14, 4,		101, 19, (int)Audio.NoSound,
			};
			// Sixteen blade rows plus three counter rows make 114 ints, so the count passed is 114
			// / 6 = 19. A new row must add exactly six ints, or the trailing ints fall outside the
			// count.
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}

		// Ids 20 and 21 are the counters the rule table addresses. The constructed objects are not
		// stored, so construction alone has to place them in the stage.
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
			
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.18f)));
			
		BladeDesc b;
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.8f;
			// Cleaver 108 starts at x = −0.5 screen widths and has its second position at −0.1
			// width, both at 1.7 heights; on a 1000-wide screen that is −500 to −100.
			b.mPos0.set (-Game.mScreenX * (0.5f), Game.mScreenY * (1.7f));
			b.mPos1.set (-Game.mScreenX * (0.1f), Game.mScreenY * (1.7f));
			b.mRot0 = b.mRot1 = 0.0f;
			b.mLayer = RenderLayer.Layer8;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mAuto = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_108, BladeType.Cleaver, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.8f;
			// This mirrors blade 108 about the screen's vertical centre line, since 1.5 = 1 −
			// (−0.5) and 1.1 = 1 − (−0.1). It sets mFlip and sits one layer higher.
			b.mPos0.set (Game.mScreenX * (1.5f), Game.mScreenY * (1.7f));
			b.mPos1.set (Game.mScreenX * (1.1f), Game.mScreenY * (1.7f));
			b.mRot0 = b.mRot1 = 0.0f;
			b.mLayer = RenderLayer.Layer9;
			b.mLockTime = 0.3f;
			b.mMoveBackTime = 0.4f;
			b.mAuto = true;
			b.mFlip = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_109, BladeType.Cleaver, b);
		}
			
		// Even i places a knife at x 1.41 widths rotated +π/2; odd i places it at −0.41 widths
		// rotated −π/2 and flipped, so the knives alternate sides. For i = 0..3 the ids are 106,
		// 105, 104 and 103 (the rule sources), the layers run 6 to 3, and the lock times are 2, 4,
		// 6 and 8. The y range steps down by 0.2 height, from 0.75→0.9 at i = 0 to 0.15→0.3 at i =
		// 3.
		for(int i = 0 ; i < 4 ; ++i) {
			b = new BladeDesc();
			if (b != null) {
				b.mScale = 1.0f;
				if ((i & 1) == 0) {
					b.mPos0.set (Game.mScreenX * (1.41f), Game.mScreenY * (0.75f - i * 0.2f));
					b.mPos1.set (Game.mScreenX * (1.41f), Game.mScreenY * (0.9f -  i * 0.2f));
					b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI * 0.5f;
				} else {
					b.mPos0.set (-Game.mScreenX * (0.41f), Game.mScreenY * (0.75f - i * 0.2f));
					b.mPos1.set (-Game.mScreenX * (0.41f), Game.mScreenY * (0.9f - i * 0.2f));
					b.mRot0 = b.mRot1 = -UnityEngine.Mathf.PI * 0.5f;
					b.mFlip = true;
				}
				b.mLayer = RenderLayer.Layer6 - i;
				b.mLockTime = 2.0f + i * 2.0f;
				b.mMoveBackTime = 0.5f;
				BladeGame.mBladeGame.createBlade ((int)(BladeNumbers.Bn_106-i), BladeType.BoneKnife, b);
			}
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.75f;
			b.mPos0.set (Game.mScreenX * (0.46f), -Game.mScreenY * (0.42f));
			b.mPos1.set (Game.mScreenX * (0.36f), -Game.mScreenY * (0.62f));
			b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI;
			b.mLayer = RenderLayer.Layer1;
			// Knife 101 is the blade that counter 21 acts on. Its lock time of 1e8 is many orders
			// above the other blades' 0.3 to 8.
			b.mLockTime = 100000000.0f;
			b.mMoveBackTime = 0.5f;
			b.mAuto = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_101, BladeType.BoneKnife, b);
		}
			
		StreamCreator.CloseCreatorStream();
	}
}
