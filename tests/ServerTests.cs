/*
 * StandInServer starts a GameServer on a free loopback port as the module loads, and points the
 * game at it through BLADES_SERVER. Tests stop and restart that server with Stop and Run.
 * ServerTests calls WWWConnection and PromoMsg directly. Each request is answered in a later
 * frame, so each call is followed by Answers, which runs two frames, before its callback's result
 * is read. Stages written into StandInServer.Stages are what the server offers as the daily
 * challenge.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game server stand-in (stubs/GameServer), started once for the whole test process on a free
// loopback port before any test runs; BLADES_SERVER points the game at it, so no test reaches the
// fixed addresses. A test may stop it and start it again (on the same port, with nothing stored).
static class StandInServer
{
    /// <summary>
    /// This is one temp folder for the process, deleted with its contents at process exit.
    /// </summary>
    public static readonly string Stages = Directory.CreateTempSubdirectory("blades-stages").FullName;
    static int sPort;
    static GameServer sServer;

    /// <summary>
    /// ModuleInitializer runs this before any test code in the assembly, so the environment
    /// variable is set before the game reads it.
    /// </summary>
    [ModuleInitializer]
    internal static void Start()
    {
        // Port 0 makes the system choose a free port. The listener is stopped again so GameServer
        // can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        sPort = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Run();
        // At process exit the server is stopped and the stage folder is removed.
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { sServer.Stop(); Directory.Delete(Stages, true); };
        Environment.SetEnvironmentVariable("BLADES_SERVER", "http://127.0.0.1:" + sPort + "/");
    }

    public static void Run()
    {
        // Run reuses sPort, so a restart listens where BLADES_SERVER already points. The message,
        // promo and stage folder arguments are passed each time.
        sServer = new GameServer(new[] { sPort.ToString(), "--message", "Hello#World", "--promo", "7#Sale#Half price", "--stages", Stages, "DailyGood", "DailyBad" });
    }

    public static void Stop() { sServer.Stop(); }
}

// WWWConnection and PromoMsg against the stand-in, as the menus call them.
[Collection("Game")]
public class ServerTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own WWWConnection on a new object.
    /// </summary>
    readonly WWWConnection mNet = new GameObject("Net").AddComponent<WWWConnection>();

    /// <summary>
    /// One frame runs before each test, and another after the object is destroyed, so the engine
    /// applies the added and removed objects.
    /// </summary>
    public ServerTests() { Engine.Frame(); }
    public void Dispose() { GameObject.Destroy(mNet.gameObject); Engine.Frame(); }

    /// The frames until the requests made now are answered (a WWW's answer comes in a later frame).
    public static void Answers() { Engine.Frame(); Engine.Frame(); }

    [Fact]
    public void APackRunSentShowsInTheLeaderboardWithThePlayersOwnRow()
    {
        var sent = new List<bool>();
        // Twelve other players send times 100 to 111 for pack LB.
        for (int i = 0; i < 12; i++)
            mNet.SendPackCompleted(new PackCompletedData { mUID = "other" + i, mPlayerName = "Other" + i, mTime = 100 + i, mPackId = "LB" }, sent.Add);
        // The player's own runs are 300 with two fingers cut, then 250. Both use the player's UID
        // because mUID is left unset.
        mNet.SendPackCompleted(new PackCompletedData { mTime = 300, mFingerCut = 2, mPackId = "LB" }, sent.Add);
        mNet.SendPackCompleted(new PackCompletedData { mTime = 250, mPackId = "LB" }, sent.Add);
        Answers();
        LeaderboardInfo board = null;
        mNet.GetLeaderBoard("LB", 0, (ok, period, info) => board = info);
        Answers();

        // All 14 sends succeed.
        Assert.Equal(14, sent.Count(ok => ok));
        // The top list holds the ten lowest times, 100 to 109.
        Assert.Equal(Enumerable.Range(100, 10), board.mTop.Select(r => r.mTime));
        // The player's row is found in the neighbours with the UID behind a leading space.
        LeaderboardTop me = board.mNeighbours.Single(r => r.mUID == " " + PackCompletedData.GetUID());
        Assert.Equal(250, me.mTime);
        // The best run, 250, counts, and twelve faster players put it in place 13.
        Assert.Equal(13, me.mPlace);
        Assert.Equal("100%", board.mMyPercent);
    }

    [Fact]
    public void ALeaderboardThatDoesNotSplitInFoursGivesTheFailureCallback()
    {
        mNet.SendPackCompleted(new PackCompletedData { mUID = "a,b", mTime = 100, mPackId = "LBX" }, null);   // a uid the game doesn't correct
        Answers();
        bool? got = null;
        mNet.GetLeaderBoard("LBX", 0, (ok, period, info) => got = ok);
        Answers();
        // The UID's comma breaks the server's row format, so GetLeaderBoard calls back with false.
        Assert.False(got);
    }

    static string Stage(string aName)
    {
        // A stage is made of Name, Hint, Difficulty and one FinalButton row.
        string[] lines = { "Name," + aName, "Hint,Hold on", "Difficulty,1", "FinalButton,100,0,0,768,1024" };
        // The check value starts from this seed and is folded over each line's characters. It is
        // written as the stage's last line.
        int crc = 2091904060;
        foreach (string l in lines) crc = CRC.GetCRC(crc, l.ToCharArray(), 0, l.Length);
        return string.Join("\n", lines) + "\n" + crc + "\n";
    }

    // The success path sets the pack's stage on Game.mGame.mGameSave: left for the host example's tests.
    [Fact]
    public void ADamagedStageInTheDailyChallengeMakesItFail()
    {
        new StageBank();
        File.WriteAllText(Path.Combine(StandInServer.Stages, "DailyGood.txt"), Stage("Good"));
        // "Hold" becomes "Hole" after the check value was computed, so DailyBad no longer matches
        // its own check line.
        File.WriteAllText(Path.Combine(StandInServer.Stages, "DailyBad.txt"), Stage("Bad").Replace("Hold", "Hole"));
        bool? got = null;
        mNet.GetDailyChallenge(ok => got = ok);
        Answers();

        // One bad stage fails the whole challenge: DailyGood stays registered, DailyBad is refused
        // and no challenge stages are kept.
        Assert.False(got);
        Assert.True(StageBank.IsStage("DailyGood"));
        Assert.False(StageBank.IsStage("DailyBad"));
        Assert.Empty(mNet.mDailyChellenegeStages);
    }

    [Fact]
    public void AReplaySentIsListedAndDownloadedBack()
    {
        var sent = new List<bool>();
        mNet.SendReplay(new byte[] { 4, 5 }, "ReplayLevel", "9.25", sent.Add);
        Answers();   // the requests of one frame reach the server in any order
        // Because the first send was answered before this one, the latest list can be ordered by
        // arrival.
        mNet.SendReplay(new byte[] { 1, 2, 3 }, "ReplayLevel", "20.5", sent.Add);
        Answers();
        List<ReplayInfo> best = null, latest = null;
        mNet.GetReplayTopTen("ReplayLevel", false, (ok, list) => best = list);
        mNet.GetReplayTopTen("ReplayLevel", true, (ok, list) => latest = list);
        Answers();
        byte[] back = null;
        mNet.GetReplay(best[0].mReplayID, (ok, data) => back = data);
        Answers();

        Assert.Equal(new[] { true, true }, sent);
        // Best is ordered by time, lowest first, and latest puts the newest first.
        Assert.Equal(new[] { "9.25", "20.5" }, best.Select(r => r.mTime));
        Assert.Equal(new[] { "20.5", "9.25" }, latest.Select(r => r.mTime));
        Assert.Equal(PackCompletedData.GetUID(), best[0].mPlayerUID);
        // Downloading the best replay by its id returns the bytes sent with it.
        Assert.Equal(new byte[] { 4, 5 }, back);
    }

    [Fact]
    public void AReplayListThatDoesNotSplitInFivesGivesTheFailureCallback()
    {
        // The level name's comma breaks the server's five-field rows, so listing this level calls
        // back with false.
        mNet.SendReplay(new byte[] { 1 }, "Comma,Level", "3", null);
        Answers();
        bool? got = null;
        mNet.GetReplayTopTen("Comma,Level", false, (ok, list) => got = ok);
        Answers();
        Assert.False(got);
    }

    [Fact]
    public void TheServerMessageIsRead()
    {
        string title = null, body = null;
        // The message comes from the server's "Hello#World" argument, split into title and body.
        mNet.GetServerMessage((t, b) => { title = t; body = b; });
        Answers();
        Assert.Equal("Hello", title);
        Assert.Equal("World", body);
    }

    [Fact]
    public void ThePromoIsReadAndShown()
    {
        // Promo 7's shown count is reset to 0, so PromoMsg shows it in this test whatever earlier
        // tests stored.
        PlayerPrefs.SetInt("Promo_7", 0);
        var promo = new GameObject("Promo");
        promo.AddComponent<Animator>();
        // PromoMsg writes into the Title and Body Text children of its object.
        Text title = Engine.CreateUIObject("Title", promo.transform).AddComponent<Text>();
        Text body = Engine.CreateUIObject("Body", promo.transform).AddComponent<Text>();
        promo.AddComponent<PromoMsg>();
        Answers();

        Assert.Equal("Sale", title.text);
        Assert.Equal("Half price", body.text);
        // Showing the promo raises its count in PlayerPrefs to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Promo_7"));
        GameObject.Destroy(promo);
    }
}
