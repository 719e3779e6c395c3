/*
 * Exercises the example's scene by driving it the way the host does: the scripts' button methods
 * are called directly, Engine.Frame advances game time, and Engine.Hit and Engine.Touch deliver
 * contacts. Each test starts from the constructor's freshly opened scene and a PlayerPrefs file of
 * its own. It then reads back positions, shown flags, label texts and the last clip each
 * AudioSource played. Objects are found by the names Scene gives them, so renaming one there
 * breaks these lookups.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state (time scale, input, the scene): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, on the example's scene, then the rules those rest on.
public class GameTests
{
    public GameTests()
    {
        // A new file name per test keeps best scores apart; PlayerPrefs reads the file again
        // whenever the path changes.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        Engine.quit = false;
        Input.horizontal = 0;
        Scene.Open();
    }

    static GameObject O(string name) => Engine.objects.First(o => o.name == name);
    static PlayerController Player => O("player").GetComponent<PlayerController>();
    static engller Row => O("row").GetComponent<engller>();
    static Vector3 At(string name) => O(name).transform.position;
    /// <summary>
    /// Null while the source has played nothing since the scene was built.
    /// </summary>
    static string Sound(string name) => O(name).GetComponent<AudioSource>().lastClip?.name;
    static string Text(string name) => O(name).GetComponent<UnityEngine.UI.Text>().text;
    static bool Shown(string name) => O(name).activeInHierarchy;
    static void Frames(int count) { for (var i = 0; i < count; i++) Engine.Frame(); }
    /// <summary>
    /// Presses start, then runs one frame so the started game updates once.
    /// </summary>
    static void Start() { Player.baslat(); Frames(1); }

    static void Gate()
    {
        Engine.Touch(O("player"), O("gate"));
        Frames(1);
    }

    /// <summary>
    /// A recycled pickup is hidden again, at the given height, with x within 2.5 of the middle.
    /// </summary>
    static void AssertRecycled(string name, float y)
    {
        Assert.False(Shown(name));
        Assert.Equal(y, At(name).y);
        Assert.InRange(At(name).x, -2.5f, 2.5f);
    }

    [Fact]
    public void StartRunOpensFrozenThenShowsTheGame()
    {
        Frames(5);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(-8, At("row").y);
        Assert.True(Shown("startbutton") && Shown("title") && Shown("rulesbutton"));
        Assert.False(Shown("hud") || Shown("pausebutton") || Shown("coin"));
        Player.baslat();
        Assert.Equal("start", Sound("player"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("startbutton") || Shown("title") || Shown("rulesbutton"));
        Assert.True(Shown("hud") && Shown("controls") && Shown("pausebutton"));
    }

    [Fact]
    public void SteerByButtonsAxisAndWalls()
    {
        Start();
        Player.saggiton();
        Frames(10);
        var right = At("player").x;
        Player.saggitdown();
        Assert.True(right > 0.3f);
        // Rebuilds the scene so the axis run starts from the same place as the button run.
        Scene.Open();
        Start();
        Input.horizontal = 1;
        Frames(10);
        // Full axis for ten frames is expected to move the player less than half as far as the
        // held button did.
        Assert.InRange(At("player").x, 0.01f, right / 2);
        Input.horizontal = 0;
        Player.solgiton();
        Frames(30);
        Assert.True(At("player").x < 0);
        Player.solgitdown();
        var x = At("player").x;
        Engine.Hit(O("player"), O("sagadeg"));
        // Walls are expected to move the player: sagadeg 7 to the left and up to y -4.72, soladeg
        // 7 back, altadeg to the start point.
        Assert.Equal(x - 7, At("player").x, 3);
        Assert.Equal(-4.72f, At("player").y, 3);
        Engine.Hit(O("player"), O("soladeg"));
        Assert.Equal(x, At("player").x, 3);
        Engine.Hit(O("player"), O("altadeg"));
        Assert.Equal(new Vector3(0, -5.22f, 0), At("player"));
    }

    [Fact]
    public void NothingMovesWhilePaused()
    {
        Start();
        Player.saggiton();
        Frames(5);
        Player.pause();
        var player = At("player");
        var row = At("row");
        Frames(10);
        // At time scale 0, deltaTime is 0 and Frame skips FixedUpdate and body movement, so
        // nothing changes.
        Assert.Equal(player, At("player"));
        Assert.Equal(row, At("row"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Shown("pausebutton"));
        Assert.True(Shown("playbutton") && Shown("pausepanel"));
        Player.Play();
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("pausebutton"));
        Assert.False(Shown("playbutton") || Shown("pausepanel"));
    }

    [Fact]
    public void CollectGoldFromShownPickupsOnly()
    {
        Start();
        Engine.Hit(O("player"), O("coin"));
        // The coin is still hidden, so Engine drops the contact and no gold is added.
        Assert.Equal(0, Player.gold);
        foreach (var name in new[] { "coin", "coin2", "goldbars" })
        {
            O(name).SetActive(true);
            Engine.Hit(O("player"), O(name));
            AssertRecycled(name, -5.64f);
            Assert.Equal(name == "goldbars" ? "goldbars" : "coin", Sound("player"));
        }
        Frames(1);
        // The three pickups are expected to add 30 in all; the labels update on the next frame.
        Assert.Equal(30, Player.gold);
        Assert.Equal("gold: 30", Text("goldText"));
        Assert.Equal("GOLD: 30", Text("goldUpperText"));
    }

    [Fact]
    public void SpriteTiersStartAtTheirEdges()
    {
        Start();
        // Each pair is a gold amount and the sprite expected for it, at the edges of the tiers.
        foreach (var (gold, sprite) in new[] { (65, "player"), (70, "tier0"), (170, "tier1"), (700, "tier6") })
        {
            Player.gold = gold;
            Frames(1);
            Assert.Equal(sprite, O("player").GetComponent<SpriteRenderer>().sprite.name);
        }
    }

    [Fact]
    public void GateScoresAndMovesTheRow()
    {
        Start();
        var y = At("row").y;
        Frames(10);
        // Ten frames of 0.02 s at speed 1 raise the row by 0.2.
        Assert.Equal(y + 10 * Engine.frameTime * Row.engelHizi, At("row").y, 3);
        for (var pass = 1; pass <= 20; pass++)
        {
            // Hiding all pickups first means any pickup shown afterwards was placed by this pass;
            // at most one is expected.
            foreach (var pickup in Row.dgobjeler) pickup.SetActive(false);
            Gate();
            Assert.Equal(pass, Row.score);
            // Each pass adds 0.004 to the time scale, so it is 1.02 after the fifth pass.
            Assert.Equal(1 + 0.004f * pass, Time.timeScale, 4);
            Assert.Equal(-12, At("row").y, 3);
            Assert.Contains(At("row").x, new float[] { -3, -2, -1, 0, 1 });
            Assert.InRange(Row.dgobjeler.Count(p => p.activeSelf), 0, 1);
        }
        Assert.Equal("Score: 20", Text("scoreyazi"));
        Assert.Equal("SCORE: 20", Text("rscoreyazi"));
    }

    [Fact]
    public void BestScoreIsSavedAndKept()
    {
        Start();
        Gate();
        Gate();
        Assert.Equal(2, PlayerPrefs.GetFloat("BEST SCORE"));
        Player.replay();
        Frames(1);
        Assert.Equal(0, Row.score);
        Assert.Equal("BEST SCORE : 2", Text("rbest"));
        // Reopening keeps the same PlayerPrefs path, so the saved best of 2 carries into the new
        // scene.
        Scene.Open();
        Start();
        Gate();
        Assert.Equal("BEST SCORE : 2", Text("bestscoreyazi"));
        Assert.Equal(2, PlayerPrefs.GetFloat("BEST SCORE"));
    }

    [Fact]
    public void MilestonesSwapBackgroundAndMusic()
    {
        Start();
        var milestones = new[] { 7, 15, 25, 35, 50, 70 };
        for (var i = 0; i < milestones.Length; i++)
        {
            // The score is set one below each milestone, so the next gate reaches it exactly.
            Row.score = milestones[i] - 1;
            Gate();
            Assert.True(Shown("bg" + i));
            Assert.Equal("music" + i, Sound("row"));
            if (i > 0) Assert.False(Shown("bg" + (i - 1)));
            // The score stays at the milestone: its music must not start again the next frame.
            O("row").GetComponent<AudioSource>().lastClip = null;
            Frames(1);
            Assert.Null(Sound("row"));
        }
    }

    [Fact]
    public void KotStopsSteeringForTwoSecondsOfGameTime()
    {
        Start();
        O("kot2").SetActive(true);
        Engine.Hit(O("player"), O("kot2"));
        AssertRecycled("kot2", -5.64f);
        Assert.Equal("kot", Sound("player"));
        Assert.Equal(0, Player.speed);
        // 90 frames are 1.8 s of game time; the 100 paused frames add none, since Time.time grows
        // by deltaTime, which is then 0; 15 more frames give 2.1 s, past the two-second wait.
        Frames(90);
        Player.pause();
        Frames(100);
        Assert.Equal(0, Player.speed);
        Player.Play();
        Frames(15);
        Assert.Equal(3, Player.speed);
        // A duvar contact plays its sound but, unlike the other pickups, leaves the object shown.
        O("duvar").SetActive(true);
        Engine.Hit(O("player"), O("duvar"));
        Assert.Equal("duvar", Sound("player"));
        Assert.True(Shown("duvar"));
    }

    [Fact]
    public void GhostModeIgnoresTheBlockForHalfASecond()
    {
        Start();
        O("ghost").SetActive(true);
        Engine.Hit(O("player"), O("ghost"));
        AssertRecycled("ghost", -5.35f);
        Assert.True(Shown("ghostbutton"));
        Assert.Equal("ghost", Sound("player"));
        Player.hayaletmod();
        Assert.False(Shown("ghostbutton"));
        // 20 frames are 0.4 s, inside the half second, so the block is expected not to stop the
        // game; 10 more frames make 0.6 s and end ghost mode.
        Frames(20);
        Engine.Hit(O("player"), O("block"));
        Assert.Equal(1, Time.timeScale);
        Frames(10);
        Assert.Equal("ghostover", Sound("player"));
        Engine.Hit(O("player"), O("block"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void GameOverThenReplayAndExit()
    {
        Start();
        // 25 gold and one gate give the totals the game-over labels should show.
        Player.gold = 25;
        Gate();
        Engine.Hit(O("player"), O("block"));
        Frames(1);
        Assert.Equal("gameover", Sound("player"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("gameover"));
        Assert.False(Shown("hud") || Shown("controls") || Shown("pausebutton") || Shown("playbutton"));
        Assert.Equal("GOLD: 25", Text("goldUpperText"));
        Assert.Equal("SCORE: 1", Text("rscoreyazi"));
        Assert.Equal("BEST SCORE : 1", Text("rbest"));
        // Replay is expected to return to the frozen start screen with gold and score at 0.
        Player.replay();
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("startbutton"));
        Assert.Equal(0, Player.gold + Row.score);
        Player.cikis();
        Assert.True(Engine.quit);
    }

    [Fact]
    public void RulesShowAndHide()
    {
        Player.rules();
        Assert.True(Shown("rules") && Shown("rulesback"));
        Player.rulesgeri();
        Assert.False(Shown("rules") || Shown("rulesback"));
    }

    [Fact]
    public void DeathRecyclesEachPickupInItsOwnSlot()
    {
        Start();
        var names = new[] { "coin", "coin2", "goldbars", "ghost", "duvar", "kot", "kot2" };
        foreach (var name in names) O(name).SetActive(true);
        for (var i = 0; i < names.Length; i++)
        {
            // Each contact with death recycles only that pickup; the ones not yet hit stay shown.
            Engine.Hit(O("death"), O(names[i]));
            AssertRecycled(names[i], -5.64f);
            Assert.All(names.Skip(i + 1), n => Assert.True(Shown(n)));
        }
    }

    [Fact]
    public void BirdFliesUntilTheShieldKeepsTheCollider()
    {
        // Before start the player is expected not to move; after start one Fly raises it by
        // birdSpeed 2 times 0.02, which is 0.04.
        Player.GetComponent<Bird>().Fly();
        Assert.Equal(-5.22f, At("player").y);
        Start();
        Player.GetComponent<Bird>().Fly();
        Assert.Equal(-5.22f + 2 * Engine.frameTime, At("player").y, 4);
        // After the touch with at, Fly is expected to leave the height unchanged.
        Engine.Touch(O("player"), O("at"));
        Player.GetComponent<Bird>().Fly();
        Assert.Equal(-5.22f + 2 * Engine.frameTime, At("player").y, 4);
        // Even with ghost mode on and one frame run, the block is still expected to end the game.
        Player.hayaletmod();
        Frames(1);
        Engine.Hit(O("player"), O("block"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void BackKeyWithNoExitAdQuits()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Scene.Open();
        Assert.Contains("loadAd", output.ToString());
        Frames(1);
        Assert.False(Engine.quit);
        Input.keyUp = KeyCode.Escape;
        Frames(1);
        Assert.True(Engine.quit);
    }
}
