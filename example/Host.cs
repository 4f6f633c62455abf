// The host example: it does Unity's part for the game's scripts and no more. It builds the scene
// (what Unity's scene file holds: the objects, their components and the inspector fields the
// scripts read), runs frames and feeds a player's input from commands. It holds no game logic:
// everything it prints was computed by the project's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class Host
{
    /// The board the stages use (Game.mScreenX x Game.mScreenY), y down.
    public const float BoardX = 1536, BoardY = 2048;

    /// What the load and the first frame printed (exceptions).
    public string StartOutput { get; private set; }

    /// <summary>
    /// Collects everything a command, an exception report or a print produces until Take hands it
    /// out and clears it, so each Run returns only its own output.
    /// </summary>
    readonly StringBuilder mOut = new StringBuilder();
    /// <summary>
    /// The text of the last reported exception; Report compares a new one against it and, when they
    /// match, only counts it in mRepeats. Flush writes the count and clears both, so one exception
    /// thrown every frame prints once and then as a single count line.
    /// </summary>
    string mLastException;
    int mRepeats;

    // The scene's objects that other objects' fields point at, and the menu screens by name.
    GameObject mUICamera, mAllMenus, mCanvasGame;
    /// <summary>
    /// The MainUI script whose inspector fields the builders fill in as they make the screens.
    /// </summary>
    MainUI mMainUI;
    /// <summary>
    /// Menu screens by name, filled by MenuScreen and MainMenuScreen; Mask and the deferred links
    /// look names up here, so a screen must be registered before a link that names it runs.
    /// </summary>
    readonly Dictionary<string, GameObject> mScreens = new Dictionary<string, GameObject>();
    /// <summary>
    /// Field assignments held back until the end of BuildScene, when every screen exists; this lets
    /// a field point at a screen built later, such as MainMenu's packSelect pointing at PackSelect.
    /// </summary>
    readonly List<Action> mLinks = new List<Action>();

    /// The repository's root: the folder holding Game.sln, above the program or the current folder.
    public static string RepoRoot()
    {
        // Tries the program's folder first and then the current folder, walking up through parent
        // folders; the first folder that holds Game.sln wins.
        foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.sln"))) return d.FullName;
        // Reached only when neither walk finds the file.
        throw new DirectoryNotFoundException("Game.sln not found above " + AppContext.BaseDirectory);
    }

    /// Starts the game as a device does: a new scene (the engine's old one is unloaded), the
    /// save folder as persistentDataPath, the scene loaded (Awake, OnEnable) and one frame run.
    public static Host Start(string aSavePath, bool aLog = false)
    {
        // The engine is reset before anything else, so the new scene does not start with the
        // objects of an earlier Start.
        Engine.Reset();
        Host h = new Host();
        // With aLog, Debug output goes to standard error; otherwise it is dropped.
        Debug.Sink = aLog ? (Action<string>)(s => Console.Error.WriteLine(s)) : (s => { });
        // Exceptions thrown by scripts during the load or the frames come back through Report and
        // end up in the output.
        Engine.OnException = h.Report;
        // LoadLevelPacks reads the LevelPacks folder under this path, so the packs come from the
        // repository's src/Assets.
        Application.dataPath = Path.Combine(RepoRoot(), "src", "Assets");
        Application.persistentDataPath = Path.GetFullPath(aSavePath);
        Directory.CreateDirectory(Application.persistentDataPath);
        // BuildScene is handed to the engine as the loader instead of being called here.
        Engine.Load(h.BuildScene);
        Engine.Frame();
        // Take empties the buffer, so the first Run returns only its own output.
        h.StartOutput = h.Take();
        return h;
    }

    // ---------------------------------------------------------------- the scene

    /// More screens, built after the ones above, each group in its own file of this partial class.
    partial void BuildMenuScreens();
    /// <summary>
    /// Each of these is implemented in one of the other partial files; BuildScene and Print call
    /// them at fixed points.
    /// </summary>
    partial void BuildOnlineScreens();
    partial void PrintPlay(StringBuilder aOut);

    /// <summary>
    /// The order of the steps matters: later builders read objects and fields that earlier ones
    /// set.
    /// </summary>
    void BuildScene()
    {
        // Named "Game" because HintVoices looks it up by that name.
        GameObject gameObject = new GameObject("Game");
        mUICamera = new GameObject("UICamera");
        mUICamera.AddComponent<Camera>();
        GameObject canvas = UI("Canvas", null);
        canvas.AddComponent<Canvas>();
        GameObject display = UI("DisplayRect", canvas);
        display.AddComponent<RawImage>();

        // This camera also becomes MainUI.GameCamera, which the restart canvas's
        // RenderTextureReSize later reads.
        Camera gameCamera = gameObject.AddComponent<Camera>();
        Game game = gameObject.AddComponent<Game>();
        game.mUICamera = mUICamera;
        game.mCanvas = canvas;
        game.mDisplayRect = display;
        // HintVoices later builds one voice pair for each non-empty line of these packs.
        game.mLevelPacks = LoadLevelPacks(Path.Combine(Application.dataPath, "LevelPacks"));

        // Named so HintVoices can find it; the empty array stands until HintVoices replaces it
        // during BuildMenuScreens.
        GameObject hints = new GameObject("HintSounds");
        hints.AddComponent<AudioSource>();
        hints.AddComponent<HintSounds>().hintPairs = new HintSounds.VoicePairs[0];

        InfoWindowObject();

        // MainUI is made before any menu, since every screen builder writes into mMainUI.
        GameObject main = UI("MainUI", null);
        main.AddComponent<AudioSource>();
        main.AddComponent<Animator>();
        mMainUI = main.AddComponent<MainUI>();
        mMainUI.GameCamera = gameCamera;
        mMainUI.audioUIsounds = new[] { new AudioClip { name = "UIClick" } };
        mMainUI.audioUIsoundsVolume = 1;

        GameObject menus = UI("CanvasMainMenu", null);
        menus.AddComponent<Canvas>();
        mMainUI.canvasMainMenu = menus;
        // MenuScreen parents each screen under mAllMenus, so it must exist before the first screen
        // is built.
        mAllMenus = UI("AllMenus", menus);
        mMainUI.canvasAllMenus = mAllMenus;
        mMainUI.serverMsg = ServerMessage(menus);

        // the menu screens MainUI switches between (AllMenus' children; the first is the main menu)
        MainMenuScreen();
        PackSelectScreen();
        GameSelectScreen();
        LevelListScreen();

        // Both canvases are built before BuildMenuScreens and BuildOnlineScreens, which read
        // canvasRestartLevel, its Close button and showLeaderboard.
        GameCanvas();
        RestartCanvas();

        // These run after the four screens above because they add to PackSelect, GameSelect,
        // MainMenu and LevelListOut and reuse LevelListOut's row template.
        BuildMenuScreens();
        BuildOnlineScreens();

        // Runs last, once every name in mScreens is registered.
        foreach (Action link in mLinks) link();
    }

    /// The order of Game's mLevelPacks in the scene; other pack files follow by name.
    static readonly string[] PackOrder = { "FP", "BP", "DC" };

    /// The level packs (SO_LevelPacks assets): one text file per pack, named by its ID, holding
    /// its levels. No folder, no packs.
    public static SO_LevelPacks[] LoadLevelPacks(string aFolder)
    {
        // A missing folder yields an empty array, and then HintVoices builds no pairs.
        if (!Directory.Exists(aFolder)) return new SO_LevelPacks[0];
        // The second OrderBy is a stable sort, so files with equal rank keep the ordinal order of
        // the first one; for files FP, XY, DC, AB and BP the ranks are 0, 3, 2, 3 and 1, which
        // gives FP, BP, DC, AB, XY.
        return Directory.GetFiles(aFolder).OrderBy(f => f, StringComparer.Ordinal)
            .OrderBy(f => { int i = Array.IndexOf(PackOrder, Path.GetFileNameWithoutExtension(f)); return i < 0 ? PackOrder.Length : i; })
            .Select(f =>
            {
                SO_LevelPacks p = ScriptableObject.CreateInstance<SO_LevelPacks>();
                // The ID and the object's name are both the file name without its extension.
                p.name = p.ID = Path.GetFileNameWithoutExtension(f);
                // The whole file text is kept; HintVoices splits it at '\n' into one level per
                // line.
                p.levels = File.ReadAllText(f);
                return p;
            }).ToArray();
    }

    void InfoWindowObject()
    {
        GameObject g = UI("InfoWindow", null);
        g.AddComponent<Canvas>();
        // The animator carries a UISound state behaviour.
        g.AddComponent<Animator>().behaviours = new StateMachineBehaviour[] { ScriptableObject.CreateInstance<UISound>() };
        InfoWindow w = g.AddComponent<InfoWindow>();
        // The info canvas starts inactive; title, description and both button groups live under
        // it.
        w.infoCanvas = UI("InfoCanvas", g, false);
        w.title = Label("InfoTitle", w.infoCanvas, "");
        w.description = Label("InfoDescription", w.infoCanvas, "");
        w.oneButton = UI("OneButton", w.infoCanvas);
        // OK, Yes and No all call DeActivateInfoWindow; only Yes is also handed to the script, as
        // twoButtonTrigger.
        Btn("OK", w.oneButton, "OK", w.DeActivateInfoWindow);
        w.twoButton = UI("TwoButton", w.infoCanvas);
        w.twoButtonTrigger = Btn("Yes", w.twoButton, "YES", w.DeActivateInfoWindow);
        Btn("No", w.twoButton, "NO", w.DeActivateInfoWindow);
    }

    GameObject ServerMessage(GameObject aParent)
    {
        // Starts inactive, and its OK button only deactivates it again.
        GameObject g = UI("ServerMsg", aParent, false);
        Label("Title", g, "");
        Label("Description", g, "");
        Btn("CloseMsg", g, "OK", () => g.SetActive(false));
        return g;
    }

    /// A menu screen: a closed child of AllMenus with its MaskHide (the screens it hides when
    /// shown, named) and a Back button.
    GameObject MenuScreen(string aName, int aLayer, params string[] aPrevious)
    {
        // Each screen starts inactive under AllMenus.
        GameObject g = UI(aName, mAllMenus, false);
        MaskHide m = g.AddComponent<MaskHide>();
        m.layer = aLayer;
        // The names are resolved in a link because the previous screen may be built later; a name
        // that is never registered throws when the links run.
        mLinks.Add(() => m.previousMenu = aPrevious.Select(p => mScreens[p]).ToArray());
        // Registering the same name a second time replaces the first screen in the lookup.
        mScreens[aName] = g;
        Btn("Back", g, "BACK", m.Hide);
        return g;
    }

    MaskHide Mask(string aScreen) { return mScreens[aScreen].GetComponent<MaskHide>(); }

    void MainMenuScreen()
    {
        // The main menu is built directly rather than through MenuScreen, so it stays active and
        // gets no MaskHide and no Back button.
        GameObject g = UI("MainMenu", mAllMenus);
        mScreens["MainMenu"] = g;
        Button play = Btn("Play", g, "PLAY", null);
        // The Play button gets a 2D body and collider; Decorations adds the Edge that the menu
        // buttons bounce on.
        play.gameObject.AddComponent<Rigidbody2D>();
        play.gameObject.AddComponent<BoxCollider2D>();
        play.gameObject.AddComponent<UIPhysicsButtons>().uiCam = mUICamera.GetComponent<Camera>();
        MainMenuEnable e = g.AddComponent<MainMenuEnable>();
        e.play = play;
        // Held as a link because PackSelect is built right after this screen.
        mLinks.Add(() => e.packSelect = Mask("PackSelect"));
    }

    void PackSelectScreen()
    {
        GameObject g = MenuScreen("PackSelect", 1, "MainMenu");
        // The first two entries of MainUI's free pack names and descriptions label the FP and BP
        // buttons; these IDs match the first entries of PackOrder.
        Button first = Btn("FP", g, MainUI.mFreePackNames[0], null);
        Label("FPDescription", first.gameObject, MainUI.mFreePackDesc[0]);
        first.onClick.AddListener(() => { mMainUI.ChoosePack("FP"); Mask("GameSelect").Show(); });

        Button second = Btn("BP", g, MainUI.mFreePackNames[1], null);
        Label("BPDescription", second.gameObject, MainUI.mFreePackDesc[1]);
        // The second pack's button is locked behind completing FP, and its click goes through
        // UnlockButton instead of choosing the pack directly.
        PackUnlock unlock = second.gameObject.AddComponent<PackUnlock>();
        unlock.packIdToComplete = "FP";
        unlock.packToCompleteName = MainUI.mFreePackNames[0];
        unlock.limit = 30;
        unlock.packToUnlock = "BP";
        unlock.lockImage = UI("Lock", second.gameObject).AddComponent<Image>();
        unlock.lockImage.gameObject.AddComponent<Animator>();
        unlock.displayText = Label("Progress", second.gameObject, "");
        // Held as a link because GameSelect does not exist yet at this point.
        mLinks.Add(() => unlock.closeMenu = Mask("GameSelect"));
        second.onClick.AddListener(() => unlock.UnlockButton("BP"));
    }

    void GameSelectScreen()
    {
        // Layer 2, and Back returns to PackSelect; the level list above it uses layer 3.
        GameObject g = MenuScreen("GameSelect", 2, "PackSelect");
        Label("Title", g, "PLAY").gameObject.AddComponent<UIMenuName>();
        UIGameSelect s = g.AddComponent<UIGameSelect>();
        // StartGame takes a mode word: "CONTINUE" and "NEWGAME" here, "NEXT" and an empty string
        // on the restart canvas.
        s.continueButton = Btn("Continue", g, "CONTINUE", () => mMainUI.StartGame("CONTINUE"));
        Btn("NewGame", g, "NEW GAME", () => mMainUI.StartGame("NEWGAME"));
        Btn("Levels", g, "LEVELS", () => Mask("LevelListOut").Show());
    }

    void LevelListScreen()
    {
        GameObject g = MenuScreen("LevelListOut", 3, "GameSelect");
        Label("Title", g, "LEVELS").gameObject.AddComponent<UIMenuName>();
        GameObject scroll = UI("Scroll", g);
        ScrollRect rect = scroll.AddComponent<ScrollRect>();
        GameObject content = UI("Content", scroll);
        // Decorations later finds this ScrollRect with GetComponentInChildren and gives it the
        // syringe scrollbar.
        rect.content = (RectTransform)content.transform;
        LevelListOut list = g.AddComponent<LevelListOut>();
        // ReplayManagerPrefab later adds a Manage button to this template and makes it a prefab
        // again.
        list.levelFreeTemplate = LevelTemplate();
        list.levelParent = content;
        list.levelScrollRect = rect;
        // Print shows a sprite by its name in brackets, so these names are what tells the pictures
        // apart in the output.
        list.difficultyImages = Sprites("Easy", "Normal", "Hard", "Nightmare");
        list.replayImages = Sprites("NoReplay", "Replay", "ReplayBlue");
    }

    /// The level button prefab: a row that starts its level, its name, an info button,
    /// the difficulty picture, the replay button and the best time.
    GameObject LevelTemplate()
    {
        GameObject g = UI("Level", null);
        g.AddComponent<Image>();
        Button row = g.AddComponent<Button>();
        LevelButton b = g.AddComponent<LevelButton>();
        b.levelButton = row;
        b.nameText = Label("Name", g, "");
        b.description = Btn("Info", g, null, null);
        b.difficulty = UI("Difficulty", g).AddComponent<Image>();
        b.replayButton = Btn("Replay", g, null, null);
        // The replay picture is the Image that Btn already added to the Replay button.
        b.replay = b.replayButton.GetComponent<Image>();
        b.bestTime = Label("BestTime", g, "");
        return Engine.MakePrefab(g);
    }

    void GameCanvas()
    {
        // Starts inactive; Print shows the board, and PrintPlay adds its lines, only while this
        // canvas is active.
        mCanvasGame = UI("CanvasGame", null, false);
        mCanvasGame.AddComponent<Canvas>();
        mMainUI.canvasGame = mCanvasGame;
        mMainUI.gameBackgroundFake = UI("GameBackgroundFake", mCanvasGame, false);
        mMainUI.gameBackgroundFake.AddComponent<Image>();
        GameObject flash = UI("LevelNameFlash", mCanvasGame, false);
        flash.AddComponent<Animator>();
        flash.AddComponent<LevelNameAnimationEnd>();
        // The level name sits in a Panel under the flash object, two levels below the game canvas.
        mMainUI.levelNameFlashIn = Label("LevelName", UI("Panel", flash), "");
        GameObject time = UI("Time", mCanvasGame);
        UITimeDisplay t = time.AddComponent<UITimeDisplay>();
        t.timeOfLevel = Label("LevelTime", time, "");
        t.timeOfAll = Label("AllTime", time, "");
    }

    void RestartCanvas()
    {
        GameObject g = UI("CanvasRestartLevel", null, false);
        g.AddComponent<Canvas>();
        g.AddComponent<Animator>();
        mMainUI.canvasRestartLevel = g;
        // With a null label Btn adds no Text child, so the retry text comes from the separate
        // RestartText child held in textRestartLevel.
        Button restart = Btn("Restart", g, null, () => mMainUI.StartGame(string.Empty));
        mMainUI.textRestartLevel = Label("RestartText", restart.gameObject, "RETRY");
        Btn("Next", g, "NEXT", () => mMainUI.StartGame("NEXT"));
        // MainUIParts looks this button up by the name "Close" to add QuitButtonBlue, so renaming
        // it breaks that lookup.
        mMainUI.closeRestartCanvas = Btn("Close", g, "MENU", () => { mMainUI.StartMainMenuMusic(); mMainUI.BackToMainMenu(); });
        // Starts inactive; LeaderboardScreen adds the listener to the button inside it.
        mMainUI.showLeaderboard = UI("ShowLeaderboard", g, false);
        Btn("Leaderboard", mMainUI.showLeaderboard, "LEADERBOARD", null);
    }

    static GameObject UI(string aName, GameObject aParent, bool aActive = true)
    {
        // A null parent makes the object a scene root.
        GameObject g = Engine.CreateUIObject(aName, aParent == null ? null : aParent.transform);
        // The object is made active and then switched off, so anything that runs on creation has
        // already run.
        if (!aActive) g.SetActive(false);
        return g;
    }

    static Text Label(string aName, GameObject aParent, string aText)
    {
        Text t = UI(aName, aParent).AddComponent<Text>();
        t.text = aText;
        return t;
    }

    /// A button (with its image); aLabel, if any, is its Text child of the same name.
    static Button Btn(string aName, GameObject aParent, string aLabel, UnityAction aClick)
    {
        // The label child shares the button's name, which is why Click and SetCommand pass a
        // filter to Find: the filter skips the Text child and picks the button.
        GameObject g = UI(aName, aParent);
        Button b = g.AddComponent<Button>();
        b.targetGraphic = g.AddComponent<Image>();
        // Only a null label skips the Text child; an empty string still makes one.
        if (aLabel != null) Label(aName, g, aLabel);
        if (aClick != null) b.onClick.AddListener(aClick);
        return b;
    }

    static UnityEngine.Sprite[] Sprites(params string[] aNames)
    {
        return aNames.Select(n =>
        {
            // Each sprite covers a 1x1 rectangle with no texture; only its name is set after
            // creation.
            UnityEngine.Sprite s = UnityEngine.Sprite.Create(null, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
            s.name = n;
            return s;
        }).ToArray();
    }

    // ---------------------------------------------------------------- the commands

    /// Runs one command line (see README) and returns what it printed.
    public string Run(string aLine)
    {
        string line = aLine.Trim();
        // Blank lines and lines starting with '#' print nothing and run no frame.
        if (line.Length == 0 || line.StartsWith("#")) return string.Empty;
        // Splits into the command word and the rest, at most two parts, so the rest may hold
        // spaces.
        string[] w = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        string rest = w.Length > 1 ? w[1].Trim() : string.Empty;
        // Each command runs one frame afterwards unless it sets its own count; "print" and
        // rejected commands run none.
        int frames = 1;
        try
        {
            switch (w[0])
            {
                // "frames 5" does nothing but run five frames; zero or a negative count runs none.
                case "frames": frames = int.Parse(rest, CultureInfo.InvariantCulture); break;
                case "touch": Touch(rest); break;
                case "release": Input.ReleaseTouch(int.Parse(rest, CultureInfo.InvariantCulture)); break;
                // Key names are matched case-insensitively; an unknown name throws
                // ArgumentException and is printed as an error.
                case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); break;
                case "call": CallCommand(rest); break;
                case "click": Click(rest); break;
                // Show and hide accept any object that has the name.
                case "show": Need(rest, g => true).SetActive(true); break;
                case "hide": Need(rest, g => true).SetActive(false); break;
                case "set": SetCommand(rest); break;
                case "print": mOut.Append(Print()); frames = 0; break;
                default: throw new ArgumentException("unknown command: " + w[0]);
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException || e is MissingMethodException)
        {
            Flush();
            mOut.AppendLine("error: " + e.Message);
            frames = 0;
        }
        catch (Exception e) { Report(e); }
        for (int i = 0; i < frames; i++) Engine.Frame();
        // The returned text includes exceptions that the frames raised through Engine.OnException.
        return Take();
    }

    void Touch(string aArgs)
    {
        string[] a = aArgs.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // Exactly three words: touch ID, x and y in board units with y measured down.
        if (a.Length != 3) throw new ArgumentException("touch ID X Y");
        float x = float.Parse(a[1], CultureInfo.InvariantCulture), y = float.Parse(a[2], CultureInfo.InvariantCulture);
        // the inverse of Game.getWorldPos: screen pixels, y up; the board is shown mirrored when flipped
        if (Game.mGame != null && Game.mGame.mIsFlipped) x = BoardX - x;
        // For example, "touch 0 384 512" gives 384/1536 = a quarter of the screen's width and
        // (2048-512)/2048 = three quarters of its height from the bottom; when the board is
        // flipped, x becomes 1536-384 = 1152 first.
        Input.SetTouch(int.Parse(a[0], CultureInfo.InvariantCulture), new Vector2(x * Screen.width / BoardX, (BoardY - y) * Screen.height / BoardY));
    }

    void CallCommand(string aArgs)
    {
        // At most three parts, so the single argument may contain spaces.
        string[] a = aArgs.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length < 2) throw new ArgumentException("call OBJECT METHOD [ARG]");
        object[] args = a.Length > 2 ? new object[] { a[2].Trim() } : new object[0];
        // Only objects that carry at least one script qualify.
        GameObject g = Need(a[0], x => x.GetComponents<MonoBehaviour>().Length > 0);
        // Scripts are tried in component order; a MissingMethodException means this script lacks a
        // matching method, so the next one is tried, and the first match ends the call.
        foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
        {
            object r;
            try { r = Engine.Call(b, a[1], args); }
            catch (MissingMethodException) { continue; }
            // A non-null result is printed, except an IEnumerator.
            if (r != null && !(r is IEnumerator)) mOut.AppendLine("result: " + Convert.ToString(r, CultureInfo.InvariantCulture));
            return;
        }
        // Run catches this and prints it as an error line, with no frame run.
        throw new MissingMethodException("no script on " + a[0] + " has " + a[1] + " with " + args.Length + " argument(s)");
    }

    void Click(string aName)
    {
        Button b = Need(aName, g => g.GetComponent<Button>() != null).GetComponent<Button>();
        // A non-interactable button is refused, as it would be for a player.
        if (!b.IsInteractable()) throw new ArgumentException(aName + " is not interactable");
        b.onClick.Invoke();
    }

    void SetCommand(string aArgs)
    {
        string[] a = aArgs.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length < 2) throw new ArgumentException("set OBJECT VALUE");
        Selectable s = Need(a[0], g => g.GetComponent<Selectable>() != null).GetComponent<Selectable>();
        if (!s.IsInteractable()) throw new ArgumentException(a[0] + " is not interactable");
        string v = a[1].Trim();
        // Each kind of control parses the value in its own way: a float for sliders, true or false
        // for toggles, an index for dropdowns.
        if (s is Slider slider) slider.value = float.Parse(v, CultureInfo.InvariantCulture);
        else if (s is Toggle toggle) toggle.isOn = bool.Parse(v);
        else if (s is Dropdown dropdown) dropdown.value = int.Parse(v, CultureInfo.InvariantCulture);
        else if (s is InputField field) { field.text = v; field.onEndEdit.Invoke(field.text); }
        else throw new ArgumentException(a[0] + " holds no value to set");
    }

    // ---------------------------------------------------------------- finding objects

    /// The scene's objects in hierarchy order (roots in the order they were made).
    static IEnumerable<GameObject> All()
    {
        // Each root's whole subtree is included, inactive objects too, parent before children.
        return Engine.Roots().SelectMany(r => r.GetComponentsInChildren<Transform>(true)).Select(t => t.gameObject);
    }

    /// An object by name ("NAME", "NAME#N" for the N-th of that name, "NAME/CHILD/..."): the first
    /// active one that fits, else the first inactive one.
    public static GameObject Find(string aPath, Func<GameObject, bool> aFits)
    {
        // Splits only at the first '/': "A/B/C" looks for roots-or-children named A, then hands
        // "B/C" to transform.Find.
        string[] parts = aPath.Split(new[] { '/' }, 2);
        string name = parts[0];
        int n = 1, hash = name.LastIndexOf('#');
        // "Level#3" becomes the name "Level" with n = 3; a '#' at the very start is left as part
        // of the name.
        if (hash > 0 && int.TryParse(name.Substring(hash + 1), out n)) name = name.Substring(0, hash);
        // When a child path follows, the filter is not applied to the first part; it is checked
        // only on the final child.
        List<GameObject> found = All().Where(g => g.name == name && (parts.Length > 1 || aFits(g))).ToList();
        // If any match is active the inactive ones are dropped, so #N counts among the active
        // matches alone.
        if (found.Any(g => g.activeInHierarchy)) found = found.Where(g => g.activeInHierarchy).ToList();
        // An index outside 1 to the number of matches finds nothing.
        if (n < 1 || n > found.Count) return null;
        if (parts.Length == 1) return found[n - 1];
        Transform t = found[n - 1].transform.Find(parts[1]);
        return t != null && aFits(t.gameObject) ? t.gameObject : null;
    }

    static GameObject Need(string aPath, Func<GameObject, bool> aFits)
    {
        GameObject g = Find(aPath, aFits);
        // The ArgumentException makes Run print an error line instead of reporting an exception.
        if (g == null) throw new ArgumentException("no such object: " + aPath);
        return g;
    }

    // ---------------------------------------------------------------- printing

    /// What the screen shows: every active Text (object name: text), every picture set on an
    /// active Image or RawImage, the board while a level is shown, the interactable buttons.
    public string Print()
    {
        var sb = new StringBuilder();
        sb.AppendLine("-- screen at frame " + Time.frameCount + " --");
        var buttons = new List<string>();
        // Only objects active in the hierarchy are printed, in All's order.
        List<GameObject> shown = All().Where(x => x.activeInHierarchy).ToList();
        var seen = new Dictionary<string, int>();
        foreach (GameObject g in shown)
        {
            Text t = g.GetComponent<Text>();
            // Newlines are escaped so each Text stays on one output line.
            if (t != null && t.enabled) sb.AppendLine(g.name + ": " + t.text.Replace("\n", "\\n"));
            Image i = g.GetComponent<Image>();
            if (i != null && i.sprite != null) sb.AppendLine(g.name + ": [" + i.sprite.name + "]");
            RawImage r = g.GetComponent<RawImage>();
            if (r != null && r.texture != null) sb.AppendLine(g.name + ": [" + r.texture.name + "]");
            Slider sl = g.GetComponent<Slider>();
            if (sl != null) sb.AppendLine(g.name + ": " + Num(sl.value));
            Toggle tg = g.GetComponent<Toggle>();
            if (tg != null) sb.AppendLine(g.name + ": " + (tg.isOn ? "on" : "off"));
            Dropdown dd = g.GetComponent<Dropdown>();
            if (dd != null) sb.AppendLine(g.name + ": " + string.Join(" | ", dd.options.Select(o => o.text)));
            Button b = g.GetComponent<Button>();
            if (b == null) continue;
            int n;
            // Counts same-named buttons in the order Find walks, so a printed "Play#2" is the name
            // that click needs to reach that button; disabled buttons are still counted, just as
            // Find counts them.
            seen[g.name] = n = seen.TryGetValue(g.name, out n) ? n + 1 : 1;
            // The #N suffix is added only when more than one shown button has that name.
            bool twice = shown.Count(x => x.name == g.name && x.GetComponent<Button>() != null) > 1;
            if (b.IsInteractable()) buttons.Add(twice ? g.name + "#" + n : g.name);
        }
        if (mCanvasGame != null && mCanvasGame.activeSelf)
            foreach (string line in Board()) sb.AppendLine("board: " + line);
        // PrintPlay adds the play details after the board lines and before the buttons line.
        PrintPlay(sb);
        sb.AppendLine("buttons: " + string.Join(", ", buttons));
        return sb.ToString();
    }

    /// The stage's objects (Base's list) as they stand: kind, id, and position, turn, state,
    /// timer or counter where the object has one.
    static IEnumerable<string> Board()
    {
        // Reads Base's private static mRoot list by reflection; each entry is printed as one board
        // line.
        var root = (IList)typeof(Base).GetField("mRoot", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        foreach (Base b in root)
        {
            var s = new StringBuilder(b.GetType().Name + " " + b.getUId());
            // Each field is looked up by name on the object's own type; a type without that field
            // adds nothing.
            foreach (string f in new[] { "mBladeType", "mPos", "mRot", "mState", "mTimer", "mCounter" })
            {
                FieldInfo fi = b.GetType().GetField(f, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                object v = fi == null ? null : fi.GetValue(b);
                // A VectF prints as "at x,y"; a double as "rot"; a float or int under the field
                // name without its "m", lowercased, so mTimer 1.5 prints "timer 1.5"; any other
                // value prints through its ToString.
                if (v is VectF p) s.Append(" at " + Num(p.mX) + "," + Num(p.mY));
                else if (v is double d) s.Append(" rot " + Num((float)d));
                else if (v is float x) s.Append(" " + f.Substring(1).ToLowerInvariant() + " " + Num(x));
                else if (v is int i) s.Append(" " + f.Substring(1).ToLowerInvariant() + " " + i);
                else if (v != null) s.Append(" " + v);
            }
            yield return s.ToString();
        }
    }

    /// <summary>
    /// Rounds to two decimals and prints with invariant culture: 3.14159 gives "3.14" and 2.5 gives
    /// "2.5".
    /// </summary>
    static string Num(float f) { return Math.Round(f, 2).ToString(CultureInfo.InvariantCulture); }

    // ---------------------------------------------------------------- output

    void Report(Exception e)
    {
        string text = e.GetType().Name + ": " + e.Message;
        // The first non-empty line of the stack trace is appended in parentheses, so the same
        // exception from two places reads as two different texts.
        string at = (e.StackTrace ?? string.Empty).Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
        if (at != null) text += " (" + at + ")";
        // An identical text is only counted, so an exception thrown every frame prints once
        // followed by a count.
        if (text == mLastException) { mRepeats++; return; }
        // The previous exception's pending count is written before the new one.
        Flush();
        mOut.AppendLine("exception: " + text);
        mLastException = text;
    }

    void Flush()
    {
        // For example, 1 repeat prints "(the same 1 more time)" and 3 print "(the same 3 more
        // times)".
        if (mRepeats > 0) mOut.AppendLine("  (the same " + mRepeats + " more time" + (mRepeats > 1 ? "s)" : ")"));
        mRepeats = 0;
        // Clearing the last text makes the same exception print in full again after any flush.
        mLastException = null;
    }

    string Take()
    {
        // Writes any pending repeat count first, so it is not carried into the next command's
        // output.
        Flush();
        string s = mOut.ToString();
        mOut.Clear();
        return s;
    }
}
