/// <summary>
/// Builds a stage where four staggered timers repeatedly act on four counters, each counter driving
/// one drill blade, with three final buttons between the drill rows. Timer 50+k feeds counter 20+k,
/// which acts on drill 108−k, so the timer, counter and blade ids in the table must match the
/// constructors below. A start-up row also links drill 109 to base blade 103 by passing 103 as its
/// parameter.
/// </summary>
public class Creator_DrillLift : StageCreator {
	public Creator_DrillLift() {}
	public override string getName() {
		return "Drill Lift";
	}
		
	public override string getDispName() {
		return "Elevator";
	}
		
	public override string getHint() {
		return "That bottom blade's got to go all the way to the top if you're going to open that last button.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Normal;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{
			// Timers start at 60, 90, 120 and 150, which are 30 apart, and each reload after code
			// 4 sets 150. For example, timer 50 reaches code 4 after its first 60, applies action
			// 5 to counter 20, and is set to 150. A counter value of 1 sends action 27 with no
			// parameter to its drill; a value of 2 sends action 27 with parameter 1 and action 3
			// to the counter itself.
			int[] rt = {
					//blade 103 drop, blades 109-105 gain 19, 22, 23
					//respective timers rely on blade to be present before stopping at 0
					1, 1, 0,			109, 23, 103,
					
					//timers
					1, 1, 0,			50, 25, 60,
					1, 1, 0,			51, 25, 90,
					1, 1, 0,			52, 25, 120,
					1, 1, 0,			53, 25, 150,
					
					//timers to zero
					50, 4, 0,			20, 5, (int)Audio.NoSound,
					50, 4, 0,			50, 25, 150,
					
					51, 4, 0,			21, 5, (int)Audio.NoSound,
					51, 4, 0,			51, 25, 150,
					
					52, 4, 0,			22, 5, (int)Audio.NoSound,
					52, 4, 0,			52, 25, 150,
					
					53, 4, 0,			23, 5, (int)Audio.NoSound,
					53, 4, 0,			53, 25, 150,
					
					//counters
					20, 14, 1,			108, 27, (int)Audio.NoSound,
					20, 14, 2,			108, 27, 1,
					20, 14, 2,			20, 3, (int)Audio.NoSound,
					
					21, 14, 1,			107, 27, (int)Audio.NoSound,
					21, 14, 2,			107, 27, 1,
					21, 14, 2,			21, 3, (int)Audio.NoSound,
					
					22, 14, 1,			106, 27, (int)Audio.NoSound,
					22, 14, 2,			106, 27, 1,
					22, 14, 2,			22, 3, (int)Audio.NoSound,
					
					23, 14, 1,			105, 27, (int)Audio.NoSound,
					23, 14, 2,			105, 27, 1,
					23, 14, 2,			23, 3, (int)Audio.NoSound
					
			};
			// 1 + 4 + 8 + 12 rows = 25, and 25 × 6 = 150 ints.
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}

		new StageTimer(50, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(51, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(52, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageTimer(53, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		new StageCounter(20, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(21, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(22, ExecuteLayer.Layer0, RenderLayer.Layer0);
		new StageCounter(23, ExecuteLayer.Layer0, RenderLayer.Layer0);
		
		// Button y values 0.245, 0.495 and 0.745 are the midpoints between neighbouring drill rows
		// at 0.12, 0.37, 0.62 and 0.87; for example, (0.12 + 0.37) / 2 = 0.245.
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.745f)));
		new FinalButton(11, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.495f)));
		new FinalButton(12, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.245f)));
		
		BladeDesc b;
		//drill blades
		for(int i = 0 ; i < 4 ; ++i) {
			b = new BladeDesc();
			if (b != null) {
				b.mScale = 1.0f;
				b.mPos0.set (Game.mScreenX * (1.25f), Game.mScreenY * (0.12f + i * 0.25f));
				b.mPos1.set (Game.mScreenX * (1.80f), Game.mScreenY * (0.12f + i * 0.25f));
				b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI * 0.5f;
				b.mLayer = RenderLayer.Layer8 - i;
				b.mLockTime = 0.6f;
				b.mMoveBackTime = 0.7f;
				BladeGame.mBladeGame.createBlade ((int)(BladeNumbers.Bn_108-i), BladeType.Drill, b);
			}
		}
			
		//base, which causes revert to default state
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.9f;
			// Base 103 travels almost a full screen height, from 0.95 to 0.05, at x −0.6 widths,
			// and uses 2.0 for both lock and move-back times.
			b.mPos0.set(-Game.mScreenX * (0.6f), Game.mScreenY * (0.95f));
			b.mPos1.set(-Game.mScreenX * (0.6f), Game.mScreenY * (0.05f));
			b.mRot0 = b.mRot1 = -UnityEngine.Mathf.PI * 0.5f;
			b.mLayer = RenderLayer.Layer3;
			b.mLockTime = 2.0f;
			b.mMoveBackTime = 2.0f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_103, BladeType.Base, b);
		}
		
		//this bottom drill is needed for the others to reach the top
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 0.8f;
			// Drill 109 stays at x 0.5 widths, rotated π, and moves between −0.17 and −0.62
			// heights.
			b.mPos0.set (Game.mScreenX * (0.5f), -Game.mScreenY * (0.17f));
			b.mPos1.set (Game.mScreenX * (0.5f), -Game.mScreenY * (0.62f));
			b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI;
			b.mLayer = RenderLayer.Layer9;
			b.mLockTime = 0.5f;
			b.mMoveBackTime = 0.5f;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_109, BladeType.Drill, b);
		}

		StreamCreator.CloseCreatorStream();
	}
}
