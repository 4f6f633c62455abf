/*
 * Plays the online features through Host against StandInServer: the start message, the daily
 * challenge and its leaderboard, uploads kept for later, pack leaderboards, damaged daily stages,
 * replays and the promo. DailyStages writes the server's daily stage files before a start, and
 * tests that stop the server start it again in finally, so later tests find it running. Runs are
 * sent either by the DailyRun touch sequence or directly through Game.mGame.mWWWConnection.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The online jobs through the host example's scene, against the server stand-in (see ServerTests.cs).
[Collection("Game")]
public class OnlineTests
{
    /// <summary>
    /// A unique temp folder per call keeps each test's save apart.
    /// </summary>
    static string NewSaveFolder() { return Path.Combine(Path.GetTempPath(), "blades-online-" + Guid.NewGuid().ToString("N")); }

    /// <summary>
    /// This joins each command's output in order.
    /// </summary>
    static string Run(Host aHost, params string[] aLines) { return string.Concat(aLines.Select(aHost.Run)); }

    /// <summary>
    /// This reads a stage file from the repository's Resources/stages folder.
    /// </summary>
    static string Stage(string aName) { return File.ReadAllText(Path.Combine(Host.RepoRoot(), "src/Assets/Resources/stages", aName + ".txt")); }

    /// The stand-in's daily challenge: DailyGood is Dumb's stage (one button), DailyBad Domino's (five buttons).
    static void DailyStages(string aDamage = "")
    {
        // The server offers the files written into StandInServer.Stages, so the daily challenge's
        // levels are copies of stages the game ships.
        File.WriteAllText(Path.Combine(StandInServer.Stages, "DailyGood.txt"), Stage("Dumb"));
        // A non-empty aDamage alters DailyBad's text after "nothing", and the test at 415 relies
        // on the game refusing it.
        File.WriteAllText(Path.Combine(StandInServer.Stages, "DailyBad.txt"), Stage("Domino").Replace("nothing", "nothing" + aDamage));
    }

    /// From a first start: the daily challenge's new game, its first level won, NEXT LEVEL, the second held to the end.
    static readonly string[] DailyRun = { "key escape", "click CloseMsg", "click Play", "frames 5", "click DC", "frames 5", "click NewGame", "frames 10",
        "touch 1 768 999.4", "frames 100", "release 1", "click Restart", "frames 10",
        "touch 1 768 1024", "touch 2 307.2 307.2", "touch 3 307.2 1740.8", "touch 4 1228.8 307.2", "touch 5 1228.8 1740.8" };

    [Fact]
    public void TheServersMessageShowsAtTheStartAndWithoutTheServerTheGameStartsWithoutIt()
    {
        Host host = Host.Start(NewSaveFolder());
        // The message comes from the server's "Hello#World" argument, split into title and
        // description.
        Assert.Contains("Title: Hello\nDescription: World\nCloseMsg: OK\n", Run(host, "frames 1", "print"));

        StandInServer.Stop();
        string shown;
        // The server is restarted in finally, so a failing start here cannot leave it down for the
        // other tests.
        try { host = Host.Start(NewSaveFolder()); shown = Run(host, "frames 1", "print"); }
        finally { StandInServer.Run(); }
        Assert.Equal("", host.StartOutput);
        Assert.Contains("Play: PLAY\n", shown);
        Assert.DoesNotContain("CloseMsg", shown);
    }

    [Fact]
    public void AFinishedDailyChallengeIsUploadedAndItsLeaderboardMarksThePlayersRow()
    {
        DailyStages();
        Host host = Host.Start(NewSaveFolder());
        // DailyRun wins the first level and holds all five buttons of the second. The 150 frames
        // give the finish and its upload time to complete.
        string shown = Run(host, DailyRun) + Run(host, "frames 150", "print");
        Assert.Contains("Leaderboard: Score Uploaded\\nTo Leaderboard\n", shown);

        shown = Run(host, "click Leaderboard", "frames 5", "print");
        // The player's row shows a time of 0.9 and first place.
        Assert.Contains("Title: LEADERBOARD\\nDaily Challenge\nName: stand-in\nTime: 00.<size=36>9</size>\nPlace: <size=38>#</size>1\n", shown);
        // The player's own row is marked yellow.
        Assert.Equal(Color.yellow, Host.Find("Top/Player(Clone)/Name", g => true).GetComponent<Text>().color);
        shown = Run(host, "click Period2", "frames 1", "print");   // the week: challenges finished
        Assert.Contains("Period2: WEEK\n", shown);
        // The week view lists the number of challenges finished, here 1, in place of a time.
        Assert.Contains("Name: stand-in\nTime: 1\n", shown);
    }

    [Fact]
    public void ARunTheServerDidNotTakeIsKeptAndTheOptionsUploadItLater()
    {
        DailyStages();
        string save = NewSaveFolder();
        Host host = Host.Start(save);
        Run(host, DailyRun);
        // The server is stopped after the run but before the upload frames, so the upload fails
        // and the run stays stored.
        StandInServer.Stop();
        string shown;
        try { shown = Run(host, "frames 150", "print"); }
        finally { StandInServer.Run(); }
        Assert.Contains("Leaderboard: Uploading Failed!", shown);

        // A restart on the same save still holds the unsent run. One UploadScores click sends it
        // and clears the count.
        host = Host.Start(save);
        Assert.Contains("UploadScores: Upload 1 highscore\n", Run(host, "click OpenOptions", "frames 5", "print"));
        Assert.Contains("UploadScores: No unsent highscores\n", Run(host, "click UploadScores", "frames 2", "print"));
    }

    [Fact]
    public void APacksLeaderboardShowsTheTopTenAndThePlayersOwnRowAmongItsNeighbours()
    {
        Host host = Host.Start(NewSaveFolder());
        // Eleven runs with times 100 to 110 all beat the player's 700, so the player is twelfth.
        for (int i = 0; i < 11; i++)
            Game.mGame.mWWWConnection.SendPackCompleted(new PackCompletedData { mUID = "fast" + i, mPlayerName = "Fast" + i, mTime = 100 + i, mPackId = "FP" }, null);
        Game.mGame.mWWWConnection.SendPackCompleted(new PackCompletedData { mTime = 700, mPackId = "FP" }, null);
        string shown = Run(host, "frames 2", "call MainUI ChoosePack FP", "show UILeaderBoard", "call UILeaderBoard SetDateScaleOfLeaderboard ALL TIME", "frames 2", "print");

        // The top list holds the ten fastest, Fast0 to Fast9.
        Assert.Equal(Enumerable.Range(0, 10).Select(i => "Fast" + i), Host.Find("Top", g => true).GetComponentsInChildren<Text>().Where(t => t.name == "Name").Select(t => t.text));
        Text[] nearby = Host.Find("Nearby", g => true).GetComponentsInChildren<Text>().Where(t => t.name == "Name").ToArray();
        // Nearby shows the rows just above the player, Fast9 and Fast10, then the player's own
        // row, which is yellow.
        Assert.Equal(new[] { "Fast9", "Fast10", "stand-in" }, nearby.Select(t => t.text));
        Assert.Equal(Color.yellow, nearby[2].color);
        Assert.Contains("Period3: ALL TIME\n", shown);
    }

    [Fact]
    public void ADamagedDailyChallengeLeavesItsButtonOffUntilTheRetryGetsItWholeThenItsLevelsAreTheServers()
    {
        DailyStages("!");
        Host host = Host.Start(NewSaveFolder());
        string shown = Run(host, "key escape", "click CloseMsg", "click Play", "frames 5", "print");
        // With DailyBad damaged, the challenge fails, the button shows NO CONNECTION, and DC is
        // left out of the clickable buttons listed after "buttons:".
        Assert.Contains("DC: DAILY CHALLENGE\nConnection: NO CONNECTION\n", shown);
        Assert.DoesNotContain(", DC", shown.Substring(shown.IndexOf("buttons:")));

        DailyStages();
        // Whole files are written again. Within 270 frames the game retries and enables DC, and
        // its levels are Dumb's PRESS and Domino's Domino Effect.
        shown = Run(host, "frames 270", "click DC", "frames 5", "click Levels", "frames 5", "print");
        Assert.Contains("Title: LEVELS\\nDaily Challenge\nName: PRESS\n", shown);
        Assert.Contains("Name: Domino Effect\n", shown);
    }

    [Fact]
    public void AWonLevelsReplayIsSentThenListedAndPlayedBackFromTheServer()
    {
        Host host = Host.Start(NewSaveFolder());
        // This wins the fifth FP level, holding its button for 100 frames, then closes the end
        // screen.
        Run(host, "key escape", "click CloseMsg", "click Play", "frames 5", "click FP", "frames 5", "click Levels", "frames 5",
            "click Level(Clone)#5", "frames 10", "touch 1 768 999.4", "frames 100", "release 1", "click Close", "frames 5");
        string shown = Run(host, "click Manage#5", "frames 2", "click SendReplay", "frames 2", "click Manage#5", "frames 2", "print");
        // After SendReplay, the same level's manage window lists the run in both the best and
        // latest lists.
        Assert.Contains("SendReplay: Replay Sent\nBestTen: 1: <size=23>00.<size=23>4</size>  stand-in</size>\n", shown);
        Assert.Contains("LatestTen: 1: <size=23>00.<size=23>4</size>  stand-in</size>\n", shown);

        bool? solved = null;
        // StageFinished reports whether the played-back level was solved, which the playback must
        // reproduce.
        Game.mGame.StageFinished += s => solved = s;
        shown = Run(host, "click PlayTop", "frames 20", "print");
        Assert.Contains("ReplayText: REPLAY\n", shown);
        Assert.Contains("LevelName: PRESS\n", shown);
        Run(host, "frames 100");
        Assert.True(solved);
    }

    [Fact]
    public void ThePromoShowsOnTheFirstThreeStartsOnly()
    {
        string save = NewSaveFolder();
        // Four starts run on one save folder. The promo's count in PlayerPrefs lets only the first
        // three show it.
        string[] shown = Enumerable.Range(0, 4).Select(i => Run(Host.Start(save), "frames 1", "print")).ToArray();
        Assert.All(shown.Take(3), s => Assert.Contains("Title: Sale\nBody: Half price\n", s));
        Assert.DoesNotContain("Half price", shown[3]);
    }
}
