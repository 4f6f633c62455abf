/*
 * Tests load the committed stage files and level packs from src/Assets and check them against the
 * code. LoadPacks sets up a disabled Game host with the FP, BP and DC packs read from text files,
 * then installs a fresh PackMan; any test that queries packs calls it first. The first test checks
 * that every StageCreator subclass matches StageBank's stored name, hint and difficulty. The other
 * tests check that an edited stage file is refused and that the FP pack steps through its stages
 * in order.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The committed stage files and level packs, loaded as the game loads them.
[Collection("Game")]
public class StageDataTests
{
    /// <summary>
    /// The path is resolved from the test binaries' directory, so it depends on the build output
    /// staying four levels below the folder that holds src.
    /// </summary>
    static readonly string Assets = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src/Assets"));

    // Game's inspector field mLevelPacks from src/Assets/LevelPacks, then PackMan as Game.Awake makes it.
    static PackMan LoadPacks()
    {
        Application.dataPath = Assets;
        var host = new GameObject("PackHost");
        // The host is deactivated before AddComponent so that Game's Awake does not run, and the
        // PackMan is built by hand below.
        host.SetActive(false);
        Game.mGame = host.AddComponent<Game>();
        Game.mGame.mLevelPacks = new[] { "FP", "BP", "DC" }.Select(id => {
            var pack = ScriptableObject.CreateInstance<SO_LevelPacks>();
            pack.ID = id;
            pack.levels = File.ReadAllText(Assets + "/LevelPacks/" + id + ".txt");
            return pack;
        }).ToArray();
        // The PackMan is created only after mLevelPacks is filled, and it is also stored on
        // Game.mGame.
        return Game.mGame.mPackMan = new PackMan();
    }

    [Fact]
    public void EveryCreatorsStageLoadsFromItsFileThroughThePacks()
    {
        PackMan packs = LoadPacks();
        new StageBank();
        StageCreator.init();
        var creators = typeof(StageCreator).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(StageCreator)))
            .Select(t => (StageCreator)Activator.CreateInstance(t)).ToList();
        StageCreator.cleanup();

        // The 282 creators equal the FP and BP stage counts combined, and DC is left out.
        Assert.Equal(282, creators.Count);
        Assert.Equal(282, packs.GetStages("FP").Length + packs.GetStages("BP").Length);
        foreach (StageCreator c in creators)
        {
            string name = null, hint = null;
            int difficulty = -1;
            // The stage name also serves as the failure message, which identifies the stage when
            // the lookup fails.
            Assert.True(StageBank.GetStageInfo(c.getName(), ref name, ref hint, ref difficulty), c.getName());
            Assert.Equal(c.getDispName() + "|" + c.getHint() + "|" + c.getDifficulty(), name + "|" + hint + "|" + difficulty);

            // The objects the stage's rule rows listen to (ids from 10 on; below are the game's own events) are in the stage.
            string[][] fields = File.ReadAllLines(Assets + "/Resources/stages/" + c.getName() + ".txt").Select(l => l.Split(',')).ToArray();
            // The second field of each object row is the value that rule rows refer to in their
            // first field.
            var objects = fields.Where(f => new[] { "FinalButton", "StageTimer", "StageCounter", "Blade" }.Contains(f[0])).Select(f => f[1]).ToList();
            // Only rows with exactly six fields and a numeric first field of at least 10 are
            // checked.
            Assert.All(fields.Where(f => f.Length == 6 && int.TryParse(f[0], out int id) && id >= 10), f => Assert.Contains(f[0], objects));
        }
    }

    [Fact]
    public void AStageFileWithAChangedCharacterIsRefused()
    {
        new StageBank();
        string text = File.ReadAllText(Assets + "/Resources/stages/Pike.txt");
        // Changing difficulty 2 to 3 alters one character, so AddStage must return false and must
        // not register Pike.
        Assert.False(StageBank.AddStage("Pike", text.Replace("Difficulty,2", "Difficulty,3")));
        Assert.False(StageBank.IsStage("Pike"));
    }

    [Fact]
    public void APackGivesItsFirstStageThenTheNextAndNullAfterTheLast()
    {
        PackMan packs = LoadPacks();
        Assert.Equal(40, packs.GetStages("FP").Length);
        Assert.Equal("Axe Cleaver", packs.GetFirstStage("FP"));
        Assert.Equal("Bunch of Blades", packs.GetNextStage("FP", "Axe Cleaver"));
        // Double Pair is the last FP stage.
        Assert.Null(packs.GetNextStage("FP", "Double Pair"));
        // A pack with no stages yields null rather than an empty array.
        Assert.Null(packs.GetStages("DC"));
    }
}
