/// <summary>
/// Sets up a stage with one centred final button and four blades whose behaviour comes from a
/// seven-row rule table loaded first. Rows keyed on source 1 act on blades 105, 109 and 110 at
/// start-up, and rows keyed on blades 105 and 110 react to those blades. The blade ids used in the
/// table must match the numbers given to createBlade.
/// </summary>
public class Creator_ButchersRevenge : StageCreator {
	public Creator_ButchersRevenge() {}
	public override string getName() {
		return "Butcher's Revenge";
	}
		
	public override string getDispName() {
		return "Butcher's Revenge";
	}

	public override string getHint() {
		return "Careful now, that cleaver is hiding a nasty secret behind it.";
	}
	
	public override int getDifficulty() {
		return LevelDifficulty.Nightmare;
	}
		
	public override void createStage() {
		StreamCreator.OpenCreatorStream(this);

		{
			// The 42 ints make 7 rows, and rows split at every sixth int regardless of line
			// layout. The twelve-int line after "cleaver drop drill" is therefore two rows: a
			// start-up row for blade 110, and a row keyed on blade 105 with code 22 that acts on
			// blade 109.
			int[] rt = {
					//blade drill reset cleaver
					1, 1, 0,			105, 32, 30056,
					1, 1, 0,			109, 32, 41325,
					
					//blade drill lose the bones
					1, 1, 0,			105, 3, 550,
					//cleaver drop drill
					1, 1, 0,			110, 19, (int)Audio.NoSound,		105, 22, (int)Audio.NoSound,		109, 19, (int)Audio.NoSound,
					
					
					//reset
					105, 13, (int)Audio.NoSound,	105, 3, 550,
					110, 13, (int)Audio.NoSound,		110, 19, (int)Audio.NoSound,
					};
			// The last two rows reapply start-up actions (105 with 3, 550 and 110 with 19)
			// whenever blades 105 and 110 report code 13.
			RouteManager.mRouteManager.loadRuleTableL(rt.Length / 6, rt);
		}
			
		new FinalButton(10, ExecuteLayer.Layer0, RenderLayer.Layer0, new VectF(Game.mScreenX * (0.5f), Game.mScreenY * (0.5f)));
			
		BladeDesc b;
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			b.mPos0.set(Game.mScreenX * (0.44f), Game.mScreenY * (1.2f));
			b.mPos1.set(Game.mScreenX * (0.44f), Game.mScreenY * (1.4f));
			b.mRot1 = b.mRot0 = 0.08f;
			b.mLayer = RenderLayer.Layer5;
			b.mLockTime = 0.7f;
			b.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade((int)BladeNumbers.Bn_105, BladeType.BoneKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			// Blade 104 keeps the same position in both states and only turns from 0 to 0.3
			// radians.
			b.mPos0.set (Game.mScreenX * (0.5f), Game.mScreenY * (1.2f));
			b.mPos1.set (Game.mScreenX * (0.5f), Game.mScreenY * (1.2f));
			b.mRot0 = 0;
			b.mRot1 = 0.3f;
			b.mLayer = RenderLayer.Layer4;
			b.mLockTime = 0.7f;
			b.mMoveBackTime = 0.8f;
			BladeGame.mBladeGame.createBlade((int)BladeNumbers.Bn_104, BladeType.BoneKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			b.mPos0.set (Game.mScreenX * (0.27f), Game.mScreenY * (2.0f));
			b.mPos1.set (Game.mScreenX * (0.27f), Game.mScreenY * (1.0f));
			b.mRot1 = b.mRot0 = 0.0f;
			b.mLayer = RenderLayer.Layer9;
			b.mLockTime = 0.4f;
			b.mMoveBackTime = 0.8f;
			b.mAuto = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_109, BladeType.BoneKnife, b);
		}
			
		b = new BladeDesc();
		if (b != null) {
			b.mScale = 1.0f;
			// Cleaver 110 sits at x 1.4 widths, is silent and auto, and moves only 0.05 height. It
			// is the blade the start-up and reset rows act on with code 19.
			b.mPos0.set(Game.mScreenX * (1.4f), Game.mScreenY * (0.95f));
			b.mPos1.set (Game.mScreenX * (1.4f), Game.mScreenY * (1.0f));
			b.mRot0 = b.mRot1 = UnityEngine.Mathf.PI * 0.5f;
			b.mLayer = RenderLayer.Layer10;
			b.mLockTime = 2.0f;
			b.mMoveBackTime = 2.0f;
			b.mSilent = true;
			b.mAuto = true;
			BladeGame.mBladeGame.createBlade ((int)BladeNumbers.Bn_110, BladeType.Cleaver, b);
		}

		StreamCreator.CloseCreatorStream();
	}
}
