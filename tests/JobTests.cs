using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The jobs of shared/jobs.md, through example/'s scene builders and the stand-in's frame loop.</summary>
public class JobTests
{
    readonly StringWriter printed = new StringWriter();

    public JobTests()
    {
        Console.SetOut(printed);
        Program.Boot();
    }

    /// <summary>Feeds the lines as the start does; returns what was printed and the screen.</summary>
    string Run(params string[] lines)
    {
        printed.GetStringBuilder().Clear();
        foreach (var line in lines) Program.Line(line);
        return printed + Program.Screen();
    }

    static GameObject Find(string name) => Engine.scene.First(g => g.name == name);

    [Fact]
    public void MenuOpensWithSavedTotalsSignedInAndBanner()
    {
        PlayerPrefs.SetInt("menusavedcc", 7);
        PlayerPrefs.SetInt("menusavedss", 90);
        var screen = Run("1");
        Assert.Contains("sound startm", screen);
        Assert.Contains("signed in", screen);
        Assert.Contains("banner ad YOUR_BANNER_AD_UNIT_ID at Bottom", screen);
        Assert.Contains("coinstext: 7", screen);
        Assert.Contains("highscore: 90", screen);
        Assert.DoesNotContain("panel", screen);
    }

    [Fact]
    public void PlayLoadsTheGame()
    {
        var screen = Run("onPLayclick", "1");
        Assert.Contains("sound wind", screen);
        Assert.Contains("scoretext: 2", screen);
        Assert.DoesNotContain("highscore:", screen);
    }
}
