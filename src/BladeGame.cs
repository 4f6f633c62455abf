/*
 * Runs one stage of the blade game. StartStage clears the previous stage and loadStage builds
 * blades through StageCreator and the RouteManager. execute then advances timers by Game.DT: it
 * reveals render layers one at a time, passes touches to blades from the top layer down, and after
 * gameOver waits before ending the stage. render draws the table and the revealed layers. The
 * static mBladeGame instance lets Record, Replay and FinalButton reach the running game.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class BladeGame
{
	/// <summary>
	/// Set by the constructor and cleared by Cleanup; static Record and Replay and other classes
	/// read the game through it, so only one instance should be live at a time.
	/// </summary>
	public static BladeGame mBladeGame ;
	
	Sprite mTable ;

	List<Blade> mBladeRoot = new List<Blade>();
	int[] mNum = new int[20];

	int mWasLoadStage ;
	
	public bool mGameOver ;
	public float mGameOverCnt ;
	
	VectF mGameOverPos;
	VectF mGameOverDir;
	/// <summary>
	/// Zero means idle. gameOver sets it to 1 and each render call then increments it, and past 61
	/// render stops drawing.
	/// </summary>
	int mGORenderCnt ;
	
	public static bool mNeedShadow = true;
	public static bool mNeedVibrate = true;
	
	bool mSkipRender;

	public static int mRequestedStage = -1 ;

	/// <summary>
	/// Kept in 0..1: setSlideSFX raises it and doSlideSFX decays it. execute pushes it to the Slide
	/// sound only when it differs from mPrevSlideVolume.
	/// </summary>
	float mSlideVolume ;
	int mSlideHandler ;
	float mPrevSlideVolume ;
	bool mRenderBlood ;
	
	int mPrevSkin = -1 ;
	
	bool mShowBlades ;
	float mShowBladesCnt ;
	/// <summary>
	/// Highest render layer currently revealed; render draws layers up to it, and Record and Replay
	/// store it as a string.
	/// </summary>
	int mShowBladesLayer ;
	
	float mPulse ;
	
	/// <summary>
	/// Empty means no stage is running, and execute does nothing past its first steps.
	/// </summary>
	string mActStage ;
	
	BloodyFinger mBloodyFinger ;
	
	GameObject mBloodParticle = null;

	public BladeGame()
	{
		mBladeGame = this ;
		
		mTable = null;
		
		mGameOver = false ;
		mGameOverCnt = 0 ;
		mRenderBlood = false;
		mGameOverPos = new VectF(Game.mScreenX/2f, Game.mScreenY/2f);
		mGameOverDir = new VectF(0, 1);
		
		mActStage = string.Empty;

		mShowBlades = false ;
		mShowBladesCnt = 0 ;
		mShowBladesLayer = (int)RenderLayer.RenderLayer11;
		
		mPulse = 0 ;
		
		mWasLoadStage = 0;
				
		StageCreator.init();
		
		mPrevStateRecord = string.Empty;
		
		mLevelStartAdvance = 0;
	}

	public void Cleanup()
	{
		mBladeRoot.Clear();

		mBladeGame = null;
		
		StageCreator.cleanup();
	}

	
	/// <summary>
	/// With no game over yet, it ends the game with null position and direction, so gameOver only
	/// stops the spin sound: no blood effect and no lost finger. The later StageDone call is still
	/// passed false.
	/// </summary>
	public void EarlyQuit()
	{
		Blade.stopSpinSfx();
		if (Game.mGame.mGameRecorder.IsPlayBack()) {
			Sfx.StopAllReplaySfx();
		}
		KillBloodyFinger();
		DestroyBloodParticle();
		HintSounds.SP.GameEnded();
		if (mGameOver == false) {
			mBladeGame.gameOver(true, null, null);
		}
		// Pushes the counter past both game-over waits (1.75 and 6.5 seconds), so the next execute
		// with a stage still set ends it at once.
		mGameOverCnt = 99999.0f;
		mGORenderCnt = 0;
		
		Game.mGame.SetStopGameRenderRequest(true);
		
		MainUI.SP.StartMainMenuMusic();
		MainUI.SP.BackToMainMenu();
		MainUI.SP.canvasGame.SetActive(false);
		
		if (mIsRecordingKitOn) {
			ReplayKit.StopRec(false);
			mIsRecordingKitOn = false;
		}
	}
					
	/// <summary>
	/// Starts the Slide loop at volume zero and keeps its handle for later volume changes. It also
	/// creates the BloodyFinger that the finger and particle cleanup methods use, so it must run
	/// before them.
	/// </summary>
	public void onStart()
	{
		mTable = new Sprite();
		mTable.loadSprite("table", 1);
		mTable.setScale(1.5f, 1);
		mTable.setOffsetTopLeft();
		
		mPrevSlideVolume = mSlideVolume = 0;
		mSlideHandler = Game.mGame.playSFX("Slide");
		Game.mGame.setSFXVolume(mSlideHandler, mSlideVolume);

		mBloodParticle = null;
		
		mGORenderCnt = 0;

		mSkipRender = false ;
		
		mBloodyFinger = new BloodyFinger();
		
		mPrevStateRecord = string.Empty;
		
		mLevelStartAdvance = 0;
	}
	
	public void DestroyBloodParticle()	
	{
		if (mBloodParticle != null) {
			GameObject.Destroy(mBloodParticle);
			mBloodParticle = null;
		}
		StopBloodyFinger();
	}
	
	int mLevelStartAdvance ;
	
	public void execute()
	{
		// loadStage sets this to 2, so the played-seconds timer is reset on the second execute
		// after loading (2 becomes 1, then 1 becomes 0).
		if (mLevelStartAdvance > 0) {
			if (--mLevelStartAdvance <= 0) {
				Game.mGame.initPlayedSec();
			}
		}
		
		Sfx.StartRecord();
		
		
		if (string.Empty == mActStage) {
			return ;
		}
		
		if (mPrevSlideVolume != mSlideVolume) {
			mPrevSlideVolume = mSlideVolume;
			Game.mGame.setSFXVolume(mSlideHandler, mSlideVolume);
		}
		
		doSlideSFX();
		
		Blade.checkSpinSfx();
		
		// After a loss with blood it waits 6.5 seconds while the bloody finger animates, after a
		// win 1.75 seconds. Then it reports the result, clears mActStage and stops ReplayKit
		// recording, passing true only for a win.
		if (mGameOver) {
			mGameOverCnt += Game.DT;
			float wTime;
			if (mRenderBlood) {
				wTime = 6.5f ;
				DoBloodyFinger();
			} else {
				wTime = 1.75f ;
			} 
			if (mGameOverCnt > wTime) {
				mGameOverCnt = -99999.0f;
				Game.StageDone(!mRenderBlood);
				mActStage = string.Empty ;
				
				if (mIsRecordingKitOn) {
					if (mRenderBlood) {
						ReplayKit.StopRec(false);
					} else {
						ReplayKit.StopRec(true);
					}
					mIsRecordingKitOn = false;
				}
			} 
			doSlideSFX();
		}
		else if (mShowBlades) {
			mShowBladesCnt -= Game.DT;
			if (mShowBladesCnt <= 0) {
				mShowBladesCnt = 0.45f ;
				Game.mGame.playSFX("Huss");
				mShowBladesLayer++;
				while (mShowBladesLayer < (int)RenderLayer.RenderLayer11 && 
					!Base.isActiveLayer((RenderLayer)mShowBladesLayer)) {
					mShowBladesLayer++;
				}
				if (mShowBladesLayer >= (int)RenderLayer.RenderLayer11) {
					mShowBladesLayer = (int)RenderLayer.RenderLayer11;
					mShowBlades = false ;
				}
			}
			doSlideSFX();
		}
		else {
			Game.mGame.countPlayedSec();
			if (Game.mGame.isTouch()) {
				// Walks layers from RenderLayer10 down to RenderLayer1, excluding RenderLayer0.
				// Each blade on an active layer gets every one of the 10 input slots that is not
				// cancelled, higher layers first.
				for (int i = (int)RenderLayer.RenderLayer10; i > (int)RenderLayer.RenderLayer0; i--) {
					RenderLayer wLayer = (RenderLayer)i;
					if (Base.isActiveLayer(wLayer)) {
						foreach (Blade blade in mBladeRoot) {
							if (blade.getLayer() == wLayer) {
								for (int j = 0; j < 10; j++) {
									if (Game.mGame.mInput[j].mState != TouchEvent.Cancel) {
										blade.handleInput(Game.mGame.mInput[j]);
									}
								}
							}
						}
					}
				}
			}
			Base.executeLayers();
		}
	
	}
	
	string mPrevStateRecord = string.Empty;
	
	/// <summary>
	/// Writes the revealed-layer state only when it changed since the last write, which keeps the
	/// replay stream small.
	/// </summary>
	public static void Record()
	{
		StateRecord wStateRecord = new StateRecord((ushort)StreamHelper.StreamIndex.GlobalIndex, mBladeGame.mShowBladesLayer.ToString());
		if (mBladeGame.mPrevStateRecord == wStateRecord.mState) {
			return;
		}
		Game.mGame.mGameRecorder.RecordState(wStateRecord);
		mBladeGame.mPrevStateRecord = wStateRecord.mState;
	}
	
	public static void Replay(StateRecord aStateRecord)
	{
		mBladeGame.mShowBladesLayer = int.Parse(aStateRecord.mState);
	}
	
	public void render()
	{
		if (mSkipRender) {
			return ;
		}
		
		VectF wPos = new VectF(0, 0);
		mTable.render(wPos);
		
		// Layers above mShowBladesLayer stay hidden until the reveal in execute reaches them.
		Base.renderLayers((RenderLayer)mShowBladesLayer);

		
		// About 60 frames after a game over, rendering stops and a stop-render request is sent.
		if (mGORenderCnt > 0)	{
			++mGORenderCnt;	
			if (mGORenderCnt > 61)	{
				Blade.stopSpinSfx();
				mGORenderCnt = 0;
				mSkipRender = true;
				Game.mGame.SetStopGameRenderRequest(true);
			}
		}
	}
	
	void PlayPain()
	{
		
		Game.mGame.playSFX("Squish");
		// Bit 3 of the random value picks the sound: rnd 8 gives k 1, which plays Pain2.
		int k = Game.rnd() >> 3;
		if ((k & 1) == 0) {
			Game.mGame.playSFX("Pain1");
		} else {
			Game.mGame.playSFX("Pain2");			
		}
		if (mNeedVibrate) {
			Handheld.Vibrate();
		}
	}

	void StartBloodyFinger()
	{
		mBloodyFinger.Init();
		isBloodyFinger = true;
	}

	bool isBloodyFinger;
	void DoBloodyFinger()
	{
		if (isBloodyFinger == false) {
			return;
		}
		mBloodyFinger.Process();
	}
	
	void StopBloodyFinger()
	{
		mBloodyFinger.Stop();
		isBloodyFinger = false;
	}
	
	public void KillBloodyFinger()
	{
		mBloodyFinger.Kill();	
		isBloodyFinger = false;
	}

	/// <summary>
	/// If both aPos and aDir are null it only stops the spin sound. Otherwise it stores them and
	/// either starts the bloody finger, counts a lost finger and spawns the blood effect, or cheers
	/// for a win. The analytics event is sent in every case.
	/// </summary>
	public void gameOver(bool aBlood, VectF aPos, VectF aDir)
	{
		Game.mGame.freeAllInput();
		
		Game.mGame.mGameRecorder.StopRecord(aBlood, aPos, aDir);
		
		mSlideVolume = 0;
		mGameOver = true;
		mGORenderCnt = 1;
		mRenderBlood = aBlood;
		
		// Any large negative value clamps the volume to 0 in setSlideSFX: here -9999 × 0.02 =
		// -199.98.
		setSlideSFX(-9999);
		
		HintSounds.SP.GameEnded();
		
		if (aPos == null && aDir == null) {
			Blade.stopSpinSfx();
		}
		else {
			mGameOverPos.set(aPos);
			mGameOverDir.set(aDir);
			if (aBlood) {
				StartBloodyFinger();
				Game.mGame.mGameSave.IncrementFingerLost(Game.mActualPackId);
				PlayPain();
				HintSounds.SP.PlaySound(HintSounds.HintType.FiveTries);
				
				if (Game.mGame.mGameSave.IsSkinEnabled(0)) {
					mBloodParticle = MyTools.AddChildPrefab(Game.mGame.mCanvas, "gfx/Effects/BloodSplatEffect_flowing_b");
				} else {
					mBloodParticle = MyTools.AddChildPrefab(Game.mGame.mCanvas, "gfx/Effects/BloodSplatEffect_flowing");
				}
				
				// Reached only when aDir alone was given, so a far-off point stands in for the
				// position.
				if (aPos == null) {
					aPos = new VectF(20000, 20000);
				}
				// Halves the position and flips Y: aPos (768, 1024) maps to (0, 0). When flipped,
				// X is mirrored, so mX 0 gives 384 instead of -384.
				Vector3 wPos = new Vector3(aPos.mX/2 - 384, 512 - aPos.mY/2);
				if (Game.mGame.mIsFlipped) {
					wPos.x = 768 - aPos.mX/2 - 384f;
				}
				mBloodParticle.transform.localPosition = wPos;
				// Assigning transform.parent keeps the world position, so the offset set under the
				// canvas carries over to the camera parent.
				mBloodParticle.transform.parent = Game.mGame.mUICamera.transform;
				mBloodParticle.transform.localScale = Vector3.one;
			} else {
				Blade.stopSpinSfx();
				Game.mGame.playSFX("Cheer2");
			}
			
			if (Game.mGame.mGameMode == GameMode.Play) {
				if (Game.IsPlayingChallenge()) {
					Game.mGame.mGameSave.Save(Game.mActualPackId, aBlood);
				}
			}
		}

		string gameLevel = MainUI.mAnalyticsLastStageName;		
		string printableName = string.Empty ;
		string groupName = string.Empty;
		int levelno = 0;
		// If the stage is not found, the analytics label becomes "Error: " followed by the raw
		// name.
		if (!StageBank.GetStageInfo(gameLevel, ref printableName, ref groupName, ref levelno)) {
			printableName = "Error: " + gameLevel;
		}
		
		string myEvent = "Level Over .Free";
		Dictionary<string, object> myParameters = new Dictionary<string, object>();
		myParameters.Add("PlayBack", Game.mGame.mGameRecorder.IsPlayBack());
		myParameters.Add("Pack ID", Game.mActualPackId);
		myParameters.Add("Level", printableName);
		myParameters.Add("Challenge", Game.IsPlayingChallenge());
		myParameters.Add("Win", !aBlood);
		myParameters.Add("Time", Game.mGame.mPlayedSec);
		Analytics.CustomEvent(myEvent, myParameters);

		mPrevSlideVolume = mSlideVolume = 0;
		Game.mGame.setSFXVolume(mSlideHandler, mSlideVolume);
	}
	
	/// <summary>
	/// True when every blade is Locked, and also when there are no blades.
	/// </summary>
	private bool isAllBladeDone()
	{
		foreach (Blade wBlade in mBladeRoot)
		{
			if (wBlade.mState != BladeState.Locked)
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// A blade counts as settled when it is Auto, Wait or Fall, or when its mLockTime is at least
	/// 999. An empty list returns true.
	/// </summary>
	public bool isAllBladeDroppedAndReseted()
	{
		foreach (Blade wBlade in mBladeRoot)
		{
			if (wBlade.mState != BladeState.Auto && wBlade.mState != BladeState.Wait && 
				wBlade.mState != BladeState.Fall && wBlade.mLockTime < 999)
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Blades whose bounds miss aPos0 are skipped. For the others it tests the center, four corners
	/// at 5/8 of the radius and swept circles of 1/8 radius along the square's sides. With
	/// FinalButton's radius 193 the corners sit 120.625 out and the sweep radius is 24.125.
	/// </summary>
	public bool isAllBladeGone(VectF aPos0, VectF aPos1, float aRadius)
	{
		foreach (Blade wBlade in mBladeRoot)
		{
			if (aPos0.mX < wBlade.mXMin || aPos0.mX > wBlade.mXMax ||
				aPos0.mY < wBlade.mYMin || aPos0.mY > wBlade.mYMax) {
				continue ;
			}
			
			if (wBlade.isIn(aPos0)) {
				return false;
			}
			
			float wRad1 = aRadius / 8;
			float wRad2 = aRadius * 5 / 8;
			
			VectF wPos1 = new VectF(aPos0);
			wPos1.mX -= wRad2;
			wPos1.mY -= wRad2;
			if (wBlade.isIn(wPos1)) {
				return false;
			}
			VectF wPos2 = new VectF(aPos0);
			wPos2.mX += wRad2;
			wPos2.mY -= wRad2;
			if (wBlade.isIn(wPos2)) {
				return false;
			}
			if (! wBlade.checkCircleClear(wPos1, wPos2, wRad1)) {
				return false;
			}
			VectF wPos3 = new VectF(aPos0);
			wPos3.mX += wRad2;
			wPos3.mY += wRad2;
			if (wBlade.isIn(wPos3)) {
				return false;
			}
			if (! wBlade.checkCircleClear(wPos2, wPos3, wRad1)) {
				return false;
			}
			VectF wPos4 = new VectF(aPos0);
			wPos4.mX -= wRad2;
			wPos4.mY += wRad2;
			if (wBlade.isIn(wPos4)) {
				return false;
			}
			if (! wBlade.checkCircleClear(wPos3, wPos4, wRad1)) {
				return false;
			}
			if (! wBlade.checkCircleClear(wPos4, wPos1, wRad1)) {
				return false;
			}
		}
		return true;
	}
	
	public void removeAllBlade()
	{
		// Iterates backwards so removing entries does not shift the ones still to visit; each
		// blade is killed in Base before it leaves the list.
		for (int i = mBladeRoot.Count - 1; i >= 0; i--) {
			Base.kill(mBladeRoot[i]);
			mBladeRoot.Remove(mBladeRoot[i]);
		}
	}
	
	/// <summary>
	/// Returns the first blade whose control id matches, or null.
	/// </summary>
	public Blade getBlade(int aId)
	{
		foreach (Blade blade in mBladeRoot)	{
			if (blade.mControlData.mId == aId) {
				return blade ;
			}
		}
		return null ;
	}
	
	public void setSlideSFX(float aVal)
	{
		// Adds 2% of aVal and clamps to 0..1: aVal 10 adds 0.2.
		mSlideVolume += aVal * 0.02f;
		if (mSlideVolume < 0) {
			mSlideVolume = 0;
		}
		if (mSlideVolume > 1) {
			mSlideVolume = 1;
		}
	}
	
	public void createBlade(int aUnicId, BladeType aType, BladeDesc aDesc)
	{
		// Registers the blade with StreamCreator before building it. The blade executes on Layer0
		// and renders on the layer in its description, and buildIt runs before setup.
		StreamCreator.AddBlade(aUnicId, aType, aDesc);
		Blade wBlade = new Blade((ushort)aUnicId, ExecuteLayer.Layer0, aDesc.mLayer);
		if (wBlade != null) {
			mBladeRoot.Add(wBlade);
			wBlade.buildIt(aType, aDesc);
			wBlade.setup(aDesc);
		}
	}

	public void cleanupStage()
	{
		// FinalButton picks its master as the first button constructed after mButtons is reset
		// here, so this must run before a stage creates buttons.
		FinalButton.mButtons = 0;
		FinalButton.mActiveButtons = 0;
		
		removeAllBlade();
				
		Base.cleanup();

		RouteManager.mRouteManager = null;
	}

	bool mIsRecordingKitOn = false;
		
	public void StartStage(string aStageName)
	{
		// If the recorder fails to initialize, it returns without clearing the running stage.
		if (Game.mGame.mGameRecorder.GameRecorderInit() == false) {
			return;
		}
		
		cleanupStage();
		
		Game.mGame.SetStopGameRenderRequest(false);
		
		if (Game.IsPlayingChallenge() && !Game.mGame.mGameRecorder.IsPlayBack()) {
			Game.mGame.mGameSave.SetActStage(Game.mActualPackId, aStageName);
		}
		
		if (!Game.mGame.mGameRecorder.IsPlayBack()) {
			HintSounds.SP.PlaySound(HintSounds.HintType.ISeeWhatYouSee);
		}
		
		mActStage = aStageName ;
		
		loadStage(mActStage);

		mGORenderCnt = 0;
		mGameOverCnt = 0 ;
		mGameOver = false;
		mSkipRender = false;
		
		mIsRecordingKitOn = false;
		// Screen recording starts only when the ReplayKit preference is 1 and ReplayKit reports it
		// is available.
		if ((PlayerPrefs.GetInt("ReplayKit", 0) == 1)
			&& ReplayKit.IsAvailableReplayKit()) {
			mIsRecordingKitOn = true;
			ReplayKit.StartRec();
		}
	}

	private void loadStage(string aStage)
	{
		Game.freeMemory();
		
		Blade.stopSpinSfx();
		mPulse = 0;
		
		++mWasLoadStage;
		
		
		mBladeGame.setSlideSFX(-9999);
		
		if (mPrevSkin != Game.mGame.mGameSave.GetSkin(Game.mActualPackId)) {
			mPrevSkin = Game.mGame.mGameSave.GetSkin(Game.mActualPackId);
		}
		
		Game.mGame.freeAllInput();
		
		mRenderBlood = false;
		
		startShowBlades();
		
		// The route manager is created before the stage is built. The STAGEINIT event is sent
		// after the stage exists, and init events are processed last.
		new RouteManager();

		StageCreator.createStage(aStage);
		
		sendInitEvent();
		
		RouteManager.mRouteManager.processInitEvents();
		
		mLevelStartAdvance = 2;
	}

	private void startShowBlades()
	{
		mShowBlades = true ;
		mShowBladesCnt = 0.5f ;
		mShowBladesLayer = (int)RenderLayer.RenderLayer1;
	}
	
	private void doSlideSFX()
	{
		if (mSlideVolume > 0)
		{
			// Decays by 0.05 plus 20% per call: 1 becomes 0.75, then 0.55, then 0.39. In the
			// game-over and reveal branches of execute it runs twice per call.
			mSlideVolume -= 0.05f + (mSlideVolume * 0.2f);
			if (mSlideVolume < 0) {
				mSlideVolume = 0;
			}			
		}
	}
	
	private void sendInitEvent()
	{
		ControlData wCtrlData = new ControlData();
		// The stage-init event is addressed to the route stream index with value 0.
		wCtrlData.mId = (ushort)StreamHelper.StreamIndex.RouteIndex;
		wCtrlData.mEvent = (byte)ControlEvent.STAGEINIT;
		wCtrlData.mValue = 0;
		if (RouteManager.mRouteManager != null) {
			RouteManager.mRouteManager.processEvent(wCtrlData);
		}
	}
}
