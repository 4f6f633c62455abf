/*
 * Starts Host on fresh save folders and drives it with text commands whose returned screen text
 * the asserts search. The cases are the intro on the first start only, the level list of a chosen
 * pack, and a started stage's board objects. The second start at 34 reuses the first start's
 * folder, so what the first start saved decides what the second shows. OnACommaDevice swaps the
 * thread's culture for one run, and PlayTests also calls it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

// The jobs of the start command, through the host example's scene.
[Collection("Game")]
public class HostTests
{
    /// <summary>
    /// Each call gives a new folder under the temp path. The "N" format drops the hyphens, and a
    /// fresh folder means no saved progress leaks between tests.
    /// </summary>
    static string NewSaveFolder() { return Path.Combine(Path.GetTempPath(), "blades-host-" + Guid.NewGuid().ToString("N")); }

    // Runs aRun as on a device whose locale writes a decimal comma.
    public static T OnACommaDevice<T>(Func<T> aRun)
    {
        // The culture is saved here and put back in the finally block even when aRun throws, so
        // later tests on this thread keep the old culture.
        CultureInfo before = CultureInfo.CurrentCulture;
        // de-DE writes 819.2 as "819,2", so any number the game formats with the current culture
        // would show a comma.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try { return aRun(); }
        finally { CultureInfo.CurrentCulture = before; }
    }

    [Fact]
    public void TheGameStartsToTheMainMenuWithTheIntroOnlyOnTheFirstStart()
    {
        string save = NewSaveFolder();
        Host first = Host.Start(save);
        // An empty StartOutput means the start itself wrote nothing.
        Assert.Equal("", first.StartOutput);
        Assert.True(Animatics.IsActive());
        string shown = first.Run("print");
        Assert.Contains("Play: PLAY\n", shown);
        Assert.Contains("Animatics: [intro_1]\n", shown);

        // This is the same folder as the first start, so the intro's absence shows that the first
        // start stored that it had run.
        Host second = Host.Start(save);
        Assert.Equal("", second.StartOutput);
        Assert.False(Animatics.IsActive());
        shown = second.Run("print");
        Assert.Contains("Play: PLAY\n", shown);
        Assert.DoesNotContain("Animatics", shown);
    }

    [Fact]
    public void TheLevelListShowsTheChosenPacksLevels()
    {
        Host host = Host.Start(NewSaveFolder());
        host.Run("call MainUI ChoosePack FP");
        string shown = host.Run("show LevelListOut") + host.Run("print");
        Assert.Contains("Name: Swift Edge\nDifficulty: [Easy]\nReplay: [NoReplay]\nBestTime: Not Completed\n", shown);
        // Each level row ends with "BestTime: Not Completed" on a fresh save, so this counts 40
        // levels in pack FP by exact line matches.
        Assert.Equal(40, shown.Split('\n').Count(l => l == "BestTime: Not Completed"));
    }

    [Fact]
    public void AStartedLevelHasTheObjectsOfItsStageFile()
    {
        Host host = Host.Start(NewSaveFolder());
        string shown = host.Run("call MainUI StartGame Pump") + host.Run("frames 5") + host.Run("print");
        Assert.Contains("LevelName: Flick\n", shown);
        // Each stage row is comma-separated, with the type first and the id second. Only the four
        // listed types are kept, and each must appear as "board: Type id " in the print.
        string[] objects = File.ReadAllLines(Path.Combine(Host.RepoRoot(), "src/Assets/Resources/stages/Pump.txt"))
            .Select(l => l.Split(',')).Where(f => new[] { "FinalButton", "StageTimer", "StageCounter", "Blade" }.Contains(f[0]))
            .Select(f => "board: " + f[0] + " " + f[1]).ToArray();
        Assert.Equal(7, objects.Length);
        Assert.All(objects, o => Assert.Contains(o + " ", shown));

        shown = OnACommaDevice(() =>
        {
            Host commaDevice = Host.Start(NewSaveFolder());
            return commaDevice.Run("call MainUI StartGame Pump") + commaDevice.Run("frames 5") + commaDevice.Run("print");
        });
        // Even under de-DE the board writes the position with a decimal point, so the stage file's
        // numbers are read and printed culture-independently.
        Assert.Contains("board: FinalButton 10 at 768,819.2 ", shown);
    }
}
