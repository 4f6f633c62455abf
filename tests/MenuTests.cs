/*
 * Drives the menu screens through Host commands and reads their state back from the printed text,
 * PlayerPrefs and static fields. These cover options, the shop, the store test screen, extras,
 * pack limits, the new-game confirmation, credits, hints and the menus' own behaviours. Tests that
 * need a debug build or an auto-started stage set static flags and restore them in finally blocks,
 * because the collection shares process-wide state between tests. PlayerPrefs keys such as
 * PackProgressFP are written directly to put the game at a given progress, then the menu is
 * reopened so it reads them again.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

// The menu screens' jobs, through the host example's scene and the screens' own scripts.
[Collection("Game")]
public class MenuTests
{
    /// <summary>
    /// A unique temp folder per call keeps each test's save apart.
    /// </summary>
    static string NewSaveFolder() { return Path.Combine(Path.GetTempPath(), "blades-menus-" + Guid.NewGuid().ToString("N")); }

    /// A started game with the first start's intro closed.
    static Host Begin() { Host h = Host.Start(NewSaveFolder()); h.Run("key escape"); return h; }

    /// <summary>
    /// This runs each command in order and joins their outputs, so one string holds every print of
    /// the sequence.
    /// </summary>
    static string Run(Host aHost, params string[] aLines) { return string.Concat(aLines.Select(aHost.Run)); }

    /// <summary>
    /// This chooses pack FP, starts Dumb, holds one finger on its button, then releases, with
    /// frames between the steps for the game to react, and prints the end screen.
    /// </summary>
    static string WinDumb(Host aHost)
    {
        return Run(aHost, "call MainUI ChoosePack FP", "call MainUI StartGame Dumb", "frames 10", "touch 1 768 1000", "frames 40", "release 1", "frames 40", "print");
    }

    [Fact]
    public void OptionsAreStoredFollowedByTheGameAndKeptAfterARestart()
    {
        string save = NewSaveFolder();
        Host host = Host.Start(save);
        // Escape closes the first start's intro, so the options button can be clicked.
        string shown = Run(host, "key escape", "click OpenOptions", "frames 5", "print");
        // These are the values shown on a fresh save, before anything is set.
        Assert.Contains("Music: 0.5\nVoice: 1\nEffects: 0.5\nVibration: on\nShadows: on\nReplayKit: off\nPlayerNameText: stand-in\n", shown);
        shown = Run(host, "set Music 0.25", "set Voice 0.4", "set Effects 0.75", "set Vibration false", "set Shadows false",
            "set ReplayKit true", "set PlayerName Hello World Example Name", "print");
        // The ReplayKit toggle is not interactable, so its set reports an error while the other
        // sets in the same batch still apply.
        Assert.Contains("error: ReplayKit is not interactable", shown);
        // The four-word name is stored as its first three words.
        Assert.Contains("PlayerNameText: Hello World Example\n", shown);
        Assert.Equal(0.25f, Sfx.mMusicVolume);
        Assert.Equal(0.75f, Sfx.mSfxVolume);
        Assert.False(BladeGame.mNeedShadow || BladeGame.mNeedVibrate);
        // A name of only ",#" is replaced by "Player".
        Assert.Contains("PlayerNameText: Player\n", Run(host, "set PlayerName ,#", "print"));

        // The in-memory values are changed before the restart, so the asserts after it can only
        // pass if the restart reloads them from the save folder.
        Sfx.SetMusicVolume(1);
        BladeGame.mNeedShadow = true;
        host = Host.Start(save);
        Assert.Equal(0.25f, Sfx.mMusicVolume);
        Assert.False(BladeGame.mNeedShadow);
        shown = Run(host, "click OpenOptions", "frames 5", "print");
        Assert.Contains("Music: 0.25\nVoice: 0.4\nEffects: 0.75\nVibration: off\nShadows: off\n", shown);
    }

    /// A started game of a debug build (MainUI.mIsReleaseVersion off: the store items start unbought);
    /// afterwards the release flag is back and the store answers unpaid again.
    static void InDebugBuild(Action<Host> aPlay)
    {
        // The flag is restored in finally even when aPlay's asserts throw. This keeps the release
        // behaviour for every later test in the collection.
        MainUI.mIsReleaseVersion = false;
        try { aPlay(Begin()); }
        finally
        {
            // The store is set to answer unpaid again, so a test that ran AnswerPaid(true) cannot
            // make the next test's purchases succeed.
            StandInStore.AnswerPaid(false);
            MainUI.mIsReleaseVersion = true;
        }
    }

    [Fact]
    public void TheShopSellsThroughTheStoreAndAnOwnedSkinToggles()
    {
        InDebugBuild(host =>
        {
            string shown = Run(host, "click OpenShop", "frames 5", "print");
            Assert.Contains("Text: com.examplestudio.dexterslice.blue\nPrice: $0.99\nDescription: Stand-in store item com.examplestudio.dexterslice.blue\nBuyText: BUY\n", shown);
            Assert.Contains("FPS: ", shown);
            // The store still answers unpaid here. The purchase opens the info window with the
            // store's failure reason, and the item keeps its price.
            shown = Run(host, "click BuyButton#1", "print");
            Assert.Contains("InfoTitle: Communacation Error!\nInfoDescription: PurchasingUnavailable\n", shown);
            Assert.Contains("Price: $0.99", shown);

            StandInStore.AnswerPaid(true);
            // Escape first closes the info window left by the failed purchase. Then the same
            // button buys with the store answering paid.
            shown = Run(host, "key escape", "click BuyButton#1", "print");
            Assert.Contains("Price: Owned\nDescription: Stand-in store item com.examplestudio.dexterslice.blue\nBuyText: Enable\n", shown);
            // Once the item is owned, its button toggles the skin. One click after Enable turns
            // Blue on and tints the shop's syringe blue.
            shown = Run(host, "click BuyButton#1", "print");
            Assert.Contains("BuyText: Disable\n", shown);
            Assert.True(Game.mGame.mGameSave.IsSkinEnabled(Skin.Blue));
            Assert.Equal(Color.blue, MainUI.SP.shopSyringe.color);
        });
    }

    [Fact]
    public void TheStoresTestScreenBuysTheChosenItem()
    {
        InDebugBuild(host =>
        {
            // Seventy frames give the purchasing system time to reach Initialized before the
            // screen is printed.
            string shown = Run(host, "show IAPTester", "frames 70", "print");
            Assert.Contains("Dropdown: com.examplestudio.dexterslice.blue | com.examplestudio.dexterslice.gold | com.examplestudio.dexterslice.intro | com.examplestudio.dexterslice.outro\nIAPState: Initialized\n", shown);
            // The doubled backslash matches a literal backslash-n in the log text, not a line
            // break.
            Assert.Contains("Log: \\nBuy Done: False>>>PurchasingUnavailable\n", Run(host, "click IAPTester/BuyButton", "print"));

            StandInStore.AnswerPaid(true);
            // Index 2 picks the third product of the dropdown list shown at 186. Splitting on
            // "buttons:" keeps the print before its buttons section, so EndsWith checks the log's
            // last entry.
            Assert.EndsWith("Buy Done: True>>>Ok\n", Run(host, "set IAPTester/Dropdown 2", "click IAPTester/BuyButton", "print").Split("buttons:")[0]);
            // Only the pack bought here counts as bought; BlueBlood stays unbought.
            Assert.True(IAPManager.IsPackBought(IAPManager.PackNames.Intro));
            Assert.False(IAPManager.IsPackBought(IAPManager.PackNames.BlueBlood));
        });
    }

    [Fact]
    public void ExtrasPlayThePrologueAndTheEpilogueOnceItsLevelsAreDone()
    {
        Host host = Begin();
        string shown = Run(host, "click OpenExtras", "frames 5", "click Extras_3", "print");
        // The locked epilogue opens an info window that names the 20 levels needed and the
        // progress so far.
        Assert.Contains("InfoTitle: Epilogue Locked!\nInfoDescription: Complete 20 levels from O Negative to unlock this pack.", shown);
        Assert.Contains("Text: Epilogue\nDesc: Complete all levels to see how it all ends.\nProgress: 0/20\nText: Prologue\n", shown);
        // Escape closes the locked window. The prologue then plays the intro_2 animatic, and the
        // next escape ends it.
        Assert.Contains("Animatics: [intro_2]", Run(host, "key escape", "click Extras_2", "click Animatics", "print"));
        Assert.DoesNotContain("Animatics", Run(host, "key escape", "print"));

        // Progress is written directly, so the extras screen must be closed and reopened to read
        // it again.
        PlayerPrefs.SetInt("PackProgressFP", 20);
        shown = Run(host, "click Back", "frames 3", "click OpenExtras", "frames 5", "click Extras_3", "print");
        Assert.DoesNotContain("Progress", shown);
        Assert.Contains("Animatics: [outro_1]", shown);
        // CancelAnim ends the outro at once.
        Assert.DoesNotContain("Animatics", Run(host, "call Animatics CancelAnim", "print"));
    }

    [Fact]
    public void APackIsRefusedBelowItsLimitAndOpensAtIt()
    {
        Host host = Begin();
        // Twenty FP levels are below BP's limit of 30, so the pack is refused with both counts in
        // the text.
        PlayerPrefs.SetInt("PackProgressFP", 20);
        string shown = Run(host, "click OpenExtras", "frames 5", "click Back", "frames 3", "click Play", "frames 5", "click BP", "print");
        Assert.Contains("InfoTitle: Pack Locked!\nInfoDescription: Complete 30 levels from O Negative to unlock this pack.\\nYou have completed 20 levels from O Negative.\nOK: OK\n", shown);
        Assert.Contains("Progress: 20/30", shown);

        // At exactly 30 the same click opens BP and makes it the actual pack.
        PlayerPrefs.SetInt("PackProgressFP", 30);
        shown = Run(host, "key escape", "click Back", "frames 3", "click Play", "frames 5", "click BP", "frames 5", "print");
        Assert.DoesNotContain("Progress", shown);
        Assert.Contains("Title: PLAY\\nA Positive\nContinue: CONTINUE", shown);
        Assert.Equal("BP", Game.mActualPackId);
    }

    [Fact]
    public void TheTwoButtonWindowConfirmsANewGameOverAPendingRun()
    {
        Host host = Begin();
        // This starts a new game and leaves it with escape, which leaves a pending run for the
        // next NEWGAME to find.
        Run(host, "call MainUI ChoosePack FP", "call MainUI StartGame NEWGAME", "frames 10", "key escape", "frames 5");
        string shown = Run(host, "call MainUI StartGame NEWGAME", "frames 5", "print");
        Assert.Contains("InfoTitle: Start New Game\nInfoDescription: Your current progress will be overwritten. Are you sure?\nYes: YES\nNo: NO\n", shown);
        // Escape closes the confirmation without starting anything.
        Assert.DoesNotContain("InfoTitle", Run(host, "key escape", "print"));
        // Yes starts the new game at the pack's first level, Swift Edge.
        shown = Run(host, "call MainUI StartGame NEWGAME", "frames 5", "click Yes", "frames 10", "print");
        Assert.Contains("LevelName: Swift Edge\n", shown);
        Assert.DoesNotContain("InfoTitle", shown);
    }

    [Fact]
    public void CreditsLinksAndTheRatingAfterEveryTwentyLevels()
    {
        Host host = Begin();
        Assert.Contains("CreditsText: CREDITS", Run(host, "click OpenOptions", "frames 5", "click Credits", "print"));
        Assert.DoesNotContain("CreditsText", Run(host, "key escape", "print"));
        // Application.OpenedUrls records each URL the game asks to open, so Last() is the link of
        // the button just clicked.
        Run(host, "click Back", "frames 3", "click Showtime");
        Assert.Equal("http://www.sho.com/order?s_cid=da-dexter-5576", Application.OpenedUrls.Last());
        Run(host, "click BuyFull");
        Assert.Equal("market://details?id=YOUR_APP_PACKAGE_ID", Application.OpenedUrls.Last());

        // With 20 levels done before the win of Dumb, the end screen asks for a rating. Rate opens
        // the store page, stores RatedApp as 1, and the win has raised the progress from 20 to 21.
        PlayerPrefs.SetInt("PackProgressFP", 20);
        Assert.Contains("Rate: RATE\nLater: LATER\n", WinDumb(host));
        Assert.DoesNotContain("Rate: RATE", Run(host, "click Rate", "print"));
        Assert.Equal("market://details?id=com.example.slicegame", Application.OpenedUrls.Last());
        Assert.Equal(1, PlayerPrefs.GetInt("RatedApp"));
        Assert.Equal(21, PlayerPrefs.GetInt("PackProgressFP"));
    }

    [Fact]
    public void HintsPlayFromTheLevelButtonAndTheGamesEventsAtTheVoiceVolume()
    {
        Host host = Begin();
        AudioSource voice = HintSounds.SP.GetComponent<AudioSource>();
        // The voice volume is set to 0.4 before any hint plays, so the asserts check that hints
        // take that volume.
        Run(host, "click OpenOptions", "frames 5", "set Voice 0.4", "click Back", "frames 40", "click Play", "frames 5", "click FP", "frames 5", "click Levels", "frames 5");
        // The info button of the fifth level row opens its hint and plays that level's hint clip.
        Assert.Contains("InfoTitle: PRESS\n", Run(host, "click Info#5", "print"));
        Assert.Equal(("Dumb hint", 0.4f, true), (voice.clip.name, voice.volume, voice.isPlaying));

        // Starting the same level plays its opening line within 70 frames, at the voice volume.
        Run(host, "key escape", "click Level(Clone)#5", "frames 70");
        Assert.Equal(("Dumb isee", 0.4f, true), (voice.clip.name, voice.volume, voice.isPlaying));
        // Three fingers down at once make the game play ThirdFinger_00.
        Run(host, "touch 1 100 100", "touch 2 300 100", "touch 3 500 100", "frames 70");
        Assert.Equal("ThirdFinger_00", voice.clip.name);
    }

    [Fact]
    public void TheMenusOwnBehavioursRunInTheScene()
    {
        // With AutoStartStage set, the host starts straight into Dumb. LoadedScenes is cleared, so
        // the scene asserts at the end count only this test's loads. The finally block restores
        // the empty value so other tests start at the menu.
        Host.AutoStartStage = "Dumb";
        SceneManager.LoadedScenes.Clear();
        try
        {
            Host host = Begin();
            Assert.Equal("", host.StartOutput);
            string shown = Run(host, "frames 20", "print");
            Assert.Contains("LevelName: PRESS\n", shown);
            Assert.DoesNotContain("LevelName", Run(host, "call LevelNameFlash AnimationEnd", "print"));

            AudioSource click = MainUI.SP.GetComponent<AudioSource>();
            // Pitch is set to 1 first, so any change after InfoWriteOutTitle shows that writing
            // the title played the click at another pitch.
            click.pitch = 1;
            InfoWindow.SP.InfoWriteOutTitle("Info");
            Assert.NotEqual(1f, click.pitch);
            InfoWindow.SP.DeActivateInfoWindow();

            // An instance of the playback warning shows its text, then is gone after 200 frames.
            UnityEngine.Object.Instantiate(MainUI.SP.playbackWaning, MainUI.SP.transform, false);
            Assert.Contains("PlaybackWarning(Clone): Recording stopped", Run(host, "print"));
            Assert.DoesNotContain("PlaybackWarning", Run(host, "frames 200", "print"));

            shown = Run(host, "key escape", "frames 5", "click Play", "frames 5", "click FP", "frames 5", "print",
                "click Levels", "frames 5", "click Back", "frames 3", "click Back", "frames 3", "click Back", "frames 3",
                "click OpenShop", "frames 5", "click Back", "frames 3", "click OpenExtras", "frames 5", "print");
            Assert.Contains("Title: PLAY\\nO Negative\n", shown);
            // The long walk through the menus must print no exception text.
            Assert.DoesNotContain("exception", shown);
            Assert.True(GameObject.Find("ExtrasBackground").activeSelf);

            Run(host, "call OptionsGlass playGlassFsx");
            // The glass effect plays on its own root object named MyOneShotSfx with the
            // thick-glass clip.
            Assert.Contains(Engine.Roots(), g => g.name == "MyOneShotSfx" && g.GetComponent<AudioSource>().clip.name == "thick-glass");

            // After Back and 3000 frames no scene has loaded yet. Another 600 frames load scene 1,
            // and Distinct().Single() requires that every recorded load was scene 1.
            Run(host, "click Back", "frames 3000");
            Assert.Empty(SceneManager.LoadedScenes);
            Run(host, "frames 600");
            Assert.Equal(1, SceneManager.LoadedScenes.Distinct().Single());
        }
        finally { Host.AutoStartStage = string.Empty; }
    }
}
