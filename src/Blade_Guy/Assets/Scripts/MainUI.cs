/*
 * Drives the menu and game canvases. Awake registers this object as SP and plays the intro on
 * first launch. Start builds the level list, subscribes OnStageDone to stage completion and starts
 * the main-screen music. StartGame runs the StartGameReal coroutine, which turns a command string
 * (CONTINUE, NEXT, NEWGAME, "*Rec" plus a stage, "*Playback" or a plain stage name) into
 * mLastStageName, swaps the canvases and calls Game.StartStage. When a stage ends, OnStageDone
 * advances or keeps that name, saves it per pack in PlayerPrefs and shows the restart canvas.
 * Music changes go through SwitchMusic, and Update closes the topmost open layer on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class MainUI : MonoBehaviour
{
    public static bool mIsReleaseVersion = true;
    public static string mGameVersion = "1.011";

    /// <summary>
    /// Read by OpenUrl and sent with its analytics event.
    /// </summary>
    public static bool mIsFreeVersion = true;
    public static readonly string[] mFreePackNames = { "O Negative", "A Positive", "B Positive", "RH Negative", "RH Positive" };
    public static readonly string[] mFreePackDesc = {
        "40 sharp levels for you to play.",
        "The pack unlocks after Level 30 of O Negative.",
        "This pack unlocks after Level 30 of A Positive."
    };
    public static readonly string mInDevPackName = "In Development";
    /// <summary>
    /// Set to the MainUI that last ran Awake; other scripts and the NEWGAME confirmation callback
    /// reach this object through it.
    /// </summary>
    public static MainUI SP;
    //Multi-Line maps editor,
    [TextArea(1, 3)]
    [Header("Levels: ")]
    public string maps;
    [HideInInspector]
    public string[] mapsArray;

    [Space(15)]
    public GameObject canvasMainMenu;
    public GameObject canvasGame;
    public GameObject canvasRestartLevel;
    public GameObject canvasAllMenus;
    public Camera GameCamera;
    public Text textRestartLevel;

    public GameObject showLeaderboard;

    public Button closeRestartCanvas;
    public Image shopSyringe;

    public GameObject replayUI;
    public GameObject playbackWaning;

    /// <summary>
    /// Instance of replayUI created for a recorded or playback run; StartGameReal and
    /// BackToMainMenu destroy it.
    /// </summary>
    private GameObject replayUIHolder;

    /// <summary>
    /// Current music type and its volume; the fade coroutines keep the volume between 0 and 1, and
    /// FadeMusicOut stops at 0.2 rather than 0.
    /// </summary>
    private MusicTypes mMusicType;
    private float mMusicVolume;
    /// <summary>
    /// True when no stage follows the current one; it disables the NextButton animator flag and can
    /// hide the restart text's parent.
    /// </summary>
    private bool lastLevel = false;

    /// <summary>
    /// Stage being played or to be played next, saved per pack under "currentLevel" plus the pack
    /// id.
    /// </summary>
    public static string mLastStageName = string.Empty;
    public static string mAnalyticsLastStageName = string.Empty;
    /// <summary>
    /// Set to the stage of each game that starts, so "*Playback" can replay that stage.
    /// </summary>
    private string mLastStageForPlayback = string.Empty;

    public GameObject gameBackgroundFake;
    public Text levelNameFlashIn;
    public GameObject rateAppPrefab;
    /// <summary>
    /// Live rate-app popup; Escape destroys it before anything else is closed.
    /// </summary>
    private GameObject rateApp;
    public GameObject serverMsg;

    private AudioSource audio; // for ui sounds.

    public AudioClip[] audioUIsounds;
    public float audioUIsoundsVolume;

    public Sprite[] quitSprites;
    public bool gameRunning = false;

    /// <summary>
    /// Index of the UI clip played last, so PlayUISound avoids playing the same clip twice in a row
    /// when more than one exists.
    /// </summary>
    private int audioUILastPlayedId;
    /// <summary>
    /// Stops StartGame from launching a second StartGameReal while one is still running.
    /// </summary>
    private bool startGameRealRunning;

    /// <summary>
    /// Sfx handle of the current music track; -1 means no track has started yet, so DoSwitchMusic
    /// skips the fade-out.
    /// </summary>
    private int mMusicId = -1;

    /// <summary>
    /// True from the start of DoSwitchMusic until FadeMusicIn finishes; meanwhile SwitchMusic only
    /// records mNextMusicTypes, where None means nothing is queued.
    /// </summary>
    private bool mSwitchOn = false;
    private MusicTypes mNextMusicTypes;


    void Awake()
    {
        SP = this;
        audio = gameObject.GetComponent<AudioSource>();
        // The FirstTimePlaying key marks an earlier launch: returning players get the Paid
        // animator trigger, while the first launch sets the key and starts the intro.
        if (PlayerPrefs.HasKey("FirstTimePlaying"))
            gameObject.GetComponent<Animator>().SetTrigger("Paid");
        else
        {
            PlayerPrefs.SetInt("FirstTimePlaying", 1);
            Animatics.StartIntro();
        }
        OptionSettings.SetPlayerName();

    }

    // Use this for initialization
    void Start()
    {
        Game.mGame.StageFinished += OnStageDone;
        // Joins the level text of packs 0, 1 and 2 with no separator and splits it on newline,
        // giving one entry per line.
        mapsArray = (string.Concat(Game.mGame.mLevelPacks[0].levels, Game.mGame.mLevelPacks[1].levels, Game.mGame.mLevelPacks[2].levels)).Split("\n".ToCharArray());

        foreach (string s in mapsArray)
        {
            string s2 = s.Replace("\n", string.Empty);
        }


		// Resumes the stage saved for the current pack; GetString returns an empty string when
		// nothing is saved.
		mLastStageName = PlayerPrefs.GetString ("currentLevel" + Game.mActualPackId);
        // The game camera stays off until StartGameReal has set up a stage.
        GameCamera.enabled = false;

        // Empties the queue before the first switch, so DoSwitchMusic does not take a queued type
        // in place of the main-screen music.
        mNextMusicTypes = MusicTypes.None;
        SwitchMusic(MusicTypes.MainScreenMusic);

        OptionSettings.AppStart();

        // Asynchronous; the callback fills and shows the message panel only when a title arrives.
        Game.mGame.mWWWConnection.GetServerMessage(GetServerMessageCallback);
    }

    void GetServerMessageCallback(string aTitle, string aBody)
    {
        // A null title or a missing panel leaves the panel hidden; only children named Title and
        // Description get text, and other children are left unchanged.
        if(aTitle!=null && null != serverMsg)
        {
            serverMsg.SetActive(true);
            Text[] fields = serverMsg.transform.GetComponentsInChildren<Text>();
            foreach(Text t in fields)
            {
                if(t.gameObject.name == "Title" )
                {
                    t.text = aTitle;
                }
                else if(t.gameObject.name == "Description")
                {
                    t.text = aBody;
                }
            }
        }
    }

	
    void Update()
    {
        // Escape is ignored while a menu transition is in progress. Otherwise only the first match
        // is closed, in this order: rate popup, info window, intro animation, restart canvas, top
        // submenu, then a running game.
        if(Input.GetKeyDown(KeyCode.Escape)&&!MaskHide.inProgress)
        {
            HintSounds.SP.StopAllSounds();
            if (rateApp != null)
            {
                PlayUISound();
                Destroy(rateApp);
            }
            else if (InfoWindow.SP.infoCanvas.activeSelf)
            {
                PlayUISound();
                InfoWindow.SP.DeActivateInfoWindow();
            }
            else if (Animatics.IsActive())
                Animatics.Cancel();
            else if (canvasRestartLevel.activeSelf)
            {
                PlayUISound();
                if(BladeGame.mBladeGame!=null)
                    BladeGame.mBladeGame.EarlyQuit();
                Game.mGame.mGameRecorder.StopReplay();
                // Invoking the close button's onClick runs whatever handlers the button is wired
                // to, just as a tap would.
                closeRestartCanvas.onClick.Invoke();
            }
            else if (canvasAllMenus.activeSelf)
            {
                PlayUISound();
                if (Credits.loadedCredits != null)
                    Destroy(Credits.loadedCredits);
                else
                {
                    bool done = false;
                    // Walks the menu children from last to first and hides the first active one
                    // that isn't already fading out. Child 0 is never checked, and each checked
                    // child needs a MaskHide. If nothing is hidden, the app quits on Android.
                    for (int i = canvasAllMenus.transform.childCount - 1; i > 0; i--)
                    {
                        if (canvasAllMenus.transform.GetChild(i).gameObject.activeSelf && !canvasAllMenus.transform.GetChild(i).GetComponent<MaskHide>().fadingout)
                        {
                            canvasAllMenus.transform.GetChild(i).GetComponent<MaskHide>().Hide();
                            done = true;
                            break;
                        }
                    }
                    if (!done)
                    {
                        if (Application.platform == RuntimePlatform.Android)
                            Application.Quit();
                    }
                }
            }
            else if (BladeGame.mBladeGame != null)
            {
                PlayUISound();
                BladeGame.mBladeGame.EarlyQuit();
                Game.mGame.mGameRecorder.StopReplay();
            }
        }
    }

    /// <summary>
    /// Runs through Game.StageFinished each time a stage ends.
    /// </summary>
    void OnStageDone(bool aSolved)
    {
        // Failing the first stage of a challenge resets the pack's played seconds.
        if(!aSolved&&Game.IsPlayingChallenge())
        {
            if (Game.mGame.mPackMan.GetFirstStage(Game.mActualPackId) == mLastStageName)
            {
                Game.mGame.mGameSave.ResetPlayedSec(Game.mActualPackId);
            }
        }
        // Nothing is shown while the menus are open.
        if (!canvasAllMenus.activeSelf)
        {
            textRestartLevel.transform.parent.gameObject.SetActive(true);
            textRestartLevel.gameObject.SetActive(true);
            showLeaderboard.SetActive(false);
            
            // lastLevel carries over from the previous call only during playback, and in that case
            // the restart text's parent stays hidden.
            if(!Game.mGame.mGameRecorder.IsPlayBack())
            {
                lastLevel = false;
            }else if (lastLevel)
                textRestartLevel.transform.parent.gameObject.SetActive(false);

            // A solved challenge moves on to the next stage and saves it. A null result from
            // GetNextStage means the pack is finished: NoMoreStage is called, lastLevel is set and
            // the restart text's parent is hidden.
            if (aSolved && Game.IsPlayingChallenge())
            {
                mLastStageName = Game.mGame.mPackMan.GetNextStage(Game.mActualPackId, mLastStageName);
                if (mLastStageName == null)
                {
                    Game.mGame.NoMoreStage();
                    lastLevel = true;
                    textRestartLevel.transform.parent.gameObject.SetActive(false);
                }

                PlayerPrefs.SetString("currentLevel" + Game.mActualPackId, mLastStageName);
                textRestartLevel.text = "NEXT LEVEL";
            }
            else
            {
                textRestartLevel.text = "RETRY";
                // On a failure, or outside a challenge, the stage is kept; the look-ahead only
                // decides whether this is the last stage.
                string nextStage = Game.mGame.mPackMan.GetNextStage(Game.mActualPackId, mLastStageName);
                if (nextStage == null)
                {
                    lastLevel = true;
                }
            }

            canvasRestartLevel.SetActive(true);
            // NextButton is true only outside a challenge when a further stage exists; Fail
            // mirrors the result.
            if (Game.IsPlayingChallenge() || lastLevel)
                canvasRestartLevel.GetComponent<Animator>().SetBool("NextButton", false);
            else
                canvasRestartLevel.GetComponent<Animator>().SetBool("NextButton", true);
            canvasRestartLevel.GetComponent<Animator>().SetBool("Fail", !aSolved);
        }
    }

    /// <summary>
    /// Marks the pack complete if every stage has a recorded time. For a challenge that isn't a
    /// replay, it shows the leaderboard panel in an uploading state with its button disabled and
    /// sends a pack-complete analytics event with the played time and fingers lost.
    /// LastStageDoneUploading later updates that panel.
    /// </summary>
    public void LastStageDone(bool Challenge)
    {
        CheckIfAllLevelsForPackCompleted();
        if (Challenge && !Game.mGame.mGameRecorder.IsPlayBack())
        {
			showLeaderboard.SetActive(true);
			showLeaderboard.GetComponentInChildren<Button>(true).interactable =false;
			showLeaderboard.GetComponentInChildren<Text>(true).text = "Uploading Score...";
			textRestartLevel.gameObject.SetActive(false);

			string packName = "Pack Complete .Free";
			Dictionary<string, object> packCompEvent = new Dictionary<string, object>();
			packCompEvent.Add("Pack ID", Game.mActualPackId);
			packCompEvent.Add("Time", Game.mGame.mGameSave.GetPlayedSec(Game.mActualPackId));
			packCompEvent.Add("Fingers Cut", Game.mGame.mGameSave.GetFingerLost(Game.mActualPackId));
			Analytics.CustomEvent(packName, packCompEvent);
        }
        else
        {
            showLeaderboard.SetActive(false);
        }
    }
    private void CheckIfAllLevelsForPackCompleted()
    {
        // Pack "DC" is never marked complete.
        if (Game.mActualPackId == "DC")
            return;
        string[] Stages = Game.mGame.mPackMan.GetStages(Game.mActualPackId);
        for (int i=0;i<Stages.Length;i++)
        {
            // A stage counts as finished once its RTime value is non-zero. GetFloat returns 0 for
            // a missing key, so one unplayed stage ends the scan without marking the pack.
            float t = PlayerPrefs.GetFloat("RTime" + Stages[i]);
            if (t == 0F)
                return;
        }
        PlayerPrefs.SetInt("PackComplete" + Game.mActualPackId, 1);
    }
	/// <summary>
	/// On failure it shows an interim message, then replaces it once the connectivity check
	/// answers. On success it enables the leaderboard button.
	/// </summary>
	public void LastStageDoneUploading(bool succeed = false)
	{
        if (succeed == false)
        {
            showLeaderboard.GetComponentInChildren<Text>().text = "Uploading Failed!\n...";
			StartCoroutine(MyTools.CheckInternetConnection((isConnected) => {
                if (isConnected)
                {
                    showLeaderboard.GetComponentInChildren<Text>().text = "Uploading Failed!";
                }else
                {
                    showLeaderboard.GetComponentInChildren<Text>().text = "Uploading Failed!\nNo Internet Connection!";
                }
            }));
        }
        else
        {
            showLeaderboard.GetComponentInChildren<Button>().interactable = true;
            showLeaderboard.GetComponentInChildren<Text>().text = "Score Uploaded\nTo Leaderboard";
        }
    }

    /// <summary>
    /// Ignored while StartGameReal is running or a menu transition is in progress.
    /// </summary>
    public void StartGame(string nameOfLevel)
    {
        if (!startGameRealRunning&&!MaskHide.inProgress)
            StartCoroutine(StartGameReal(nameOfLevel));
    }

    /// <summary>
    /// Holds MaskHide.inProgress for its whole run, which blocks menu Show/Hide and the Escape
    /// handling, and releases it just before the GoOut trigger.
    /// </summary>
    IEnumerator StartGameReal(string nameOfLevel)
    {
        HintSounds.SP.StopAllSounds();
        startGameRealRunning = true;
        if (BladeGame.mBladeGame != null)
        {
            BladeGame.mBladeGame.DestroyBloodParticle();
            BladeGame.mBladeGame.KillBloodyFinger();
        }
        MaskHide.inProgress=true;
        yield return new WaitForSeconds(0.08F);
        Destroy(replayUIHolder);
        // "LastLevel" keeps mLastStageName unchanged and only switches on challenge mode.
        if (nameOfLevel=="LastLevel")
        {
            Game.SetPlayingChallenge(true);
        }
        else if (nameOfLevel == "CONTINUE")
        {
            Game.SetPlayingChallenge(true);

            // An unfinished challenge resumes at its pending stage, or at the stage after it if
            // that one is already done. Otherwise a new challenge starts at the pack's first stage
            // and that stage is saved.
            if (Game.mGame.IsPendingChallenege(Game.mActualPackId))
            {
                mLastStageName = Game.mGame.GetPendingChallenegeStage(Game.mActualPackId);
                if (Game.mGame.mGameSave.IsActStageDone(Game.mActualPackId))
                {
                    mLastStageName = Game.mGame.mPackMan.GetNextStage(Game.mActualPackId, mLastStageName);
                }
            }else
            {
                Game.mGame.StartChallenege();
                mLastStageName = Game.mGame.mPackMan.GetFirstStage(Game.mActualPackId);
                PlayerPrefs.SetString("currentLevel" + Game.mActualPackId, mLastStageName);
            }
        }
        else if (nameOfLevel == "NEXT")
        {
            mLastStageName = Game.mGame.mPackMan.GetNextStage(Game.mActualPackId, mLastStageName);
        }
        else if (nameOfLevel != string.Empty)
        {
            // A name such as "*Rec12" replays the recording of stage "12" outside challenge mode
            // and adds the replay UI.
            if ((nameOfLevel.Length > 3) && (nameOfLevel.Substring(0, 4) == "*Rec"))
            {
                Game.SetPlayingChallenge(false);
                mLastStageName = nameOfLevel.Substring(4);
                Game.mGame.mGameRecorder.SetPlayBack(true, false);
                replayUIHolder = Instantiate(replayUI, gameObject.transform, false);
            }
            else if (nameOfLevel == "*Playback")
            {
                // Replays the stage of the game started last, in the recorder's second playback
                // mode.
                mLastStageName = mLastStageForPlayback;
                Game.mGame.mGameRecorder.SetPlayBack(true, true);
                replayUIHolder = Instantiate(replayUI, gameObject.transform, false);
            }
            else if (nameOfLevel == "NEWGAME" || nameOfLevel == "NEWGAMECONFIRMED")
            {
                // With a pending challenge, NEWGAME only opens a confirmation window whose
                // callback calls StartGame with NEWGAMECONFIRMED. Both busy flags are cleared
                // before returning so that this later call isn't blocked.
                if (Game.mGame.IsPendingChallenege(Game.mActualPackId) && nameOfLevel!= "NEWGAMECONFIRMED")
                {
                    InfoWindow.SP.InfoWriteOutTitle("Start New Game", () => 
                    {
                        SP.StartGame("NEWGAMECONFIRMED");
                    });
                    InfoWindow.SP.InfoWriteOutDesciption("Your current progress will be overwritten. Are you sure?");
                    startGameRealRunning = false;
                    MaskHide.inProgress = false;
                    yield break;
                } else
                {
                    Game.SetPlayingChallenge(true);
                    Game.mGame.StartChallenege();
                    mLastStageName = Game.mGame.mPackMan.GetFirstStage(Game.mActualPackId);
                    PlayerPrefs.SetString("currentLevel" + Game.mActualPackId, mLastStageName);
                }
            } 
            else
            {
                // Any other non-empty name is a stage picked directly, and it is played outside
                // challenge mode.
                Game.SetPlayingChallenge(false);
                mLastStageName = nameOfLevel;
            }
        }
        // Start game with selected LevelID here :
        if (nameOfLevel != "*Playback")
            Game.mGame.mGameRecorder.replayOrigine = null;
        // Switches from the menus to the game canvas and shows the level-name banner before the
        // stage starts.
        canvasGame.SetActive(true);
        canvasRestartLevel.SetActive(false);
        canvasAllMenus.SetActive(false);
        gameBackgroundFake.SetActive(true);
		levelNameFlashIn.transform.parent.parent.gameObject.SetActive (true);
		string name = string.Empty;
		string hint = string.Empty;
		int difficulty = 0;
		// With a null or empty stage name, the name and hint stay empty and the difficulty stays
		// 0.
		if(mLastStageName!=null && mLastStageName!=string.Empty)
		{
			StageBank.GetStageInfo (mLastStageName, ref name, ref hint, ref difficulty);
		}

        string packName = Game.mGame.mPackMan.GetPackNameForLevel(mLastStageName);

        // A stage outside any pack shows its name alone with line spacing 10; a pack stage adds
        // the pack name on a smaller second line.
        if (packName == null)
        {
            levelNameFlashIn.lineSpacing = 10;
            levelNameFlashIn.text = name;
        }
        else
        {
            levelNameFlashIn.lineSpacing = 1;
            levelNameFlashIn.text = name + "\n<size=46>" + Game.mGame.mPackMan.GetPackNameForLevel(mLastStageName) + "</size>";
        }
        
		yield return new WaitForSeconds(0.0F);
        GameCamera.enabled = true;       
		// Saved here so a later "*Playback" replays this stage.
		mLastStageForPlayback = mLastStageName;
		gameBackgroundFake.SetActive(false);

		HintSounds.SP.LevelLoad ();

        mAnalyticsLastStageName = mLastStageName;

        Game.StartStage(mLastStageName); // Starting the game depending on gameMode
		// During play the music only drops to 0.2 volume rather than stopping.
		StartCoroutine (FadeMusicOut ());
        startGameRealRunning = false;
        yield return new WaitForSeconds(0);
        MaskHide.inProgress=false;
        levelNameFlashIn.transform.parent.parent.GetComponent<Animator>().SetTrigger("GoOut");
    }

    public void BackToMainMenuDelay()
    {
        // Calls BackToMainMenu after 0.1 s; Invoke finds the method by its name string.
        Invoke("BackToMainMenu", 0.1f);
    }

    /// <summary>
    /// Undoes StartGameReal's canvas setup: clears blood effects, destroys the replay UI, turns the
    /// game camera off and shows the menus.
    /// </summary>
    public void BackToMainMenu()
    {
        if (BladeGame.mBladeGame != null)
        {
            BladeGame.mBladeGame.DestroyBloodParticle();
            BladeGame.mBladeGame.KillBloodyFinger();
        }
        canvasRestartLevel.SetActive(false);
        Destroy(replayUIHolder);
        GameCamera.enabled = false;
        canvasGame.SetActive(false);
        canvasAllMenus.SetActive(true);
    }

    public void HideAllMainMenu()
    {
        for (int i = 0; i < canvasAllMenus.transform.childCount; i++)
        {
            canvasAllMenus.transform.GetChild(i).gameObject.SetActive(false);
        }
    }

    public void playGlassFsx()
    {
        Sfx.PlaySfx("Glass");
    }

    /// <summary>
    /// While a switch is fading, a request only replaces the queued type. Otherwise a new switch
    /// starts unless the requested type is already playing.
    /// </summary>
    public void SwitchMusic(MusicTypes aMusicTypes)
    {
        if(mSwitchOn)
        {
            mNextMusicTypes = aMusicTypes;
        }else if(mMusicType!=aMusicTypes)
        {
            StartCoroutine(DoSwitchMusic(aMusicTypes));
        }
    }

    string getMusicName(MusicTypes aMusicTypes)
    {
        if (aMusicTypes == MusicTypes.MainScreenMusic)
            return "MusicMain";
        else
            return "Music";
    }

    /// <summary>
    /// Stops the old track and starts the new one at volume 0, ready for FadeMusicIn.
    /// </summary>
    void SetMusic(MusicTypes aMusicTypes)
    {
        mMusicType = aMusicTypes;

        Sfx.StopSfx(mMusicId);
        mMusicId = Sfx.PlaySfx(getMusicName(aMusicTypes), false);
        mMusicVolume = 0.0f;
        Sfx.SetSfxVolume(mMusicId, mMusicVolume, true);
    }

    /// <summary>
    /// When no track exists yet, the new one starts at once. Otherwise the current track fades to 0
    /// at one unit per second (from full volume, about one second). Any type queued during the fade
    /// then replaces aMusicTypes, and the chosen track fades in.
    /// </summary>
    IEnumerator DoSwitchMusic(MusicTypes aMusicTypes)
    {
        mSwitchOn = true;
        if(mMusicId<0)
        {
            SetMusic(aMusicTypes);
            StartCoroutine(FadeMusicIn());
        }
        else
        {
            while(mMusicVolume>0.0f)
            {
                mMusicVolume -= Time.deltaTime * 1.0f;
                if (mMusicVolume < 0.0f)
                    mMusicVolume = 0.0f;
                Sfx.SetSfxVolume(mMusicId, mMusicVolume, true);
                yield return null;
            }

            if(mNextMusicTypes!=MusicTypes.None)
            {
                aMusicTypes = mNextMusicTypes;
                mNextMusicTypes = MusicTypes.None;
            }

            SetMusic(aMusicTypes);
            StartCoroutine(FadeMusicIn());
        }
    }

    /// <summary>
    /// Brings the same track back from the in-game 0.2 up to full volume. Because FadeMusicIn
    /// clears mSwitchOn when it ends, it also starts any queued switch.
    /// </summary>
    public void StartMainMenuMusic()
    {
        HintSounds.SP.StopAllSounds();
        StartCoroutine(FadeMusicIn());
    }

    /// <summary>
    /// Lowers the volume by Time.deltaTime per frame, clamps it at 0.2 and stops there; it does
    /// nothing if the volume is already at or below 0.2.
    /// </summary>
    IEnumerator FadeMusicOut()
    {
        while (mMusicVolume > 0.2f)
        {
            mMusicVolume -= Time.deltaTime * 1.0f;
            if (mMusicVolume < 0.2f)
            {
                mMusicVolume = 0.2f;
            }
            Sfx.SetSfxVolume(mMusicId, mMusicVolume, true);
            yield return null;
        }
    }

    /// <summary>
    /// Raises the volume by Time.deltaTime per frame up to 1; from 0.2 this takes about 0.8 s. It
    /// then releases the switch lock and starts any queued type.
    /// </summary>
    IEnumerator FadeMusicIn()
    {
        while (mMusicVolume < 1.0f)
        {
            mMusicVolume += Time.deltaTime * 1.0f;
            if (mMusicVolume > 1.0f)
                mMusicVolume = 1.0f;
            Sfx.SetSfxVolume(mMusicId, mMusicVolume, true);
            yield return null;
        }

        mSwitchOn = false;

        if(mNextMusicTypes!=MusicTypes.None)
        {
            SwitchMusic(mNextMusicTypes);
            mNextMusicTypes = MusicTypes.None;
        }
    }

    public void ChoosePack(string packID)
    {
        // Changing pack also reloads that pack's saved stage into mLastStageName.
        Game.mActualPackId = packID;
		mLastStageName = PlayerPrefs.GetString ("currentLevel" + Game.mActualPackId);
    }

    public void shopSyringeMerge(bool blue)
    {
        if (blue)
            shopSyringe.color = Color.blue;
        else
            shopSyringe.color = Color.red;
    }

    /// <summary>
    /// A value of -1 means "pick at random": volume between 0.6 and 1, pitch between 0.7 and 1.3.
    /// The loop rerolls while the pick matches the last clip and more than one clip exists. The
    /// final volume is scaled by Sfx.mSfxVolume, and the pitch stays set on the AudioSource
    /// afterwards.
    /// </summary>
    public void PlayUISound(float volume = -1, float pitch = -1)
    {
        int soundToPlay;
        do
        {
            soundToPlay = UnityEngine.Random.Range(0, audioUIsounds.Length);
        } while (soundToPlay == audioUILastPlayedId && audioUIsounds.Length > 1);
        if (volume == -1)
            volume = UnityEngine.Random.Range(0.6f, 1f);
        if (pitch == -1)
            pitch= UnityEngine.Random.Range(0.7f, 1.3f);
		audio.pitch = pitch;
        audioUILastPlayedId = soundToPlay;
        audio.PlayOneShot(audioUIsounds[soundToPlay], volume * Sfx.mSfxVolume);
    }

    public void RateApp()
    {
        // The reference lets Update destroy the popup on Escape.
        rateApp = Instantiate(rateAppPrefab,transform,false);
    }
}
