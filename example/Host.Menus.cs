// The host example's menu screens (part of the scene Host.cs builds): options, shop, extras,
// credits, the links and the rating prompt, the hint voices, and the menus' own behaviours, each
// with the inspector fields and templates (child names) its script reads. No game logic here.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Host
{
    /// TestUI's stage (a debug scene's auto-start): started half a second after the start; empty: none.
    public static string AutoStartStage = string.Empty;

    partial void BuildMenuScreens()
    {
        HintVoices();
        GameObject main = mScreens["MainMenu"];
        Btn("OpenOptions", main, "OPTIONS", () => Mask("Options").Show());
        Button shop = Btn("OpenShop", main, "SHOP", () => Mask("Shop").Show());
        mMainUI.shopSyringe = UI("ShopSyringe", shop.gameObject).AddComponent<Image>();
        Btn("OpenExtras", main, "EXTRAS", () => Mask("Extras").Show());
        OptionsScreen();
        ShopScreen();
        ExtrasScreen();
        Links(main);
        MainUIParts();
        Decorations(main);
        IAPTesterScreen();
    }

    /// The store's test screen, a closed root object: the store items to choose, the store's
    /// state, a buy button and the log of the store's answers.
    void IAPTesterScreen()
    {
        GameObject g = UI("IAPTester", null, false);
        IAPTester t = g.AddComponent<IAPTester>();
        t.Dropdown = UI("Dropdown", g);
        t.Dropdown.AddComponent<Dropdown>().onValueChanged.AddListener(t.OnValueChanged_IAPItem);
        t.IAPState = Label("IAPState", g, "").gameObject;
        t.BuyButton = Btn("BuyButton", g, "BUY", t.OnClick_Buy).gameObject;
        t.Log = Label("Log", g, "").gameObject;
    }

    /// HintSounds' voice pairs: a level's "I see" line and its hint, one pair a level of the packs.
    void HintVoices()
    {
        Game game = GameObject.Find("Game").GetComponent<Game>();
        GameObject.Find("HintSounds").GetComponent<HintSounds>().hintPairs = game.mLevelPacks
            .SelectMany(p => p.levels.Split('\n')).Where(l => l.Length > 0)
            .Select(l => new HintSounds.VoicePairs { name = l, Isee = new AudioClip { name = l + " isee" }, Hint = new AudioClip { name = l + " hint" } })
            .ToArray();
    }

    void OptionsScreen()
    {
        GameObject g = MenuScreen("Options", 1, "MainMenu");
        OptionSettings o = g.AddComponent<OptionSettings>();
        o.soundMusicSlider = Slide("Music", g, () => o.ChangeSoundMusic());
        o.soundVoiceSlider = Slide("Voice", g, () => o.ChangeSoundVoice());
        o.soundEffectSlider = Slide("Effects", g, () => o.ChangeSoundEffect());
        o.vibrateToggle = Check("Vibration", g, true, o.ChangeVibrate);
        o.shadowToggle = Check("Shadows", g, true, o.ChangeShadow);
        o.replayKitToggle = Check("ReplayKit", g, false, o.ChangeReplayKit);
        o.iAmRichToggle = Check("IAmRich", g, true, o.IAmRich);
        o.showFPS = Check("ShowFPS", g, true, () => { });
        o.playerName = UI("PlayerName", g).AddComponent<InputField>();
        o.playerName.textComponent = Label("PlayerNameText", o.playerName.gameObject, "");
        o.playerName.onValueChanged.AddListener(_ => o.CharacterCheck());
        o.playerName.onEndEdit.AddListener(_ => o.ChangeName());
        o.uploadPastScores = Btn("UploadScores", g, "", o.UploadHighScore);
        Btn("RestorePurchases", g, "RESTORE PURCHASES", o.RestorePurchases);
        o.sound = mUICamera.AddComponent<AudioListener>();
        o.voiceTestSound = new AudioClip { name = "VoiceTest" };
        GlassEffect glass = Glass(UI("OptionsGlass", g)).AddComponent<GlassEffect>();
        glass.bgWidth = 768;
        glass.bgHeight = 1366;
        glass.gameObject.AddComponent<PlaySfx>();

        Button credits = Btn("Credits", g, "CREDITS", null);
        Credits c = credits.gameObject.AddComponent<Credits>();
        c.creditsPrefab = CreditsPrefab();
        credits.onClick.AddListener(c.CreditsButton);
    }

    Slider Slide(string aName, GameObject aParent, System.Action aChanged)
    {
        Slider s = UI(aName, aParent).AddComponent<Slider>();
        s.onValueChanged.AddListener(_ => aChanged());
        return s;
    }

    /// A toggle as the scene holds it: its value is set before its listener, so loading runs nothing.
    Toggle Check(string aName, GameObject aParent, bool aOn, UnityEngine.Events.UnityAction aChanged)
    {
        Toggle t = UI(aName, aParent).AddComponent<Toggle>();
        t.isOn = aOn;
        t.onValueChanged.AddListener(_ => aChanged());
        return t;
    }

    /// The credits prefab: its text scrolls (StartText, an animation event of its opening) and it
    /// goes with its screen (Destroy on disable).
    GameObject CreditsPrefab()
    {
        GameObject g = UI("Credits", null);
        g.AddComponent<Animator>();
        g.AddComponent<Destroy>();
        CreditsTextDisplay d = g.AddComponent<CreditsTextDisplay>();
        d.content = (RectTransform)UI("CreditsContent", g).transform;
        d.text = Label("CreditsText", d.content.gameObject, "CREDITS");
        return Engine.MakePrefab(g);
    }

    void ShopScreen()
    {
        GameObject g = MenuScreen("Shop", 1, "MainMenu");
        RectTransform title = (RectTransform)Label("Title", g, "SHOP").transform;
        GameObject scroll = UI("ShopScroll", g);
        ScrollRect rect = scroll.AddComponent<ScrollRect>();
        rect.verticalScrollbar = UI("ShopScrollbar", scroll, false).AddComponent<Scrollbar>();
        scroll.AddComponent<ScrollViewFix>().leftIfNoScrollbar = 20;
        FitBetweenUI fit = scroll.AddComponent<FitBetweenUI>();
        fit.canvasRect = (RectTransform)mMainUI.canvasMainMenu.transform;
        fit.top = title;
        fit.bottom = (RectTransform)g.transform.Find("Back");
        fit.maxHeight = 1600;
        GameObject content = UI("ShopItems", scroll);
        content.AddComponent<VerticalLayoutGroup>();
        content.AddComponent<ContentSizeFitter>();
        content.AddComponent<DisableLayoutGroup>();
        Shop shop = g.AddComponent<Shop>();
        shop.parentOfShopItems = content;
        shop.items = ShopItemTemplate();
        GlassUV glass = Glass(UI("ShopGlass", g)).AddComponent<GlassUV>();
        glass.bgWidth = 768;
        glass.bgHeight = 1366;

        GameObject packs = mScreens["PackSelect"];
        PackSelectShop packShop = packs.AddComponent<PackSelectShop>();
        packShop.parentOfShopItems = UI("PackShopItems", packs);
        packShop.items = shop.items;
        mLinks.Add(() => packShop.gameSelectCanvas = Mask("GameSelect"));
    }

    /// The store item prefab: the item (a button telling its ID + 100), its title, price,
    /// description, and the buy button (telling its ID) with its text.
    GameObject ShopItemTemplate()
    {
        GameObject g = UI("ShopItem", null);
        g.AddComponent<Image>();
        g.AddComponent<Button>();
        g.AddComponent<Animator>().enabled = false;
        g.AddComponent<ButtonClick>();
        Label("Text", g, "");
        Label("Price", g, "");
        Label("Description", g, "");
        Button buy = Btn("BuyButton", g, null, null);
        buy.gameObject.AddComponent<ButtonClick>();
        Label("BuyText", buy.gameObject, "BUY");
        return Engine.MakePrefab(g);
    }

    void ExtrasScreen()
    {
        GameObject g = MenuScreen("Extras", 1, "MainMenu");
        Label("Title", g, "EXTRAS");
        Extras e = g.AddComponent<Extras>();
        e.parentOfItems = UI("ExtrasItems", g);
        e.items = ExtrasItemTemplate();
        GameObject back = UI("ExtrasBackground", mMainUI.canvasMainMenu, false);
        back.AddComponent<RawImage>();
        g.AddComponent<LinkedGameObject>().linked = new[] { back };
    }

    /// The extras item prefab: a button (ButtonClick) with its title, description, button text,
    /// and its lock (PackUnlock, off until the item is set up: progress text and lock picture).
    GameObject ExtrasItemTemplate()
    {
        GameObject g = UI("ExtrasItem", null);
        g.AddComponent<Image>();
        g.AddComponent<Button>();
        g.AddComponent<ButtonClick>();
        Label("Text", g, "");
        Label("Desc", g, "");
        Label("ButtonText", g, "");
        PackUnlock u = g.AddComponent<PackUnlock>();
        u.enabled = false;
        u.displayText = Label("Progress", g, "");
        u.lockImage = UI("Lock", g).AddComponent<Image>();
        u.lockImage.gameObject.AddComponent<Animator>();
        return Engine.MakePrefab(g);
    }

    /// The main menu's links: the show's page, the full version (free version only), the rating prompt.
    void Links(GameObject aMain)
    {
        Button show = Btn("Showtime", aMain, "SHOWTIME", null);
        show.onClick.AddListener(show.gameObject.AddComponent<OpenUrl>().OpenLink);
        GameObject full = UI("FullVersion", aMain);
        BuyFullVersion b = full.AddComponent<BuyFullVersion>();
        b.buyButton = Btn("BuyFull", full, "BUY FULL VERSION", b.OpenLink).gameObject;
        b.buyButton.AddComponent<DestroyIfFree>().destroyIfNotFree = true;
        b.buyButton.SetActive(false);

        GameObject rate = UI("RateApp", null);
        Destroy close = rate.AddComponent<Destroy>();
        Label("RateText", rate, "Enjoying the game? Rate it!");
        Button yes = Btn("Rate", rate, "RATE", rate.AddComponent<RateUrl>().OpenLink);
        yes.onClick.AddListener(close.DestroySelf);
        Btn("Later", rate, "LATER", close.DestroySelf);
        mMainUI.rateAppPrefab = Engine.MakePrefab(rate);
    }

    /// MainUI's replay parts and debug parts, the restart canvas' quit button, the idle screen
    /// and the event system.
    void MainUIParts()
    {
        GameObject replay = UI("ReplayUI", null);
        ReplayUI r = replay.AddComponent<ReplayUI>();
        Btn("ReplayQuit", replay, "QUIT", r.ReplayQuit);
        Text text = Label("ReplayText", replay, "REPLAY");
        text.gameObject.AddComponent<Animation>();
        text.gameObject.AddComponent<ReplayUIBlueText>();
        mMainUI.replayUI = Engine.MakePrefab(replay);

        Text warning = Label("PlaybackWarning", null, "Recording stopped: the replay is too long.");
        warning.gameObject.AddComponent<PlaybackWaning>();
        mMainUI.playbackWaning = Engine.MakePrefab(warning.gameObject);

        mMainUI.gameObject.AddComponent<TestUI>().AutoStartThisStage = AutoStartStage;
        mMainUI.gameObject.AddComponent<IdleScreenTrigger>();
        GameObject idle = UI("IdleScreen", null, false);
        Btn("Resume", idle, "TOUCH TO PLAY", idle.AddComponent<IdleScreenManager>().LoadGame);

        GameObject debug = UI("DebugInfo", mMainUI.canvasMainMenu);
        debug.AddComponent<DestroyIfRelease>();
        Label("FPS", debug, "").gameObject.AddComponent<FPSCounter>();

        GameObject restart = mMainUI.canvasRestartLevel;
        restart.transform.Find("Close").gameObject.AddComponent<QuitButtonBlue>().sprites = Sprites("Quit", "QuitBlue");
        GameObject shot = UI("GameShot", restart);
        shot.AddComponent<Image>().material = new Material((Shader)null);
        shot.AddComponent<RenderTextureReSize>().cam = mMainUI.GameCamera;
        GlassUV gameGlass = Glass(UI("GameGlass", restart)).AddComponent<GlassUV>();
        gameGlass.gameTexture = true;
        gameGlass.bgWidth = 768;
        gameGlass.bgHeight = 1024;

        GameObject events = new GameObject("EventSystem");
        EventSystemSettings settings = events.AddComponent<EventSystemSettings>();
        SetPrivate(settings, "eventSystem", events.AddComponent<EventSystem>());
        SetPrivate(settings, "canv", mMainUI.canvasMainMenu.GetComponent<Canvas>());
    }

    static void SetPrivate(object aTarget, string aField, object aValue)
    {
        aTarget.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(aTarget, aValue);
    }

    static GameObject Glass(GameObject aPanel)
    {
        aPanel.AddComponent<RawImage>();
        return aPanel;
    }

    /// The pictures and bodies of the menus: the blood splash, scratches, logo, background,
    /// the menu edge the buttons bounce on, the level list's syringe scrollbar.
    void Decorations(GameObject aMain)
    {
        UIBlood blood = UI("Blood", aMain).AddComponent<UIBlood>();
        blood.gameObject.AddComponent<RawImage>();
        blood.bloodSprite = new Texture2D(1, 1) { name = "Blood" };
        blood.blueBloodSprite = new Texture2D(1, 1) { name = "BlueBlood" };
        UI("Scratches", aMain).AddComponent<RawImage>().gameObject.AddComponent<ScratchRandomizer>();
        GameObject logo = UI("Logo", aMain);
        ((RectTransform)logo.transform).sizeDelta = new Vector2(600, 300);
        logo.AddComponent<KeepHeight>();
        GameObject back = UI("Background", aMain);
        back.AddComponent<MeshRenderer>();
        back.AddComponent<SetRenderQueue>();
        GameObject edge = UI("Edge", aMain);
        edge.AddComponent<EdgeCollider2D>().points = new[] { new Vector2(-384, -400), new Vector2(384, -400) };
        UIPhysicsEdge e = edge.AddComponent<UIPhysicsEdge>();
        e.dummy = (RectTransform)UI("EdgeDummy", aMain).transform;
        e.dummy.localPosition = new Vector3(0, -500, 0);

        GameObject list = mScreens["LevelListOut"];
        ScrollRect rect = list.GetComponentInChildren<ScrollRect>(true);
        Scrollbar bar = UI("Syringe", list).AddComponent<Scrollbar>();
        rect.verticalScrollbar = bar;
        Syringe s = bar.gameObject.AddComponent<Syringe>();
        s.bar = bar;
        s.center = (RectTransform)UI("Center", bar.gameObject).transform;
        s.fluid = (RectTransform)UI("Fluid", bar.gameObject).transform;
        s.fluid.gameObject.AddComponent<Image>();
        s.top = (RectTransform)UI("Top", bar.gameObject).transform;
        s.top.localPosition = new Vector3(0, 400, 0);
        s.bottom = (RectTransform)UI("Bottom", bar.gameObject).transform;
        s.bottom.localPosition = new Vector3(0, -400, 0);
    }
}
