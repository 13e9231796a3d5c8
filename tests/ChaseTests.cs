/*
 * Opens the Chase level, runs it for twelve seconds and reads the console lines. It expects "1" to
 * "4" in order, then "Game Over", a vibrate line two lines later, cond saved as 2, an OK line, and
 * the GameOver level loaded within 3 to 40 lines of the crash.
 */
using UnityEngine;
using Xunit;

/// <summary>The police chase.</summary>
public class ChaseTests
{
    [Fact]
    public void TheCarDrivesTheRouteAndWraps_ThenHittingThePoliceCarEndsTheChase()
    {
        Session.Open("Chase");
        Play.Wait(12);
        int wrapped = Session.Lines.IndexOf("4"), crash = Session.Lines.IndexOf("Game Over");
        Assert.True(Session.Lines.IndexOf("1") < Session.Lines.IndexOf("2") && Session.Lines.IndexOf("3") < wrapped);
        Assert.True(wrapped > 0 && crash > wrapped);
        Assert.Equal("[vibrate]", Session.Lines[crash + 2]);
        Assert.Equal(2, PlayerPrefs.GetInt("cond"));
        Assert.Contains("OK", Session.Lines);
        Assert.Equal("GameOver", Application.loadedLevelName);
        Assert.InRange(Session.Lines.IndexOf("[load level] GameOver") - crash, 3, 40);
    }
}
