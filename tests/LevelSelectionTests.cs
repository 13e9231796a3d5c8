/*
 * Drives the race type ring of the LevelSelection level with swipes, taps and raw touches. The
 * tests check that the item in front can be tapped and its type saved to RaceType before the Race
 * level loads, that items elsewhere ignore taps, and that during and after a swipe the items stay
 * on their ring, keep facing the same way and scale by position.
 */
using UnityEngine;
using Xunit;

/// <summary>The race type ring: swipes turn it an item at a time, a tap on the front item starts the race.</summary>
public class LevelSelectionTests
{
    [Fact]
    public void SwipingToAnItemAndTappingIt_SavesTheRaceTypeAndOpensTheRace()
    {
        Session.Open("LevelSelection");
        Play.Swipe(true);
        Play.Wait(1);
        Play.Tap("time race");
        Assert.Equal("time", PlayerPrefs.GetString("RaceType"));
        Assert.Equal("Race", Application.loadedLevelName);
    }

    [Fact]
    public void ASecondFingerOnTheFrontItem_WhileTheFirstRestsElsewhere_OpensItsRace()
    {
        Session.Open("LevelSelection");
        Play.Wait(0.5f);
        // The second touch begins on the front item while the first rests at the screen origin, so
        // the ring must react to any touch that begins on it, not only the first one.
        Vector2 item = Camera.main.WorldToScreenPoint(GameObject.Find("full race").transform.position);
        Input.mousePosition = Vector3.zero;
        Input.touches = new[] { new Touch { position = Vector3.zero, phase = TouchPhase.Stationary }, new Touch { position = item, phase = TouchPhase.Began } };
        Play.Wait(0.02f);
        Assert.Equal("full", PlayerPrefs.GetString("RaceType"));
    }

    [Fact]
    public void ATapOnAnItemNotInFront_DoesNothing()
    {
        Session.Open("LevelSelection");
        Play.Wait(0.5f);
        Play.Tap("rival race");
        // Nothing is saved for the tapped item and the level stays loaded.
        Assert.Equal("", PlayerPrefs.GetString("RaceType"));
        Assert.Equal("LevelSelection", Application.loadedLevelName);
    }

    [Fact]
    public void ASwipeEachWay_BringsTheNextItemInFront_OthersShrinkAndAllKeepFacingTheSameWay()
    {
        Session.Open("LevelSelection");
        Play.Wait(0.5f);
        Assert.True(Session.Get<ScreenDistance>("full race").clickable);
        Play.Swipe(false);
        Play.Wait(0.2f);
        // Mid-turn every item stays 3 units from the origin and keeps a yaw of about 0 within 0.01
        // degrees either way of the wrap at 360.
        foreach (string item in new[] { "full race", "rival race", "time race" })
        {
            Transform t = GameObject.Find(item).transform;
            Assert.Equal(3, t.position.magnitude, 3);
            Assert.True(t.eulerAngles.y < 0.01f || t.eulerAngles.y > 359.99f);
        }
        Play.Wait(1);
        Assert.True(Session.Get<ScreenDistance>("rival race").clickable);
        // Once the turn has settled, the front item is full size and clickable, and the item that
        // left the front shrinks to 0.7 and stops being clickable.
        Assert.Equal(1, GameObject.Find("rival race").transform.localScale.x, 3);
        Assert.False(Session.Get<ScreenDistance>("full race").clickable);
        Assert.Equal(0.7f, GameObject.Find("full race").transform.localScale.x, 3);

        Play.Swipe(true);
        Play.Wait(1);
        Assert.True(Session.Get<ScreenDistance>("full race").clickable);
        // Swiping back to the first item leaves the saved xaxis at 0.
        Assert.Equal(0f, PlayerPrefs.GetFloat("xaxis"));
    }
}
