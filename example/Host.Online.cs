// The host example's online screens (what the scene holds for them, no logic): the daily
// challenge's pack button, the leaderboard, the options with the unsent scores, a level's
// replay manager and the promo message.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class Host
{
    partial void BuildOnlineScreens()
    {
        DailyChallengeButton();
        LeaderboardScreen();
        ReplayManagerPrefab();
        PromoMessage();
    }

    /// Pack select's DC button: on while the day's challenge is loaded; Connection shows a failed fetch.
    void DailyChallengeButton()
    {
        Button dc = Btn("DC", mScreens["PackSelect"], "DAILY CHALLENGE", () => { mMainUI.ChoosePack("DC"); Mask("GameSelect").Show(); });
        UIDailyChallengeAvaible d = dc.gameObject.AddComponent<UIDailyChallengeAvaible>();
        d.button = dc;
        d.connnection = Label("Connection", dc.gameObject, "NO CONNECTION").gameObject;
    }

    /// The chosen pack's leaderboard (from game select, or from a finished run's restart screen):
    /// the top ten, the rows around the player, three periods.
    void LeaderboardScreen()
    {
        GameObject g = MenuScreen("UILeaderBoard", 3, "GameSelect");
        Label("Title", g, "LEADERBOARD").gameObject.AddComponent<UIMenuName>();
        UILeaderBoard b = g.AddComponent<UILeaderBoard>();
        b.playerTemplate = UI("Player", null);
        UI("Frame", b.playerTemplate).AddComponent<Image>();
        Label("Name", b.playerTemplate, "");
        Label("Time", b.playerTemplate, "");
        Label("Place", b.playerTemplate, "");
        Engine.MakePrefab(b.playerTemplate);
        b.topParent = UI("Top", g);
        GameObject nearby = UI("NearbyScroll", g);
        b.nearbyScrollRect = nearby.AddComponent<ScrollRect>();
        b.nearbyParent = UI("Nearby", nearby);
        b.topPercent = Label("Percent", g, "");
        b.timeRangeTexts = new[] { "WEEK", "MONTH", "ALL TIME" }
            .Select((s, i) => Btn("Period" + (i + 1), g, "", () => b.SetDateScaleOfLeaderboard(s)).GetComponentInChildren<Text>(true)).ToArray();
        Btn("Leaderboard", mScreens["GameSelect"], "LEADERBOARD", () => Mask("UILeaderBoard").Show());
        mMainUI.showLeaderboard.GetComponentInChildren<Button>(true).onClick.AddListener(() => { mMainUI.BackToMainMenu(); Mask("UILeaderBoard").Show(); });
    }

    /// A level row's Manage button opens its replay manager: send the player's replay, play one of
    /// the level's best or latest ten from the server (the lists show the chosen one).
    void ReplayManagerPrefab()
    {
        GameObject m = UI("ReplayManager", null);
        ReplayManager r = m.AddComponent<ReplayManager>();
        r.sendReplay = Btn("SendReplay", m, "SEND REPLAY", r.SendReplay);
        r.replaysTopDropdown = ReplayList("BestTen", m);
        r.playbackTopButton = Btn("PlayTop", m, "PLAY", r.PlayBackReplayTop);
        r.replaysLastDropdown = ReplayList("LatestTen", m);
        r.playbackLastButton = Btn("PlayLast", m, "PLAY", r.PlayBackReplayLast);
        r.playbackTopButton.interactable = r.playbackLastButton.interactable = false;
        Btn("CloseReplays", m, "CLOSE", r.DestroyMenu);
        Engine.MakePrefab(m);

        GameObject row = mScreens["LevelListOut"].GetComponent<LevelListOut>().levelFreeTemplate;
        LevelButton b = row.GetComponent<LevelButton>();
        b.manageReplayButton = Btn("Manage", row, null, b.InstLevelManager);
        b.levelManagerPrefab = m;
        Engine.MakePrefab(row);
    }

    static Dropdown ReplayList(string aName, GameObject aParent)
    {
        Dropdown d = UI(aName, aParent).AddComponent<Dropdown>();
        d.captionText = Label(aName, d.gameObject, "");
        return d;
    }

    /// The promo message on the main menu: the server's news, OK closes it.
    void PromoMessage()
    {
        GameObject g = UI("PromoMsg", mScreens["MainMenu"]);
        g.AddComponent<Animator>();
        Label("Title", g, "");
        Label("Body", g, "");
        PromoMsg p = g.AddComponent<PromoMsg>();
        Btn("PromoOK", g, "OK", p.OnPressed);
    }
}
