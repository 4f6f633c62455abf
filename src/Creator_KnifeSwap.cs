/// <summary>
/// Builds a stage with two mirrored base blades, a drill between them, one timer, one counter and
/// one final button. The rule table sets up blades 105 and 106 and timer 50 at start-up. Each time
/// timer 50 reaches code 4, it acts on counter 20 and reapplies its own start-up action. The
/// counter's value then decides which of two actions drill 106 receives.
/// </summary>
public class Creator_KnifeSwap : StageCreator {
	public Creator_KnifeSwap() {}
	public override string getName() {
		return "KnifeSwap";
	}
		
	public override string getDispName () {
		return "Trading Places";
	}
		
	public override string getHint () {
		return "One of those blades can't be pushed around, keep that in mind.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Hard;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{
			// There are seven rows. The start-up row for base 105 passes the other base's id, 104,
			// as its parameter. The row pairing 50, 4, 0 with 50, 3, 3 repeats the timer's
			// start-up action after each firing. Counter value 2 also sends action 3 to counter 20
			// itself.
			int[] rt = {
					//base 3,  final 3,  drill 106
					
					//base4 34 false
					1, 1, 0,			105, 23, 104,
					
					//counters
					1, 1, 0,			50, 3, 3,
					
					//drill 33 true
					1, 1, 0,			106, 33, 69480,
				
					//if counters reach zero drill 106 falls
					50, 4, 0,			20, 5, (int)Audio.NoSound,
					
					50, 4, 0,			50, 3, 3,
					
					//if base four 34 false
					20, 14, 1,			106, 27,  (int)Audio.NoSound,
					
					//if base three 34 true
					20, 14, 2,			106, 27, 1,
					
					//reset counters
					20, 14, 2,			20, 3, (int)Audio.NoSound,
			};
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}

		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
			
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.6f)));
			
		BladeDesc b;
		
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			// Bases 104 and 105 mirror each other about the centre, since 1.05 = 1 − (−0.05) and
			// 0.4 = 1 − 0.6. Their rotations are ±0.275, and 104 is flipped.
			b.mPos0.set (Game.mScreenX * (1.05f), Game.mScreenY * (1.4f));
			b.mPos1.set (Game.mScreenX * (0.4f), Game.mScreenY * (1.4f));
			b.mRot0 = b.mRot1 = 0.275f;
			b.mLayer = RenderLayer.Layer4;
			b.mLockTime = 1.0f;
			b.mMoveBackTime = 1.0f;
			b.mFlip = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_104, BladeType.Base, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			b.mPos0.set (-Game.mScreenX * (0.05f), Game.mScreenY * (1.4f));
			b.mPos1.set (Game.mScreenX * (0.6f), Game.mScreenY * (1.4f));
			b.mRot0 = b.mRot1 = -0.275f;
			b.mLayer = RenderLayer.Layer5;
			b.mLockTime = 1.0f;
			b.mMoveBackTime = 1.0f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_105, BladeType.Base, b);
		}
		
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			// Drill 106 stays at x 0.5 widths and moves 0.11 height. It is the only blade the
			// counter rows act on.
			b.mPos0.set(Game.mScreenX * (0.5f), Game.mScreenY * (1.4f));
			b.mPos1.set(Game.mScreenX * (0.5f), Game.mScreenY * (1.51f));
			b.mRot0 = b.mRot1 = 0.0f;
			b.mLayer = RenderLayer.Layer6;
			b.mLockTime = 1.0f;
			b.mMoveBackTime = 0.5f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_106, BladeType.Drill, b);
		}

		StreamCreator.CloseCreatorStream();
	}
}
