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
    static Transform Boy => Find("boy").transform;
    static GameObject Drop(GameObject prefab) => UnityEngine.Object.Instantiate(prefab, Boy.position, Quaternion.identity);

    /// <summary>A game whose health is emptied at once: the menu again, with a new record of 4.</summary>
    string GameOver()
    {
        Run("onPLayclick", "1");
        Find("health").GetComponent<Slider>().value = 0f;
        return Run("2");
    }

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

    [Fact]
    public void MenuPlaneGlidesBetweenItsBounds()
    {
        var plane = Find("plane").transform;
        float low = 0f, high = 0f;
        for (var i = 0; i < 2000; i++)
        {
            Engine.Run(1);
            low = Math.Min(low, plane.position.z);
            high = Math.Max(high, plane.position.z);
        }
        Assert.InRange(high, 9f, 9.05f);
        Assert.InRange(low, -17.55f, -17.5f);
    }

    [Fact]
    public void FlyingMovesForwardBoostsSteersAndKeepsTheBand()
    {
        Run("onPLayclick", "1", "60");
        Assert.Equal(-1.83f, Boy.position.z, 3);
        Assert.Contains("fourx: 4x", Run("touch", "10"));
        Assert.Equal(-2.83f, Boy.position.z, 3);
        Assert.DoesNotContain("fourx", Run("release", "tilt 0.3", "10"));
        Assert.Equal(-0.2f, Boy.position.x, 3);

        Run("100");
        Assert.InRange(Boy.position.x, -0.62f, -0.58f);
        Assert.True(Find("charr").transform.position.x > 0.1f);

        var up = Find("upslider").GetComponent<Slider>();
        up.value = 1f;
        Run("60");
        Assert.InRange(up.value, 0.01f, 0.05f);

        Run(Enumerable.Repeat("onupdrag", 100).ToArray());
        Assert.InRange(Boy.position.y, 1002.8f, 1002.84f);
        Run(Enumerable.Repeat("ondowndrag", 120).ToArray());
        Assert.InRange(Boy.position.y, 999.16f, 999.2f);
    }

    [Fact]
    public void PickupsCountCoinsRestoreHealthForTheTouchedFruitAndObstaclesCost()
    {
        Run("onPLayclick", "1");
        var spawner = Find("camera").GetComponent<former>();
        var health = Find("health").GetComponent<Slider>();
        var coin = Drop(spawner.coins);
        var screen = Run("2");
        Assert.Contains("sound coin", screen);
        Assert.Contains("cointext: 1", screen);
        Assert.DoesNotContain(coin, Engine.scene);

        foreach (var kind in new[] { spawner.apple, spawner.strawberry, spawner.applegreen, spawner.yellowapple })
        {
            health.value = 0.5f;
            var other = UnityEngine.Object.Instantiate(kind, new Vector3(5f, 0f, 0f), Quaternion.identity);
            var touched = Drop(kind);
            Assert.Contains("sound apeat", Run("2"));
            Assert.Equal(0.699f, health.value, 3);
            Assert.DoesNotContain(touched, Engine.scene);
            Assert.Contains(other, Engine.scene);
        }

        health.value = 1f;
        Drop(spawner.apple);
        Run("2");
        Assert.Equal(1f, health.value);

        health.value = 0.5f;
        Drop(spawner.dragon);
        Assert.Contains("sound spid", Run("2"));
        Assert.Equal(0.359f, health.value, 3);
    }

    [Fact]
    public void EmptyHealthEndsTheGameSavesTotalsAndTheMenuShowsTheRecord()
    {
        Assert.Contains("scoretext: 2", Run("onPLayclick", "1"));
        Assert.Contains("scoretext: 10", Run("touch", "1", "release"));
        Run(Enumerable.Repeat("onupdrag", 65).ToArray());
        Run("1920");
        Assert.True(Find("health").GetComponent<Slider>().value > 0f);
        Assert.False(hudmanager.gameover);

        var screen = Run("20");
        int score = hudmanager.score, coins = hudmanager.coins;
        Assert.True(coins > 0);
        Assert.Equal(score, PlayerPrefs.GetInt("savedscore"));
        Assert.Equal(coins, PlayerPrefs.GetInt("savedcoins"));
        Assert.Contains("sound vic", screen);
        Assert.Contains($"highscore: {score}", screen);
        Assert.Contains($"coinstext: {coins}", screen);
        Assert.Contains($"classiscore: {score}", screen);
    }

    [Fact]
    public void NoRecordNoPanel()
    {
        PlayerPrefs.SetInt("savedscore", 99999);
        var screen = GameOver();
        Assert.Contains("highscore: 99999", screen);
        Assert.DoesNotContain("panel", screen);
        Assert.DoesNotContain("sound vic", screen);
    }

    [Fact]
    public void SpawnsAppearAtTheirIntervalsAndHeightsMoveAndGo()
    {
        Run("onPLayclick");
        Run(Enumerable.Repeat("onupdrag", 30).ToArray());
        Run("1180");
        int Count(string name) => Engine.scene.Count(g => g.name == name);
        Assert.Equal(new[] { 1, 2, 1, 1, 3, 40 },
            new[] { "dragon", "apple", "applegreen", "yellowapple", "strawberry", "coins" }.Select(Count));
        var dragon = Find("dragon").transform;
        var coin = Find("coins").transform;
        Assert.Equal(999.16f, dragon.position.y, 3);
        Assert.Equal(1002.6f, coin.position.y, 3);
        Assert.All(Engine.scene.Where(g => g.name == "strawberry"), s => Assert.InRange(s.transform.position.y, 999.3f, 1000.5f));
        var (z, spin) = (dragon.position.z, coin.rotation);
        Run("10");
        Assert.Equal(z + 0.6f, dragon.position.z, 3);
        Assert.NotEqual(spin, coin.rotation);
    }

    [Fact]
    public void CameraFollowsWithSoundsAndGroundLeapfrogs()
    {
        var screen = Run("onPLayclick", "touch", "200");
        Assert.Contains("sound wind", screen);
        Assert.Contains("sound nature", screen);
        var camera = Find("camera").transform.position;
        Assert.Equal(Boy.position.z + 2f, camera.z, 3);
        Assert.Equal(Boy.position.y + 0.7f, camera.y, 3);
        Assert.Equal(-68f, Find("plane").transform.position.z);
        Assert.Equal(-34f, Find("plane1").transform.position.z);
    }

    [Fact]
    public void SpiderIsPushedAtStartAndEveryTenSeconds()
    {
        Run("onPLayclick", "1");
        var spider = Find("spider").GetComponent<Rigidbody>();
        Assert.Equal(2f, spider.velocity.x, 3);
        Run("599");
        Assert.Equal(2f, spider.velocity.x, 3);
        Run("1");
        Assert.Equal(4f, spider.velocity.x, 3);
    }

    [Fact]
    public void PostingTheRecordNeedsTheInternetAndShowsOnTheLeaderboard()
    {
        GameOver();
        var screen = Run("offline", "postscoretoleaderboard");
        Assert.Contains("warningpanel", screen);
        Assert.DoesNotContain("posted to", screen);
        Assert.DoesNotContain("warningpanel", Run("onokclik"));

        screen = Run("online", "postscoretoleaderboard");
        Assert.Contains("score 4 posted to YOUR_LEADERBOARD_ID", screen);
        Assert.Contains("succesone", screen);
        Assert.DoesNotContain("normalone", screen);
        Assert.Contains("leaderboard: YOUR_LEADERBOARD_ID 4", Run("onleaderboardclick"));
    }

    [Fact]
    public void DontPostClosesThePanelAndTheJungleMusicReturns()
    {
        GameOver();
        var screen = Run("dontpostclick");
        Assert.DoesNotContain("panel", screen);
        Assert.Contains("sound startm", screen);
        Assert.False(Find("menu").GetComponent<menumanager>().victory.isPlaying);
    }

    [Fact]
    public void RateAndShareOpenTheirPages()
    {
        GameOver();
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.evmevel.junglegliders", Run("onrateclick"));
        Assert.Contains("open https://www.facebook.com/dialog/feeds?&caption=Hey Guys !! Check out my new score 4&", Run("onfacebookshareclick"));
        Assert.Contains("open https://twitter.com/intent/tweet?text=HEY+Guys+!!+Check+out+my+new+score+4&lang=en", Run("ontwittershareclick"));
    }

    [Fact]
    public void ExitShowsTheInterstitialThenQuitsASecondLater()
    {
        Assert.Contains("banner ad removed", Run("1", "menudestroybanner"));
        var screen = Run("onexitadclick", "58");
        Assert.Contains("interstitial ad YOUR_INTERSTITIAL_AD_UNIT_ID", screen);
        Assert.DoesNotContain("quit", screen);
        Assert.Contains("quit", Run("1"));
        Assert.True(Engine.quit);
    }
}
