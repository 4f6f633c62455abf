/*
 * Plays whole levels through Host, most of them by running the example folder's command scripts
 * line by line, then checks the board, the end screen, PlayerPrefs and the game save. A script's
 * "-- screen" markers split its output into the prints taken at each step. Replay tests compare
 * only the "game over, cut at" line of a lost game with the line of its replay and playback.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Levels played to their end through the host example's scene, with the example scripts.
[Collection("Game")]
public class PlayTests
{
    static string NewSaveFolder() { return Path.Combine(Path.GetTempPath(), "blades-play-" + Guid.NewGuid().ToString("N")); }

    /// <summary>
    /// Each line of the example script is one Host command, and the outputs are joined in order.
    /// </summary>
    static string Script(Host aHost, string aName)
    {
        return string.Concat(File.ReadLines(Path.Combine(Host.RepoRoot(), "example", aName)).Select(aHost.Run));
    }

    static string Run(Host aHost, params string[] aLines) { return string.Concat(aLines.Select(aHost.Run)); }

    /// <summary>
    /// This picks the first cut line, which holds where the finger was cut. An empty string means
    /// no cut happened.
    /// </summary>
    static string CutLine(string aShown) { return Regex.Match(aShown, "board: game over, cut at .*").Value; }

    [Fact]
    public void HoldingEveryButtonWinsAndStoresTheBestTimeAndThePacksProgress()
    {
        string shown = Script(Host.Start(NewSaveFolder()), "win-level.txt");
        Assert.Contains("board: game over, won\n", shown);
        Assert.Contains("RestartText: RETRY\n", shown);
        Assert.Contains("Name: Swift Edge\nDifficulty: [Easy]\nReplay: [Replay]\nBestTime: 01.<size=44>3</size>\n", shown);
        // The stored best time is 13 and is shown as 01.3, so the value is kept in tenths of a
        // second.
        Assert.Equal(13f, PlayerPrefs.GetFloat("RTimeAxe Cleaver"));
        Assert.Equal(1, PlayerPrefs.GetInt("PackProgressFP"));
        Assert.Contains("Progress: 1/30\n", shown);
    }

    [Fact]
    public void AFingerUnderAMovingBladeIsCut()
    {
        string shown = Script(Host.Start(NewSaveFolder()), "lose-level.txt");
        // Piece 0 is the output before the first "-- screen" marker, so pieces 1 and 2 are the
        // first and second screens.
        string[] screens = shown.Split("-- screen");
        Assert.Contains("board: game over, cut at ", screens[1]);
        Assert.Contains("effect: BloodSplatEffect_flowing(Clone)\n", screens[1]);
        Assert.DoesNotContain("RestartText", screens[1]);
        Assert.Contains("RestartText: RETRY\n", screens[2]);
        Assert.Equal(1, Game.mGame.mGameSave.GetAllFingerLost());
    }

    [Fact]
    public void BladesTurnedByTheirHandlesToTheirEndLockAndTheButtonWins()
    {
        string[] screens = Script(Host.Start(NewSaveFolder()), "move-blade.txt").Split("-- screen");
        // The four blades share one position, and their rotations step by about 0.31 each.
        foreach (string locked in new[] { "104 BoneKnife at 1351.68,2150.4 rot 0.31", "105 BoneKnife at 1351.68,2150.4 rot 0.63",
                                          "106 BoneKnife at 1351.68,2150.4 rot 0.94", "107 BoneKnife at 1351.68,2150.4 rot 1.26" })
            Assert.Contains("board: Blade " + locked + " Locked\n", screens[1]);
        Assert.Contains("board: game over, won\n", screens[2]);
    }

    [Fact]
    public void AReplayEndsAsTheGameDidAndPlaybackRepeatsIt()
    {
        Host host = Host.Start(NewSaveFolder());
        string game = CutLine(Script(host, "lose-level.txt"));
        // The *Rec prefix plays back the replay recorded for Axe Cleaver by the lost game above.
        string replay = Run(host, "call MainUI StartGame *RecAxe Cleaver", "frames 80", "print");
        Assert.Contains("ReplayText: REPLAY\n", replay);
        Assert.Contains("RestartText: RETRY\n", replay);
        Assert.Equal(game, CutLine(replay));
        Assert.Equal(game, CutLine(Run(host, "call MainUI StartGame *Playback", "frames 80", "print")));

        Host commaDevice = Host.Start(NewSaveFolder());
        // The game is recorded under de-DE and played back under the test's own culture, so the
        // replay's numbers must not depend on the culture.
        game = CutLine(HostTests.OnACommaDevice(() => Script(commaDevice, "lose-level.txt")));
        Assert.Equal(game, CutLine(Run(commaDevice, "call MainUI StartGame *RecAxe Cleaver", "frames 80", "print")));
    }

    [Fact]
    public void ACorruptedReplayIsRemoved()
    {
        string save = NewSaveFolder();
        Host host = Host.Start(save);
        string file = GameRecorder.GetReplayPath("Dumb");
        // Text that is not a replay makes the replay start fail. The game then removes the file
        // and returns to the menu.
        File.WriteAllText(file, "not a replay");
        string shown = Run(host, "call MainUI StartGame *RecDumb", "frames 5", "print");
        Assert.Contains("InfoTitle: Replay Corrupted!\nInfoDescription: Corrupted replay removed.\n", shown);
        Assert.Contains("Play: PLAY\n", shown);
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void TheChallengeRunResumesAtThePendingLevelAfterARestart()
    {
        string save = NewSaveFolder();
        string[] screens = Script(Host.Start(save), "challenge.txt").Split("-- screen");
        Assert.Contains("RestartText: NEXT LEVEL\n", screens[1]);
        Assert.Contains("LevelName: Fandango\n", screens[2]);
        Assert.Contains("RestartText: RETRY\n", screens[2]);
        Assert.Contains("LevelName: Fandango\n", screens[3]);

        string resumed = Script(Host.Start(save), "challenge-continue.txt");
        Assert.Contains("LevelName: Fandango\n", resumed);
        // After the restart the challenge run resumes at Fandango, and the save line keeps the
        // time, fingers lost and total from before.
        Assert.Contains("save: FP at Bunch of Blades, played 4.1 s, fingers lost 1, in all 1\n", resumed);
    }

    [Fact]
    public void TheBackKeyQuitsALevelToTheMenu()
    {
        Host host = Host.Start(NewSaveFolder());
        // Leaving with escape returns to the menu before the level ends, and no replay file is
        // written for Dumb.
        string shown = Run(host, "key escape", "call MainUI StartGame Dumb", "frames 20", "key escape", "frames 5", "print");
        Assert.Contains("Play: PLAY\n", shown);
        Assert.DoesNotContain("board:", shown);
        Assert.False(File.Exists(GameRecorder.GetReplayPath("Dumb")));
    }

    [Fact]
    public void ALevelsStartRulesFireOnceAtItsStart()
    {
        // Lethal Peacock: its start rows increase each of its counters 20..26 (counter 2 would start other rows)
        string shown = Run(Host.Start(NewSaveFolder()), "call MainUI StartGame Palmetto", "frames 5", "print");
        // Each counter from 20 to 26 must read 1, so each start row fired exactly once.
        for (int counter = 20; counter <= 26; counter++)
            Assert.Contains("board: StageCounter " + counter + " counter 1\n", shown);
    }
}
