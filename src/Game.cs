/*
 * Runs the game as a scene singleton. Awake and Start register sounds, load the save data and
 * create the BladeGame app. Each frame, Update polls touches into a pool of ten InputData slots,
 * steps the app and records the frame. OnPostRender then draws the app, the queued finger sprites
 * and any GL debug lines. The class also tracks challenge state and played time, reports completed
 * challenge packs through WWWConnection, and provides a seeded linear congruential random
 * generator. Most static helpers go through mGame, so they need Awake to have run.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Linq;

public class Game : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy. StartStage, StageDone, drawLine and drawRect
    /// dereference it without a null check; only SetFlip checks it.
    /// </summary>
    public static Game mGame = null;
    public static float DT = 1.0f / 30.0f;
    public const float PI = (float)System.Math.PI;
    public static VectF mDebugV1 = new VectF(50, 50);
    public static VectF mDebugV2 = new VectF(50, 100);
    public static VectF mDebugV3 = new VectF(50, 150);
    public static VectF mDebugCircle = new VectF(0, 0);
    public static float mDebugCircleRadius = 0;

    public delegate void StageDoneEventHandler(bool aSolved);
    public event StageDoneEventHandler StageFinished;
    /// <summary>
    /// A 15-bit mask, 0x7FFF. rnd uses it with &amp; and sRnd uses it with %.
    /// </summary>
    private const int RNDMAX = 32767;

    /// <summary>
    /// Shared state of the random generator. Start reseeds it, setRndSeed overrides it, and each
    /// rnd or sRnd call overwrites it with the next state.
    /// </summary>
    public static int mRndSeed = 4268882;

    public GameMode mGameMode = GameMode.NOP;

    public GameObject mUICamera;
    private Camera mGUICamera;
    public GameObject mCanvas;
    public GameObject mDisplayRect;

    public SO_LevelPacks[] mLevelPacks = null;

    // input
    public const int MAXINPUT = 10;
    /// <summary>
    /// A fixed pool of MAXINPUT slots. A slot whose mState is TouchEvent.Cancel is free. chckInput
    /// claims slots for new touches and releases slots that were not refreshed in the current poll.
    /// </summary>
    public InputData[] mInput;
    /// <summary>
    /// Incremented once per chckInput call. Each slot updated in a poll is stamped with it, which
    /// is how stale slots are found.
    /// </summary>
    public int mPollCnt;
    /// <summary>
    /// Touch positions are first normalised to this 768x1024 layout and then passed to getWorldPos.
    /// </summary>
    private static readonly float LX = 768;
    private static readonly float LY = 1024;

    /// <summary>
    /// Game space is twice the layout size, 1536x2048. Awake recomputes these four values from LX
    /// and LY.
    /// </summary>
    public static float mScreenX = 768 * 2;
    public static float mScreenY = 1024 * 2;
    public static float mHalfScreenX = mScreenX / 2;
    public static float mHalfScreenY = mScreenY / 2;

    public bool mIsFlipped;

    /// <summary>
    /// The number of valid entries in mNewTouchBuff. chckInput adds one per accepted new touch, up
    /// to MAXINPUT, and Update subtracts one each frame.
    /// </summary>
    public int mNewTouch;
    public VectF[] mNewTouchBuff;

    private Sprite mSprite;
    private float mPlayedSecCnt = 0;
    public float mPlayedSec = 0;

    public static string mActualPackId = string.Empty;
    private static bool mIsPlayingChallenge = false;

    /// APPs
    public BladeGame theApp = null;

    private Camera mCamera;
    private bool mStopGameRenderRequest;

    public GameRecorder mGameRecorder;

    public WWWConnection mWWWConnection;
    public PackMan mPackMan;
    public GameSave mGameSave;

    public static void SetPlayingChallenge(bool aOnOff)
    {
        mIsPlayingChallenge = aOnOff;
    }
    public static bool IsPlayingChallenge()
    {
        return mIsPlayingChallenge;
    }
    public void SetStopGameRenderRequest(bool aOnOff)
    {
        mStopGameRenderRequest = aOnOff;
    }

    void OnDestroy()
    {
        mGame = null;
        theApp.Cleanup();
    }

    public static void freeMemory()
    {
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    public static void StartStage(string aStage)
    {
        mGame.theApp.StartStage(aStage);
    }

    public static void StageDone(bool aSolved)
    {
        // Raises StageFinished directly, so at least one subscriber must be attached before a
        // stage ends.
        mGame.StageFinished(aSolved);
    }

    /// <summary>
    /// Mirrors the whole display horizontally by setting the rect's x scale to -1 or 1. The same
    /// flag makes getWorldPos mirror touch X so input lines up with the flipped image.
    /// </summary>
    public static void SetFlip(bool aFlip)
    {
        if (mGame != null)
        {
            RectTransform rt = mGame.mDisplayRect.GetComponent<RectTransform>();
            Vector3 s = rt.localScale;
            if (aFlip)
            {
                s.x = -1;
            }
            else
            {
                s.x = 1;
            }
            rt.localScale = s;
            mGame.mIsFlipped = aFlip;
        }
    }

    void Awake()
    {
        Application.targetFrameRate = 60;
        mGame = this;

        string aPrevVersion = PlayerPrefs.GetString("mGameVersion", "none");
        // In non-release builds, a changed version string wipes all PlayerPrefs and the persistent
        // Replays folder. Serial_ID is read first and written back, so it survives the wipe.
        if (!MainUI.mIsReleaseVersion && aPrevVersion != MainUI.mGameVersion)
        {
            int aSerialId = PlayerPrefs.GetInt("Serial_ID", 0);
            PlayerPrefs.DeleteAll();
            Debug.Log("<<<Prev Prefs Deleted>>>");
            PlayerPrefs.SetString("mGameVersion", MainUI.mGameVersion);
            PlayerPrefs.SetInt("Serial_ID", aSerialId);
            PlayerPrefs.Save();
            string aReplayPath = Path.Combine(Application.persistentDataPath, "Replays");
            if (Directory.Exists(aReplayPath))
            {
                Directory.Delete(aReplayPath, true);
            }
        }

        /// Create Singletons
        new IAPManager();
        // These constructors are called only for their side effects; their results are not stored
        // here.
        new StageBank();

        mGUICamera = mUICamera.GetComponent<Camera>();
        mCamera = GetComponent<Camera>();

        Sfx.CreateSfxPlayer("sfx/");

        // Registers each sound key against its file name under "sfx/". These keys are the strings
        // later passed to playSFX.
        Sfx.AddSfx("Pain1", "aaaa", true, false, false);
        Sfx.AddSfx("Pain2", "auuu", true, false, false);
        Sfx.AddSfx("Cheer1", "cheer", true, false, false);
        Sfx.AddSfx("Cheer2", "cheerB", true, false, false);
        Sfx.AddSfx("Huss", "huss1", true, false, false);
        Sfx.AddSfx("Squish", "squish", true, false, false);
        Sfx.AddSfx("Katt", "katt1", true, false, false);
        Sfx.AddSfx("Ready", "ready", true, false, false);
        Sfx.AddSfx("Down", "down", true, false, false);
        Sfx.AddSfx("Move", "move", true, false, false);
        Sfx.AddSfx("Title", "splaf", true, false, false);
        Sfx.AddSfx("On", "on", true, false, false);
        Sfx.AddSfx("SpinStart", "spinin", true, false, false);
        Sfx.AddSfx("SpinStop", "spinout", true, false, false);
        Sfx.AddSfx("Slide", "sliding", true, true, false);
        Sfx.AddSfx("Spin", "spinloop", true, true, false);
        Sfx.AddSfx("Glass", "thick-glass", true, false, false);

        Sfx.AddSfx("Music", "24 Blood Theme", true, true, true);
        Sfx.AddSfx("MusicMain", "DEXTER_THEME", true, true, true);

        // Recomputed here so the half sizes used by drawLine and drawRect match the screen size
        // before any rendering.
        mScreenX = LX * 2;
        mScreenY = LY * 2;
        mHalfScreenX = mScreenX / 2;
        mHalfScreenY = mScreenY / 2;

        mWWWConnection = gameObject.AddComponent<WWWConnection>();
        mPackMan = new PackMan();
        mGameSave = new GameSave();
        mGameSave.Load();
    }

    void Start()
    {
        mGameSave = new GameSave();
        mGameSave.Load();

        // The seed is 4268882 times a factor from 1 to 77778. Large factors overflow int and wrap
        // under C#'s default unchecked arithmetic. The result still only seeds the generator.
        int aSeed = 4268882 * (int)(1.0f + UnityEngine.Random.value * 77777);
        mRndSeed = aSeed;

        mInput = new InputData[Game.MAXINPUT];
        for (int i = 0; i < Game.MAXINPUT; i++)
        {
            mInput[i] = new InputData();
        }

        mNewTouchBuff = new VectF[Game.MAXINPUT];
        mNewTouch = 0;

        mStopGameRenderRequest = false;

        // startGame creates and starts BladeGame. mGameMode stays NOP afterwards, so Update does
        // nothing until something else sets Play or Replay.
        startGame();
        mGameMode = GameMode.NOP;

        mSprite = new Sprite();
        mSprite.loadSprite("finger");

        mGameRecorder = new GameRecorder();
    }

	readonly Vector2[] dummyInputs = new Vector2[1+Game.MAXINPUT];

	#region Corr
    private void Corrector()
    {
        var reader = File.OpenText("HintData.txt");
        string aAll = reader.ReadToEnd();
        string[] lines = aAll.Split("\n"[0]);
        Debug.Log(">>>>>>>" + lines.Length);
        
        string strAll = string.Empty;
        
        var reader2 = File.OpenText("lector.txt");
        string aAll2 = reader2.ReadToEnd();
        string[] lines2 = aAll2.Split("\n"[0]);
        Debug.Log("Lector>>>>>>>" + lines2.Length);
        
        for (int i = 0; i < lines.Length; i++)
        {
            strAll += lines[i] + ">>";
            string[] parts = lines[i].Split(","[0]);
            Debug.Log(">>>>>>>\n" + parts[1]);
            bool found = false;
            for (int j = 0; j < lines2.Length; j++)
            {
                string aName = parts[1].Substring(28);
                int hasName = lines2[j].IndexOf(aName);
                if (hasName == 2)
                {
                    int nam = lines2[j].IndexOf("t:");
                    if(nam > 2)
                    {
                        strAll += lines2[j].Substring(nam + 2);
                        found = true;
                        break;
                    }
                }
            }
            if(!found)
            {
                strAll += "XXXXXX";
            }
            strAll += "\n";
        }
        Debug.Log(">>>>>>>\n" + strAll);
    }
    
    private void InDevPacks() {
        
        var aAll = GetAllStages();
        Debug.Log("InDevPacks All:" + aAll.Count );
        
        RemoveFromPack(ref aAll, "P1");
        Debug.Log("-Pack1:" + aAll.Count);
        
        RemoveFromPack(ref aAll, "P2");
        Debug.Log("-Pack2:" + aAll.Count);
        
        RemoveFromPack(ref aAll, "P3");
        Debug.Log("-Pack3:" + aAll.Count);

        string str = string.Empty;
        for (int i = 0; i < aAll.Count; i++) {
            str = str + aAll[i] + "\n";
        }
        Debug.Log(aAll.Count + ": UnAssigned:\n" + str);
        
        RemoveFromPack(ref aAll, "P4");
        Debug.Log("-Pack4:" + aAll.Count);
    }
    
    private void RemoveFromPack(ref List<string> aAll, string aPackId) {

        string[] stgs = mPackMan.GetStages(aPackId);
        for (int i = 0; i < stgs.Length; i++) {
            bool found = false;
            for (int j = 0; j < aAll.Count; j++) {
                if (stgs[i] == aAll[j]) {
                    aAll.RemoveAt(j);
                    found = true;
                    break;
                }
            }
            if (!found) {
                Debug.LogWarning("No Find---->" + stgs[i]);
            }
        }
    }
    
    private List<string> GetAllStages() {
        var a = Resources.LoadAll("stages");
        var aLst = new List<string>();
        for(int i= 0; i < a.Length; i++) {
            aLst.Add(a[i].name);
        }
        return aLst;
    }
    #endregion

    public void CreateAllStageFiles() {
        // Instantiates every concrete StageCreator subclass by reflection, sorted by ordinal type
        // name. The sort makes construction order independent of the order GetTypes returns.
        // Afterwards StageCreator.getStageCount reports how many stages to build.
        foreach (System.Type aType in typeof(StageCreator).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(StageCreator)) && !t.IsAbstract).OrderBy(t => t.Name, System.StringComparer.Ordinal)) {
            System.Activator.CreateInstance(aType);
        }
        int aCnt = StageCreator.getStageCount();
        Debug.Log("CreateAllStageFiles: " + aCnt);
        // Builds each stage by index and calls cleanupStage on the app after each one, so no stage
        // state carries into the next.
        for (int i = 0; i < aCnt; i++) {
            RouteManager aRoutes = new RouteManager();
            string aName = StageCreator.createStage(i);
            theApp.cleanupStage();
            Debug.Log(i + ". Stage: " + aName);
        }
    }

    private void startGame()
    {
        theApp = new BladeGame();
        theApp.onStart();
    }

    void Update()
    {
        // In Play mode, input is polled, the app steps once and the recorder captures the frame.
        // In Replay mode only chckInput runs, which feeds recorded input when the recorder is in
        // playback.
        switch (mGameMode)
        {
            case GameMode.Play:
                chckInput();
                theApp.execute();
                mGameRecorder.Capture();
                break;
            case GameMode.Replay:
                chckInput();
                break;
            default:
                break;
        }

        // Runs after the mode switch, so a touch added in this frame stays visible to isTouched
        // for at least this frame's execute.
        if (mNewTouch > 0)
        {
            mNewTouch--;
        }
    }

    void doRenderGame()
    {
        if(mGameMode != GameMode.NOP)
        theApp.render();
        
        // Finger sprites queued with addFinger are drawn once and then cleared. Callers must
        // re-add them every frame for them to stay visible.
        for (int i = 0; i < mFingerList.Count; i++)
        {
            mSprite.render(mFingerList[i]);
        }
        mFingerList.Clear();
    }

    void OnRenderObject()
    {
    }

    void OnPostRender()
    {
        doRenderGame();

        // Keeps the camera's enabled state in step with mStopGameRenderRequest, changing and
        // logging it only when it differs.
        if (mStopGameRenderRequest)
        {
            if (mCamera.isActiveAndEnabled)
            {
                mCamera.enabled = false;
                Debug.Log("Cam disabled...");
            }
        }
        else
        {
            if (!mCamera.isActiveAndEnabled)
            {
                mCamera.enabled = true;
                Debug.Log("Cam enabled...");
            }
        }
    }

    public void NoMoreStage() {

        // Only a live challenge, not a replay, uploads the result and clears the saved resume
        // stage. Clearing it makes IsPendingChallenege return false for this pack. The upload
        // result arrives later in OnSendPackCompleted.
        if (IsPlayingChallenge() && !mGame.mGameRecorder.IsPlayBack()) {
            PackCompletedData aData = new PackCompletedData();
            aData.mTime = mGameSave.GetPlayedSec(mActualPackId);
            aData.mFingerCut = mGameSave.GetFingerLost(mActualPackId);
            aData.mAllFingerCut = mGameSave.GetAllFingerLost();
            aData.mPackId = mActualPackId;
            aData.mSkin = mGameSave.GetSkin(mActualPackId);
            aData.mSerial = mGameSave.GetSerial(mActualPackId);

            mWWWConnection.SendPackCompleted(aData, OnSendPackCompleted);

            MainUI.SP.LastStageDone(true);
            mGameSave.SetActStage(mActualPackId, null);
            mGameSave.Save();
            SetPlayingChallenge(false);

        } else {
            MainUI.SP.LastStageDone(false);    
        }
    }

    private int SendState;
    System.Collections.IEnumerator LogGen()
    {
        PackCompletedData aData = new PackCompletedData();

        string me = aData.mUID;
        string myName = aData.mPlayerName;
        
        aData.mDeviceModel = "EditorLogGen";
        aData.mLanguage = Language.HUN.ToString();
        aData.mSkin = 0;
        aData.mPackId = "P1";
        aData.mSerial = 0;

        for (int i = 0; i < Game.MAXINPUT; i++) {
            aData.mUID = aData.mPackId + "LogGenUID-" + (Game.MAXINPUT + i);
            aData.mPlayerName = "LogGen" + (Game.MAXINPUT + i);
            aData.mTime = (Game.MAXINPUT + i);
            aData.mFingerCut = Random.Range(0, Game.MAXINPUT);
            aData.mAllFingerCut = Random.Range(100,500);
            mWWWConnection.SendPackCompleted(aData, OnLogGenCompleted);
            SendState = 0;
            while (SendState == 0) {
                yield return new WaitForSeconds(0.1f);   
            }
            
            if (SendState < 0) {
                Debug.LogError("LogGen Failed: " + i);
                yield break;
            }
        }

        aData.mUID = me;
        aData.mPlayerName = myName;
        aData.mTime = 50;
        aData.mFingerCut = 3;
        aData.mAllFingerCut = 200;
        
        mWWWConnection.SendPackCompleted(aData, OnLogGenCompleted);
        SendState = 0;
        while (SendState == 0) {
            yield return new WaitForSeconds(0.1f);   
        }
        
        if (SendState < 0) {
            Debug.LogError("LogGen Failed: ME");
            yield break;
        }
        
        for (int i = 0; i < Game.MAXINPUT; i++) {
            aData.mUID = "LogGenUID-" + (50 + i);
            aData.mPlayerName = "LogGen" + (50 + i);
            aData.mTime = (50 + i);
            aData.mFingerCut = Random.Range(0, Game.MAXINPUT);
            aData.mAllFingerCut = Random.Range(100,500);
            mWWWConnection.SendPackCompleted(aData, OnLogGenCompleted);
            SendState = 0;
            while (SendState == 0) {
                yield return new WaitForSeconds(0.1f);   
            }
            
            if (SendState < 0) {
                Debug.LogError("LogGen Failed B: " + i);
                yield break;
            }
        }
    }
    private void OnLogGenCompleted(bool aOk) {
        if (aOk) {
            SendState = 1;
        } else {
            SendState = -1;
        }
    }
    private void OnSendPackCompleted(bool aOk)
    {
        Debug.Log("OnSendPackCompleted: " + aOk);
        MainUI.SP.LastStageDoneUploading(aOk);
    }

    public void StartChallenege()
    {
        mGameSave.Reset(mActualPackId);
        // Beyond resetting the pack's save entry, the "DC" pack also stores the current daily
        // challenge id from the connection as its serial.
        if (mActualPackId == "DC")
        {
            mGameSave.SetSerial(mActualPackId, mWWWConnection.mDailyChellenegeId);
        }
    }

    public bool IsPendingChallenege(string aPackId)
    {
        // A challenge counts as pending when its saved current stage is neither null nor empty.
        return (mGameSave.GetActStage(aPackId) != null && mGameSave.GetActStage(aPackId)!=string.Empty);
    }

    public string GetPendingChallenegeStage(string aPackId)
    {
        return mGameSave.GetActStage(aPackId);
    }

    public InputData getFreeInput()
    {
        // Returns the first free slot in array order, or null when all MAXINPUT slots are in use.
        // In that case chckInput drops the new touch.
        for (int i = 0; i < MAXINPUT; i++)
        {
            if (mInput[i].mState == TouchEvent.Cancel)
            {
                return mInput[i];
            }
        }
        return null;
    }

    public InputData getInput(int aId)
    {
        // Matches only active slots, so a finger id left in a freed slot is never returned.
        for (int i = 0; i < MAXINPUT; i++)
        {
            if (mInput[i].mState!= TouchEvent.Cancel && mInput[i].mId == aId)
            {
                return mInput[i];
            }
        }
        return null;
    }

    List<VectF> mFingerList = new List<VectF>();

    public void addFinger(VectF aPos)
    {
        mFingerList.Add(aPos);
    }

    VectF getWorldPos(float aScreenX, float aScreenY)
    {
        VectF aResult = new VectF();

        // X scales linearly from the 0..768 layout to 0..1536 game units and is mirrored when the
        // display is flipped. Y is measured from the centre and inverted, so game Y grows
        // downward. aFactor stretches Y to the width-based 4:3 height. For a 1080x2400 camera the
        // band is 2400-1440=960 and the factor is 2400/1440≈1.667.
        aResult.mX = aScreenX * mScreenX / 768;
        if(mIsFlipped)
        {
            aResult.mX = mScreenX - aResult.mX;
        }
        
        float aBlackBandSize = mGUICamera.pixelHeight - mGUICamera.pixelWidth * 4f / 3f;
        float aFactor = mGUICamera.pixelHeight / (mGUICamera.pixelHeight - aBlackBandSize);
        aResult.mY = mScreenY / 2 - (aScreenY - 512) * (mScreenY / 1024) * aFactor;

        // Kikerekitjük a koordinátákat
        float aCoordFuzz = 0.33333f;
        // Snaps both coordinates to a grid of about 3 units. For example, 100 becomes
        // round(33.333)=33, which divides back to about 99.
        aResult.mX = Mathf.Round(aResult.mX * aCoordFuzz) / aCoordFuzz;
        aResult.mY = Mathf.Round(aResult.mY * aCoordFuzz) / aCoordFuzz;

        return aResult;
    }

    private bool IsValidInput(VectF aWorldPos)
    {
        // Accepts Y only within 3% outside the play area, from -61.44 to 2109.44 at 2048 height.
        // Callers then clamp accepted values to 0..mScreenY.
        if (aWorldPos.mY < mScreenY * -0.03f || aWorldPos.mY > mScreenY * 1.03f)
        {
            return false;
        }
        return true;
    }
    void chckInput()
    {
        mPollCnt++;
        if (mGameRecorder.IsPlayBack())
        {
            mGameRecorder.Replay();
        } else {
	        // Ended or cancelled touches are skipped, so their slots miss this poll's stamp and
	        // are released by the sweep at the end of the method.
	        foreach (Touch aTouche in Input.touches)
	        {
	            if(aTouche.phase == TouchPhase.Ended || aTouche.phase == TouchPhase.Canceled)
	                continue;
	
	            InputData aInput = getInput(aTouche.fingerId);
	
	            // A Began phase, or a finger id that has no slot yet, claims a new slot. Such
	            // touches are recorded with true. Moves of tracked fingers update their existing
	            // slot and are recorded with false.
	            if (aTouche.phase == TouchPhase.Began || aInput == null)
	            {
	                aInput = getFreeInput();
	                if (aInput != null)
	                {
	                    VectF aTPos = getWorldPos(aTouche.position.x / Screen.width * LX, aTouche.position.y / Screen.height * LY);

	                    if ( IsValidInput(aTPos) ){
	                        aTPos.mY = Mathf.Clamp(aTPos.mY, 0, mScreenY);
	
	                        aInput.mPollCnt = mPollCnt;
	                        aInput.mState = TouchEvent.Begin;
	                        aInput.mId = aTouche.fingerId;

	                        mGameRecorder.RecordInput(new Vector2(aTPos.mX, aTPos.mY), aInput.mId, true);

	                        // Start, current and previous positions all begin at the touch point,
	                        // so the first move's delta is measured from there.
	                        aInput.mIStartPosX = aInput.mIPosX = aInput.mIPrevPosX = aTPos.mX;
	                        aInput.mIStartPosY = aInput.mIPosY = aInput.mIPrevPosY = aTPos.mY;

	                        aInput.mOX = aInput.mIPosX;
	                        aInput.mOY = aInput.mIPosY;
	                        
	                        if (mNewTouch < MAXINPUT)
	                        {
	                            mNewTouchBuff[mNewTouch++] = new VectF(aInput.mIPosX, aInput.mIPosY);
	                        }
	                    }
	                }
	
	            } else {
	                
	                if (aInput != null)
	                {
	                    VectF aTPos = getWorldPos(aTouche.position.x / Screen.width * LX, aTouche.position.y / Screen.height * LY);
	                    if (IsValidInput(aTPos))
	                    {
	                        aTPos.mY = Mathf.Clamp(aTPos.mY, 0, mScreenY);
	
	                        mGameRecorder.RecordInput(new Vector2(aTPos.mX, aTPos.mY), aInput.mId , false);
	                        aInput.mPollCnt = mPollCnt;
	                        aInput.mState = TouchEvent.Move;
	                        aInput.mIPrevPosX = aInput.mIPosX;
	                        aInput.mIPrevPosY = aInput.mIPosY;
	                        aInput.mIPosX = aTPos.mX;
	                        aInput.mIPosY = aTPos.mY;
	                    }
	                }
	            }
	        }
	        if (Input.touchCount > 2)
	        {
	            HintSounds.SP.PlaySound(HintSounds.HintType.ThirdFinger);
	        }
        }

        // Any active slot that was not stamped with this poll's count is released. Its end
        // callback runs once first and is then cleared, so it cannot fire again.
        for (int i = 0; i < MAXINPUT; i++)
        {
            if (mInput[i].mState != TouchEvent.Cancel && mInput[i].mPollCnt != mPollCnt)
            {
                if (mInput[i].mUserEndCallback != null)
                {
                    mInput[i].mUserEndCallback.inputDone(mInput[i]);
                    mInput[i].mUserEndCallback = null;
                }
                mInput[i].clear();
            }
        }
    }

    public bool isTouched(out float aX, out float aY)
    {
        // Reports only the first buffered new touch, and only while the count from recent frames
        // is above zero.
        if (mNewTouch > 0)
        {
            aX = mNewTouchBuff[0].mX;
            aY = mNewTouchBuff[0].mY;
            return true;
        }

        aX = aY = 0;
        return false;
    }

    public bool isTouched(out float aX, out float aY, out int aNdx)
    {
        // Returns the first active slot in array order, or false with index -1 when no slot is
        // active.
        for (int i = 0; i < MAXINPUT; i++)
        {
            if (mInput[i].mState != TouchEvent.Cancel)
            {
                aX = mInput[i].mIPosX;
                aY = mInput[i].mIPosY;
                aNdx = i;
                return true;
            }
        }

        aX = 0;
        aY = 0;
        aNdx = -1;
        return false;
    }

    public bool isTouch()
    {
        for (int i = 0; i < MAXINPUT; i++)
        {
            if (mInput[i].mState != TouchEvent.Cancel)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Clears every slot without calling mUserEndCallback, unlike the release sweep in chckInput.
    /// </summary>
    public void freeAllInput()
    {
        for (int i = 0; i < MAXINPUT; i++)
        {
            mInput[i].clear();
        }

        mNewTouch = 0;
    }

    public int playSFX(string aSFX)
    {
        return Sfx.PlaySfx(aSFX);
    }

    public void setSFXVolume(int aHandler, float aVolume, bool aIsMusic = false)
    {
        Sfx.SetSfxVolume(aHandler, aVolume, aIsMusic);
    }

    public void stopSFX(int aHandler)
    {
        Sfx.StopSfx(aHandler);
    }

    static Color getColor(uint aColor)
    {
        // Red, green and blue are doubled after dividing by 255, so a channel byte of 0x80 maps to
        // about 1.0. Alpha uses the plain 0..255 to 0..1 range.
        float r = (float)(aColor >> 24) * 2 / 255;
        float g = (float)((aColor >> 16) & 0xFF) * 2 / 255;
        float b = (float)((aColor >> 8) & 0xFF) * 2 / 255;
        float a = (float)((aColor) & 0xFF) / 255;
        Color aResult = new Color(r, g, b, a);
        return aResult;
    }

    public static void drawCross(VectF aPos, uint aColor, float aSize)
    {
        drawLine(aPos.mX - aSize, aPos.mY, aPos.mX + aSize, aPos.mY, aColor);
        drawLine(aPos.mX, aPos.mY - aSize, aPos.mX, aPos.mY + aSize, aColor);
    }

    static void drawCircle(VectF aPos, float aR)
    {
        const int N = 30;
        float x, y;
        float lx = 0, ly = 0, ph = 0;

        float w = Mathf.PI * 2 / N;
        // Runs N+1 times. The first pass only sets the starting point, and the last pass at 2π
        // closes the circle, giving 30 segments.
        for (int i = 0; i <= N; i++)
        {
            x = lx;
            y = ly;
            lx = aPos.mX + aR * Mathf.Cos(ph);
            ly = aPos.mY + aR * Mathf.Sin(ph);

            if (i > 0)
            {
                drawLine(x, y, lx, ly, 0xffff7eff);
            }
            ph += w;
        }
    }

    private Material mMaterial;
    public static void drawLine(float aX0, float aY0, float aX1, float aY1, uint aColor)
    {
        if (mGame.mMaterial == null)
        {
            // Unity has a built-in shader that is useful for drawing
            // simple colored things.
            mGame.mMaterial = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
        }

        Color aCol = getColor(aColor);

        // Converts game coordinates (top-left origin, Y down) into centred coordinates with Y up
        // at z=-1. The material is created lazily on first use.
        Vector3 v0 = new Vector3(aX0 - mHalfScreenX, -aY0 + mHalfScreenY, -1);
        Vector3 v1 = new Vector3(aX1 - mHalfScreenX, -aY1 + mHalfScreenY, -1);

        mGame.mMaterial.SetPass(0);
        GL.LoadIdentity();
        GL.Begin(GL.LINES);
        GL.Color(aCol);
        GL.Vertex(v0);
        GL.Vertex(v1);
        GL.End();
    }

    public static void drawRect(float aX0, float aY0, float aX1, float aY1, uint aColor)
    {
        if (mGame.mMaterial == null)
        {
            // Unity has a built-in shader that is useful for drawing
            // simple colored things.
            mGame.mMaterial = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
        }
        Color aCol = getColor(aColor);

        // Uses the same centring and Y flip as drawLine, with the four corners emitted in order as
        // one quad.
        aX0 -= mHalfScreenX;
        aX1 -= mHalfScreenX;
        aY0 -= mHalfScreenY;
        aY1 -= mHalfScreenY;

        Vector3 v0 = new Vector3(aX0, -aY0, -1);
        Vector3 v1 = new Vector3(aX0, -aY1, -1);
        Vector3 v2 = new Vector3(aX1, -aY1, -1);
        Vector3 v3 = new Vector3(aX1, -aY0, -1);

        mGame.mMaterial.SetPass(0);
        GL.Color(aCol);
        GL.LoadIdentity();
        GL.Begin(GL.QUADS);
        GL.Vertex(v0);
        GL.Vertex(v1);
        GL.Vertex(v2);
        GL.Vertex(v3);
        GL.End();
    }

    public static int rnd()
    {
        // The state is advanced as seed*214013+2531011, shifted right 16 bits, and stored after
        // the shift. The returned value is masked to 0..32767.
        return (mRndSeed = (int)(mRndSeed * 214013L + 2531011L) >> 16) & RNDMAX;
    }

    public static int sRnd()
    {
        // Stores the unshifted state. C#'s % keeps the sign of the left operand, so results range
        // from -32766 to 32766.
        return (mRndSeed = (int)(mRndSeed * 214013L + 2531011L)) % RNDMAX;
    }

    public static float fRnd()
    {
        // Divides by RNDMAX, so the result spans 0 to 1 inclusive.
        return rnd() / (float)(RNDMAX);
    }

    public static void setRndSeed(int aRndSeed)
    {
        mRndSeed = aRndSeed;
    }

    public static int getRndSeed()
    {
        return mRndSeed;
    }

    public void initPlayedSec()
    {
        // Records the level-relative start time. countPlayedSec measures from it in 0.1-second
        // steps.
        mPlayedSecCnt = Time.timeSinceLevelLoad;
        mPlayedSec = 0;
        SetStopGameRenderRequest(false);
    }

    public void countPlayedSec()
    {
        float aDiff = Time.timeSinceLevelLoad - mPlayedSecCnt;

        // Each whole 0.1 s elapsed adds one to mPlayedSec, so the counter holds tenths of a
        // second. The remainder carries over. For example, from 5.0 to 5.35 it adds 3 and leaves
        // 0.05. During a live challenge each tick is also added to the pack's saved time.
        while (aDiff >= 0.1f)
        {
            mPlayedSecCnt += 0.1f;
            aDiff = Time.timeSinceLevelLoad - mPlayedSecCnt;
            mPlayedSec ++;
            if (!mGameRecorder.IsPlayBack() && IsPlayingChallenge())
            {
                mGameSave.IncrementPlayedSec(mActualPackId);
            }
        }
    }
}
