/*
 * Exercises the game's helper components in a full race and in the garage: Waypoints, chkRange,
 * SmoothFollow and fire. Waypoints is checked for counting only the next waypoint, wrapping to a
 * new lap, and giving the distances used for ranking; the others for range tracking, follow
 * distance and the gun camera switch.
 */
using UnityEngine;
using Xunit;

/// <summary>The game's own classes the scripts use, through the race and the garage.</summary>
public class MissingClassesTests
{
    [Fact]
    public void Waypoints_CountsOnlyTheNextWaypoint_AndWrapsToANewLap()
    {
        Session.Race("full");
        Waypoints w = Session.Way;
        int n = w.target.childCount;

        Play.Drive(1);
        Assert.Equal(1, w.waypoint);
        Assert.Equal(new[] { w.target.GetChild(0).name }, w.tempname);

        // Teleporting onto a later waypoint does not count, since only the next waypoint in order
        // advances the counter.
        Session.Car.transform.position = w.target.GetChild(3).position;
        Play.Wait(0.1f);
        Assert.Equal(1, w.waypoint);

        // After n waypoints in all the counter wraps to 0, one lap is recorded, the passed names
        // are cleared and the next target is the first waypoint again.
        Play.Drive(n - 1);
        Assert.Equal(0, w.waypoint);
        Assert.Equal(1, w.lapcoverd);
        Assert.Empty(w.tempname);
        Assert.Same(w.target.GetChild(0), w.temp);
    }

    [Fact]
    public void Waypoints_GivesTheRankingData()
    {
        GameController game = Session.Race("full");
        Waypoints w = Session.Way;
        Vector3 start = Session.Car.transform.position;
        Play.Drive(2);
        Assert.Equal(Vector3.Distance(Session.Car.transform.position, w.temp.position), w.DistanceFromNextWayPoint(), 3);
        // Distance travelled after two waypoints is the path from the start to waypoint 0 and then
        // to waypoint 1, checked to one decimal.
        float driven = Vector3.Distance(start, w.target.GetChild(0).position) + Vector3.Distance(w.target.GetChild(0).position, w.target.GetChild(1).position);
        Assert.Equal(driven, w.distanceTravelCar(), 1);

        Waypoints rival = GameObject.Find("Michel").GetComponent<Waypoints>();
        float before = rival.distanceTravelCar();
        Play.Wait(1);
        // Over one second a rival's travelled distance grows by its speed, rounded to a whole
        // number.
        Assert.Equal(rival.speed, rival.distanceTravelCar() - before, 0);
    }

    [Fact]
    public void ChkRange_FollowsThePlayerInAndOut()
    {
        Session.Race("full");
        chkRange range = Session.Get<chkRange>("Range");
        Assert.False(range.inRange);
        Play.Drive(2);
        Assert.True(range.inRange);
        Play.Drive(1);
        Assert.False(range.inRange);
    }

    [Fact]
    public void SmoothFollow_KeepsTheSavedDistance_AndStopsWhenGoIsFalse()
    {
        Session.Garage();
        Transform camera = GameObject.Find("CarCamera").transform, target = GameObject.Find("followMe").transform;
        Play.Click("SelectCar2");
        // The camera sits 22.3 behind and 2 above the target, so the straight distance is √(22.3²
        // + 2²) ≈ 22.39; after the zoom it is √(7² + 2²) ≈ 7.28.
        Assert.Equal(Mathf.Sqrt(22.3f * 22.3f + 4), Vector3.Distance(camera.position, target.position), 2);
        Play.Wait(2.5f);
        Assert.Equal(Mathf.Sqrt(49 + 4), Vector3.Distance(camera.position, target.position), 2);

        // With go cleared, moving the target must leave the camera where it was.
        camera.GetComponent<SmoothFollow>().go = false;
        target.position += new Vector3(10, 0, 0);
        Vector3 kept = camera.position;
        Play.Wait(0.1f);
        Assert.Equal(kept, camera.position);
    }

    [Fact]
    public void Fire_GunCamSwapsTheView()
    {
        Session.Race("full");
        fire view = Session.Get<fire>("UIController");
        Assert.Equal("Main Camera", Camera.main.name);
        view.gunCam();
        Assert.True(view.changeCam);
        Assert.True(view.gunCamera.enabled);
        // Camera.main is null while the gun camera is on, so the main camera is expected to be
        // disabled then.
        Assert.Null(Camera.main);
        view.gunCam();
        Assert.False(view.changeCam);
        Assert.Equal("Main Camera", Camera.main.name);
    }
}
