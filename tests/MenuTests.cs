/*
 * Runs the splash screen and the main menu and checks what they leave in PlayerPrefs, on the
 * screen and audio settings, and in the loaded level name. The tests cover the splash timing,
 * seeding of the upgrade tables only on the first start, button dimming, the play, mute and quit
 * buttons, and the background scaled to the screen's aspect.
 */
using UnityEngine;
using Xunit;

/// <summary>The splash screen and the main menu.</summary>
public class MenuTests
{
    [Fact]
    public void Splash_ClearsTheSessionFlags_KeepsTheScreenAwake_AndOpensMainAfter10Seconds()
    {
        Levels.Start();
        // Set before the splash loads, so the 0 read after ten seconds shows that the splash
        // cleared it.
        PlayerPrefs.SetInt("NewCB", 3);
        Engine.Load("Splash");
        Play.Wait(10);
        Assert.Equal(0, PlayerPrefs.GetInt("NewCB"));
        // Minus one is Unity's value for never letting the screen sleep.
        Assert.Equal(-1, Screen.sleepTimeout);
        // At exactly ten seconds the splash is still loaded; the switch to Main shows up only
        // after the next tenth of a second.
        Assert.Equal("Splash", Application.loadedLevelName);
        Play.Wait(0.1f);
        Assert.Equal("Main", Application.loadedLevelName);
    }

    [Fact]
    public void Main_SeedsTheUpgradeTablesOnTheFirstStartOnly()
    {
        Session.Open("Main");
        Play.Wait(0.1f);
        // First-start values: engine 65 for car 3, a fire cost of 1000 and armour 80 for car 8,
        // with car 3's live tuning set to 65, 500 and 2.
        Assert.Equal(65, PlayerPrefs.GetInt("Engine3"));
        Assert.Equal(1000, PlayerPrefs.GetInt("FireCost8"));
        Assert.Equal(80, PlayerPrefs.GetInt("Armour8"));
        VehicleParent third = GameObject.Find("Menu").GetComponent<Menu>().vehicals[2].GetComponent<VehicleParent>();
        Assert.Equal((65f, 500f, 2f), (third.maxDrive, third.nitrous, third.handling));
        Assert.Equal(0, PlayerPrefs.GetInt("Vehicle"));
        Assert.True(Session.Active("Car1"));
        Assert.Same(GameObject.Find("Car1"), Session.Get<ControlScript>("globalcontrol").vehicles[0]);

        // A second load keeps the 700 set here, so the tables and earnings are not seeded again,
        // and Car1 is not shown again.
        PlayerPrefs.SetInt("TotalEarning", 700);
        Engine.Load("Main");
        Play.Wait(0.1f);
        Assert.Equal(700, PlayerPrefs.GetInt("TotalEarning"));
        Assert.False(Session.Active("Car1"));
    }

    [Fact]
    public void Main_ButtonsDimOnAPress_AndPlayOpensTheGarage()
    {
        Session.Open("Main");
        Play.Touch("play", TouchPhase.Began);
        // A press dims the button to 0.3 alpha and moving the finger restores full alpha.
        Assert.Equal(0.3f, Session.Get<SpriteRenderer>("play").color.a, 3);
        Play.Touch("play", TouchPhase.Moved);
        Assert.Equal(1f, Session.Get<SpriteRenderer>("play").color.a, 3);

        Play.Tap("more games");
        Assert.Contains(Session.Lines, l => l.StartsWith("[open url] https://"));
        Play.Tap("play");
        Assert.True(Session.Active("loading"));
        // Play shows the loading screen; the garage loads between 4.9 and 5.1 seconds later.
        Play.Wait(4.9f);
        Assert.Equal("Main", Application.loadedLevelName);
        Play.Wait(0.2f);
        Assert.Equal("VehicleSelection", Application.loadedLevelName);
    }

    [Fact]
    public void Main_MuteAndUnmute_AndTheMutedStateIsRestored()
    {
        Session.Open("Main");
        Play.Tap("mute");
        Assert.Equal(1, PlayerPrefs.GetInt("audio"));
        Assert.True(AudioListener.pause);
        Assert.False(Session.Active("mute"));

        Engine.Load("Main");
        // Unpausing by hand before the reload checks that the menu restores the muted state from
        // the saved audio flag on start.
        AudioListener.pause = false;
        Play.Wait(0.1f);
        Assert.True(AudioListener.pause);
        Assert.False(Session.Active("mute"));

        Play.Tap("unmute");
        Assert.Equal(0, PlayerPrefs.GetInt("audio"));
        // Unmuting also sets the volume to 1 and shows the mute button again.
        Assert.Equal((false, 1f), (AudioListener.pause, AudioListener.volume));
        Assert.True(Session.Active("mute"));
    }

    [Fact]
    public void Main_EscapeShowsTheQuitPanel_NoHidesIt_YesQuits()
    {
        Session.Open("Main");
        // The no button can already be found before Escape shows the quit panel.
        Assert.NotNull(Play.Tap("no"));
        Play.Key(KeyCode.Escape, 0);
        Assert.True(Session.Active("quit"));
        Play.Tap("no");
        Assert.False(Session.Active("quit"));
        Assert.False(Engine.quitRequested);
        Play.Key(KeyCode.Escape, 0);
        Play.Tap("yes");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void Multires_StretchesTheBackgroundToTheScreensAspect()
    {
        Levels.Start();
        Screen.width = 1920;
        Screen.height = 1080;
        Engine.Load("Main");
        Play.Wait(0.1f);
        // The background's x scale is 480/800 times the screen's aspect: 0.6 × 1920/1080 ≈ 1.0667.
        Assert.Equal(480f / 800 * 1920 / 1080, GameObject.Find("background").transform.localScale.x, 4);
        Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
    }
}
