// Plays the game through the example's host and its typed commands, from scene 0 with nothing
// saved, and checks what the stand-in engine then holds.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly Host host;

    public GameTests()
    {
        // PlayerPrefs is static and outlives the previous test, so it is cleared before the Host
        // builds and prints scene 0.
        PlayerPrefs.DeleteAll();
        // TextWriter.Null discards the printed screen; the asserts read engine state directly
        // instead.
        host = new Host(TextWriter.Null);
    }

    void Play(params string[] commands)
    {
        foreach (string command in commands) host.Run(command);
    }

    /// <summary>
    /// Throws NullReferenceException when no object of that name is in the scene, because Find
    /// returns null; it gives null when the object lacks that component.
    /// </summary>
    static T Part<T>(string name) where T : Component => (T) GameObject.Find(name).GetComponent(typeof(T));

    static GUITexture Picture(string name) => Part<GUITexture>(name);

    /// <summary>
    /// Prefers a GUITexture's texture and otherwise falls back to the Renderer's; for example,
    /// tile1 has no GUITexture, so this reads "lock" or "level1" from its material.
    /// </summary>
    static string Shows(string name) => (Picture(name)?.texture ?? Part<Renderer>(name).material.mainTexture).name;

    static Color Colour(string name) => Part<GUIText>(name).material.color;

    /// <summary>
    /// Only x is read; tiles are built at 0.95 on every axis.
    /// </summary>
    static float Scale(string name) => Part<Transform>(name).localScale.x;

    static int Saved(string key) => PlayerPrefs.GetInt(key);

    [Fact]
    public void SplashFadesInAndOutThenLoadingOpensLevelSelect()
    {
        Material logo = Part<Renderer>("logo").material;
        Play("wait 1");
        float rising = logo.color.a;
        Play("wait 2");
        float top = logo.color.a;
        Play("wait 1");
        Assert.True(rising < top && logo.color.a < top);
        // Steps one 0.02 s frame at a time, at most 200 frames (4 s), so the loop stops on the
        // very frame scene 1 loads and the next single frame can be expected to reach scene 2.
        for (int frame = 0; frame < 200 && Application.loadedLevel == 0; frame++) Play("wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
        Play("wait 0.02");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectOpensOneTileMoreThanTheSavedProgress()
    {
        Play("wait 6");
        Assert.Equal(("level1", "lock"), (Shows("tile1"), Shows("tile2")));
        PlayerPrefs.SetInt("killredlevel", 3);
        // tile1 loads scene 3 (loadlevel is its index plus 3), and selectlevel rebuilds scene 2
        // after the save is set; with 3 saved, tiles 1 to 4 open and tile5 stays locked.
        Play("down tile1", "down selectlevel", "wait 0.02");
        Assert.Equal(("level1", "level4", "lock"), (Shows("tile1"), Shows("tile4"), Shows("tile5")));
    }

    [Fact]
    public void OpenTilesZoomUnderTheMouseShrinkBackAndLoadTheirLevel()
    {
        Play("wait 6", "over tile1", "wait 1");
        Assert.True(Scale("tile1") > 1.3f);
        Play("exit", "wait 5");
        Assert.Equal(0.95f, Scale("tile1"), 0.01f);
        // tile2 is still locked with nothing saved, so pressing it leaves scene 2 loaded and the
        // tile back at 0.95.
        Play("over tile2", "wait 1", "down tile2");
        Assert.Equal((2, 0.95f), (Application.loadedLevel, Scale("tile2")));
        Play("down tile1");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void NewGameLightsUpUnderTheMouseAndSetsProgressBack()
    {
        PlayerPrefs.SetInt("killredlevel", 3);
        Play("wait 6");
        Assert.Equal((Color.yellow, "level2"), (Colour("startnewgame"), Shows("tile2")));
        Play("over startnewgame", "wait 0.02");
        Assert.Equal(Color.green, Colour("startnewgame"));
        Play("exit");
        Assert.Equal(Color.yellow, Colour("startnewgame"));
        Play("down startnewgame", "wait 0.02");
        Assert.Equal((0, 2, "level1", "lock"), (Saved("killredlevel"), Application.loadedLevel, Shows("tile1"), Shows("tile2")));
    }

    [Fact]
    public void MusicPlaysOnThroughScenesAndTheSwitchTurnsItOffAndOn()
    {
        AudioSource music = Part<AudioSource>("musicplayer");
        Play("wait 6", "over musicswitch", "wait 0.02");
        Assert.Equal((true, "musicover"), (music.isPlaying, Shows("musicswitch")));
        Play("down musicswitch", "wait 0.02");
        Assert.Equal((false, "musicoff"), (music.isPlaying, Shows("musicswitch")));
        // "exit" moves the mouse off the switch first; the AudioSource was captured before the
        // load, so the check shows the same kept player staying off in scene 3.
        Play("exit", "down tile1", "wait 0.02");
        Assert.Equal((3, false, "musicoff"), (Application.loadedLevel, music.isPlaying, Shows("musicswitch")));
        Play("down musicswitch");
        Assert.Equal((true, "music"), (music.isPlaying, Shows("musicswitch")));
    }

    [Fact]
    public void BlocksSoundAndGoUntilTheLevelIsDecided()
    {
        Play("wait 6", "down tile1", "down block1");
        Assert.True(Part<AudioSource>("block1").isPlaying);
        Play("wait 0.2", "fall green1", "down block2", "wait 0.2");
        Assert.Equal((false, true), (GameObject.Find("block1") != null, GameObject.Find("block2") != null));
        Play("down restart", "down block2", "wait 0.2");
        Assert.Null(GameObject.Find("block2"));
    }

    [Fact]
    public void KillerWantsEveryRedAndNoGreen()
    {
        // Level sets reds to 2, so one red alone, even two seconds on, must not show nextlevel.
        Play("wait 6", "down tile1", "fall red1", "wait 2");
        Assert.False(Picture("nextlevel").enabled);
        Play("fall red2", "wait 1.3");
        Assert.Equal((true, 1), (Picture("nextlevel").enabled, Saved("killredlevel")));
        Play("fall green1");
        Assert.Equal((true, false), (Picture("failed").enabled, Picture("nextlevel").enabled));
        Play("down restart", "fall red1", "fall red2", "fall green1", "wait 2");
        Assert.False(Picture("nextlevel").enabled);
        // A higher saved value must survive finishing level 1: 14 stays 14 rather than dropping.
        PlayerPrefs.SetInt("killredlevel", 14);
        Play("down restart", "fall red1", "fall red2", "wait 1.3");
        Assert.Equal((true, 14), (Picture("nextlevel").enabled, Saved("killredlevel")));
        // With 14 saved, tile15 opens and loads scene 17; a green after the reds turns the result
        // to failed and leaves the save at 14.
        Play("down selectlevel", "down tile15", "fall red1", "fall red2", "wait 1.3", "fall green1", "wait 1.3");
        Assert.Equal((true, false, 14), (Picture("failed").enabled, Picture("congratulations").enabled, Saved("killredlevel")));
        Play("down restart", "fall red1", "fall red2", "wait 3");
        // Finishing scene 17 shows congratulations instead of nextlevel and raises the save to 15.
        Assert.Equal((17, true, false, 15), (Application.loadedLevel, Picture("congratulations").enabled, Picture("nextlevel").enabled, Saved("killredlevel")));
    }

    [Fact]
    public void BirdsOutOfViewAreRemoved()
    {
        Play("wait 6", "down tile1", "invisible green1");
        Assert.Null(GameObject.Find("green1"));
    }

    [Fact]
    public void ButtonsLightUpAndLoadTheirScenes()
    {
        // nextlevel starts hidden, so Host.Shown drops the press: the scene stays 3 and contAd
        // stays 0.
        Play("wait 6", "down tile1", "down nextlevel", "down block1", "wait 0.2");
        Assert.Equal((3, 0, false), (Application.loadedLevel, Saved("contAd"), GameObject.Find("block1") != null));
        Play("down restart", "fall red1", "fall red2", "wait 1.3");
        Assert.Equal((3, 1, true), (Application.loadedLevel, Saved("contAd"), GameObject.Find("block1") != null));
        foreach (string button in new[] { "nextlevel", "restart", "selectlevel" })
        {
            Play("over " + button, "wait 0.02");
            Assert.Equal(button + "over", Shows(button));
            Play("exit");
            Assert.Equal(button, Shows(button));
        }

        Play("down nextlevel");
        Assert.Equal((4, 2), (Application.loadedLevel, Saved("contAd")));
        Play("down selectlevel");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void TitleColourHoldsFromFrameToFrame()
    {
        Play("wait 6");
        // Overwritten from outside; one frame later the colour set at build, (1, 0.5, 0, 1), must
        // be back.
        Part<GUIText>("title").material.color = Color.green;
        Play("wait 0.02");
        Assert.Equal(new Color(1f, 0.5f, 0f, 1f), Colour("title"));
    }
}
