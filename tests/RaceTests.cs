/*
 * Plays the Race level in its full, rival and time forms through Session, Play and Engine, and
 * checks the GameController, Waypoints, timer, fire and turret components along with the canvas
 * texts. The tests cover set-up and countdown, the release of cars by race type, rival driving,
 * positions, laps and payouts, timed races and their clock, the wrong-way warning, perks, the
 * turret and the camera, map and gun helpers. Most race tests count progress in waypoints passed,
 * with n standing for the track's waypoint count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The Race level: set-up, start, rivals, positions, laps, timed races, wrong way, perks,
/// the turret and the helpers.</summary>
public class RaceTests
{
    /// <summary>
    /// Counts active and inactive scene objects with the given name, used for bullets and rockets.
    /// </summary>
    static int Count(string name) => Engine.Scene.Count(g => g.name == name);

    [Fact]
    public void SetUp_PlacesTrackPerksRivalsColoursCountdownAndLapLength()
    {
        Session.Open("Race", "full");
        // The choices are written after the level opens but before its first wait, so set-up is
        // expected to read them then: car 1 gets colour 2 (blue) and the wheels disk 3 (green).
        PlayerPrefs.SetInt("Vehicle", 1);
        PlayerPrefs.SetInt("selectedColor", 2);
        PlayerPrefs.SetInt("selectedDisk", 3);
        Play.Wait(0.1f);
        GameController game = Session.Get<GameController>("GameController");
        Assert.True(game.carmaterial[1].GetColor("_Color") == Color.blue);
        Assert.True(game.wheelmaterial.GetColor("_ReflectColor") == Color.green);

        Transform[] tracks = Enumerable.Range(0, 9).Select(game.track.GetChild).ToArray();
        // Exactly one of the nine tracks is active, and the map and start position with the same
        // index belong to it; the player starts at child 3 of that start position.
        Transform track = Assert.Single(tracks, t => t.gameObject.activeSelf);
        int index = System.Array.IndexOf(tracks, track);
        Assert.True(game.map.GetChild(index).gameObject.activeSelf);
        Assert.Equal(game.startPos.GetChild(index).GetChild(3).position, game.playerPosition.position);

        // Each of the ten perk spots must share x and z with a distinct waypoint, and never with
        // the last one.
        var spots = Enumerable.Range(0, 10).Select(i => game.perkPos.GetChild(i).position)
            .Select(p => Enumerable.Range(0, track.childCount - 1).Single(k => track.GetChild(k).position.x == p.x && track.GetChild(k).position.z == p.z));
        Assert.Equal(10, spots.Distinct().Count());
        Assert.True(game.perkPos.GetComponent<WPSetting>().enabled);
        // Three active clones are the rivals of a full race.
        Assert.Equal(3, Engine.Scene.Count(g => g.name.EndsWith("(Clone)") && g.activeSelf));

        float loop = Enumerable.Range(0, track.childCount).Sum(i => Vector3.Distance(track.GetChild(i).position, track.GetChild((i + 1) % track.childCount).position));
        // totalDistance is ten times the closed loop, last waypoint back to the first included; a
        // 400 unit loop would give 4000.
        Assert.Equal(loop * 10, game.totalDistance, 1);
        // The countdown reads 3 at once, 2 after one second and GO! after three.
        Assert.Equal("3", game.raceText.text);
        Play.Wait(1);
        Assert.Equal("2", game.raceText.text);
        Play.Wait(2);
        Assert.Equal("GO!", game.raceText.text);
    }

    [Fact]
    public void Start_After4Seconds_ReleasesTheCarsByRaceType()
    {
        GameController game = Session.Race("full");
        foreach (string name in new[] { "Michel", "Trevor", "Franklin" })
        {
            Waypoints w = Session.Get<Waypoints>(name);
            Assert.True(w.enabled);
            Assert.Same(Session.Way.target, w.target);
        }
        Assert.Equal("Player", Session.Car.name);
        Assert.True(Session.Way.enabled);
        Assert.True(Session.Get<timer>("timer").enabled);
        Assert.False(Session.Active("raceText"));

        // A rival race spawns one of the two rival prefabs, so the player starts 2/2, and four
        // seconds later the rival's speed lies between 35 and 44.
        Session.Open("Race", "rival");
        Play.Wait(0.1f);
        Assert.Equal(1, Engine.Scene.Count(g => g.name == "Rival1(Clone)" || g.name == "Rival2(Clone)"));
        Assert.Equal("2/2", Session.Text("posText"));
        Play.Wait(4);
        Assert.InRange(Session.Get<Waypoints>("Rival").speed, 35, 44);

        Session.Race("time");
        Assert.DoesNotContain(Engine.Scene, g => g.name.EndsWith("(Clone)"));
        Assert.False(Session.Active("posText") || Session.Active("lapText"));
    }

    [Fact]
    public void Rivals_DriveRoundTheTrackWaypointByWaypoint()
    {
        Session.Race("full");
        Waypoints michel = Session.Get<Waypoints>("Michel");
        Play.Wait(30);
        Assert.True(michel.lapcoverd >= 1);
        // A rival's passed names must be exactly the waypoints before its current one in this lap.
        Assert.Equal(Enumerable.Range(0, michel.waypoint).Select(k => michel.target.GetChild(k).name), michel.tempname);
    }

    [Fact]
    public void Positions_RankEverySecond_AndBubblesortOrdersByDistance()
    {
        GameController game = Session.Race("full");
        Play.Wait(1.1f);
        // At 1.1 seconds no car has passed the player yet, so it ranks 4/4; three waypoints later
        // it ranks first.
        Assert.Equal("4/4", Session.Text("posText"));
        Play.Drive(3);
        Play.Wait(1);
        Assert.Equal("1/4", Session.Text("posText"));
        Assert.Equal("Player", game.pos[0]);

        var cars = new[] { "Player", "Michel", "Trevor", "Franklin" }.Select(n => GameObject.Find(n).transform).ToList();
        var sorted = game.bubblesort(cars.ToList());
        // bubblesort is expected to return the cars by distance travelled, least first.
        Assert.Equal(cars.OrderBy(c => c.GetComponent<Waypoints>().distanceTravelCar()), sorted);
    }

    [Fact]
    public void Laps_CountAtTheFirstWaypoint_PutPerksBack_AndTheFourthCrossingWinsTheRace()
    {
        GameController game = Session.Race("full");
        int n = Session.Way.target.childCount;
        Play.Drive(1);
        Assert.Equal("1/3", Session.Text("lapText"));
        Play.Drive(n);
        Assert.Equal("2/3", Session.Text("lapText"));
        // Finishing a lap brings back all ten perks.
        Assert.All(Enumerable.Range(0, 10), i => Assert.True(game.perkPos.GetChild(i).gameObject.activeSelf));
        Play.Drive(n);
        Assert.Equal("3/3", Session.Text("lapText"));
        // Waiting a second before the last lap gives the rivals time to move, so the player
        // finishes ahead of them.
        Play.Wait(1);
        Play.Drive(n);
        Assert.False(Session.Canvas(0).gameObject.activeSelf);
        Assert.False(Session.Get<SmoothFollow>("Main Camera").go);
        Assert.Equal(5000, PlayerPrefs.GetInt("TotalEarning"));
        Assert.False(game.gameOver.gameObject.activeSelf);

        // Result rows come in groups of three: the player's name in row 1, shown green, and its
        // time of 0:06 in row 2, with the rivals' names in rows 4, 7 and 10 in any order.
        Assert.Equal(("Player", Color.green, "0:06"), (Session.Row(1).text, Session.Row(1).color, Session.Row(2).text));
        Assert.Equal(new[] { "Franklin", "Michel", "Trevor" }, new[] { 4, 7, 10 }.Select(i => Session.Row(i).text).OrderBy(t => t));
        Assert.Equal("$5000", game.gameOver.GetChild(14).GetChild(0).GetComponent<Text>().text);
        // The results panel stays hidden 3.9 seconds later and shows all 15 children three seconds
        // after that, with the player car hidden.
        Play.Wait(3.9f);
        Assert.False(game.gameOver.gameObject.activeSelf);
        Play.Wait(3);
        Assert.All(Enumerable.Range(0, 15), i => Assert.True(game.gameOver.GetChild(i).gameObject.activeSelf));
        Assert.False(Session.Active("Player"));
    }

    [Fact]
    public void Finishing_Last_PaysNothing()
    {
        GameController game = Session.Race("full");
        int n = Session.Way.target.childCount;
        // Ninety seconds of idling lets every rival finish first; 1 + 3n waypoints then complete
        // the player's three laps, so it ranks fourth, row 10 is green and nothing is paid.
        Play.Wait(90);
        Play.Drive(1 + 3 * n);
        Assert.Equal("Player", game.pos[3]);
        Assert.Equal(Color.green, Session.Row(10).color);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalEarning"));
    }

    [Fact]
    public void RivalRace_WonByThePlayer_RanksOneOfTwo_AndPays5000()
    {
        GameController game = Session.Race("rival");
        int n = Session.Way.target.childCount;
        Play.Drive(3);
        Play.Wait(1.1f);
        Assert.Equal("1/2", Session.Text("posText"));
        // 3 + (n − 2) + 2n comes to 1 + 3n waypoints, the same as a full three-lap finish.
        Play.Drive(n - 2 + 2 * n);
        Assert.Equal(new[] { "Player", "Rival" }, game.pos.Take(2));
        Assert.Equal(("Player", "Rival"), (Session.Row(1).text, Session.Row(4).text));
        Assert.Equal(5000, PlayerPrefs.GetInt("TotalEarning"));
    }

    [Fact]
    public void TimedRace_LostThenFinishedInTime_PaysTheSecondTime()
    {
        Session.Race("time");
        // Half a second past the sixty-second limit the race is lost: the gun camera is on,
        // following stops and canvases 0 and 14 are hidden; canvas 14 appears three seconds later
        // and nothing is paid.
        Play.Wait(60.5f);
        Assert.Equal("yes", PlayerPrefs.GetString("lose"));
        Assert.True(Session.Get<fire>("UIController").changeCam);
        Assert.False(Session.Get<SmoothFollow>("Main Camera").go);
        Assert.False(Session.Canvas(0).gameObject.activeSelf);
        Assert.False(Session.Canvas(14).gameObject.activeSelf);
        Play.Wait(3);
        Assert.True(Session.Canvas(14).gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalEarning"));

        Engine.Load("Race");
        // The 4.1 second wait covers the countdown; 1 + n waypoints then finish one lap in time
        // and pay 2500, shown on canvas 17.
        Play.Wait(4.1f);
        Play.Drive(1 + Session.Way.target.childCount);
        Assert.Equal("$2500", Session.Canvas(17).GetChild(0).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(2500, PlayerPrefs.GetInt("TotalEarning"));
        Assert.True(Session.Get<fire>("UIController").changeCam);
        Play.Wait(3);
        Assert.True(Session.Canvas(17).gameObject.activeSelf);
    }

    [Fact]
    public void Timer_CountsDownInATimedRace_IncreaseTimeAdds30s_OtherRacesShowTheTimeSinceTheStart()
    {
        Session.Race("time");
        timer clock = Session.Get<timer>("timer");
        Play.Wait(10);
        Assert.Equal("0:50", clock.timetext.text);
        clock.IncreaseTime();
        Play.Wait(0.1f);
        // The timed race starts at 1:00, so ten seconds leave 0:50 and IncreaseTime adds 30 s: 50
        // + 30 = 80 s, shown as 1:20.
        Assert.Equal("1:20", clock.timetext.text);

        Session.Race("full");
        Play.Wait(10);
        // Races without a limit count up from the start instead.
        Assert.Equal("0:10", Session.Text("timer"));
    }

    [Fact]
    public void WrongWay_ShowsFiveSecondsAfterFacingAPassedWaypointOrNone_AndHidesWhenFacingRight()
    {
        Session.Race("full");
        Play.Drive(3);
        Play.Wait(4);
        Play.Turn();
        // After turning round the warning waits five seconds: still hidden at 4.9, shown by 5.1,
        // and passing the next waypoint hides it.
        Play.Wait(4.9f);
        Assert.False(Session.Canvas(11).gameObject.activeSelf);
        Play.Wait(0.2f);
        Assert.True(Session.Canvas(11).gameObject.activeSelf);
        Play.Drive(1);
        Play.Wait(0.1f);
        Assert.False(Session.Canvas(11).gameObject.activeSelf);

        // Facing waypoint 1, which was passed four waypoints earlier, also counts as the wrong
        // way.
        Session.Car.transform.LookAt(Session.Way.target.GetChild(1));
        Play.Wait(5.1f);
        Assert.True(Session.Canvas(11).gameObject.activeSelf);
    }

    [Fact]
    public void Perks_PickedUpOnTheWay_HideAndBoostTheCar()
    {
        GameController game = Session.Race("full");
        Transform track = Session.Way.target;
        // k is the first waypoint between 1 and n − 2 that shares x with a perk, so driving k + 1
        // waypoints passes over at least one perk.
        int k = Enumerable.Range(1, track.childCount - 2).First(i => Enumerable.Range(0, 10).Any(p => game.perkPos.GetChild(p).position.x == track.GetChild(i).position.x));
        Play.Drive(k + 1);
        int taken = Enumerable.Range(0, 10).Count(p => !game.perkPos.GetChild(p).gameObject.activeSelf);
        Assert.True(taken >= 1);
        // Each perk taken adds 0.5 to the car's boost.
        Assert.Equal(0.5f * taken, Session.Car.GetComponent<VehicleParent>().boost);
    }

    [Fact]
    public void Turret_FindsThePlayer_FiresInRange_RocketsEvery20s_AndRespawns()
    {
        Session.Race("full");
        EnemyAI turret = Session.Get<EnemyAI>("Turret");
        // The turret has no target until the player comes within range after two waypoints.
        Assert.Null(turret.target);
        Play.Drive(2);
        Play.Wait(1.5f);
        Assert.Same(Session.Car, turret.target);
        Assert.True(Count("Bullet(Clone)") > 1);
        Vector3 aim = (Session.Car.transform.position - turret.guns[0].position).normalized;
        // A dot above 0.999 means the gun points within about 2.6 degrees of the car.
        Assert.True(Vector3.Dot(aim, turret.guns[0].forward) > 0.999f);
        Assert.Equal(0, Count("Rocket(Clone)"));
        Play.Wait(14.5f);
        Assert.Equal(1, Count("Rocket(Clone)"));

        turret.gameObject.SetActive(false);
        Play.Drive(1);
        // Once the player is out of range, the turret holder restores the turret between 6.9 and
        // 7.1 seconds after rotine.
        Session.Get<Respawn>("TurretHolder").rotine();
        Play.Wait(6.9f);
        Assert.False(Session.Active("Turret"));
        Play.Wait(0.2f);
        Assert.True(Session.Active("Turret"));
        Assert.False(Session.Get<chkRange>("Range").inRange);
        Play.Drive(10);
        // Driving ten waypoints brings the player back into range, and 12.7 seconds later the
        // second rocket is expected.
        Play.Wait(12.7f);
        Assert.Equal(2, Count("Rocket(Clone)"));
    }

    [Fact]
    public void Helpers_FollowTheCar_KeepTheMapMarker_AimTheGun_AndFireTheLasers()
    {
        Session.Race("full");
        PlayerPrefs.SetFloat("distanceFollow", 5);
        Play.Drive(2);
        Play.Wait(0.1f);
        Transform car = Session.Car.transform;
        // With a follow distance of 5 the camera sits 5 behind the car and 2 above it, the map
        // pointer at height 900 and the map camera at 1500, both over the car.
        Assert.Equal(car.position - car.forward * 5 + Vector3.up * 2, GameObject.Find("Main Camera").transform.position);
        Assert.Equal(new Vector3(car.position.x, 900, car.position.z), GameObject.Find("mappointerPlayer").transform.position);
        Assert.Equal(new Vector3(car.position.x, 1500, car.position.z), GameObject.Find("MapCamera").transform.position);

        Transform gun = GameObject.Find("Gun").transform;
        // Holding A for half a second is expected to log 15 recoils on barrel 0 and start the
        // beam; the next tenth of a second logs the mirror beam stopping.
        Play.Key(KeyCode.A, 0.5f);
        Assert.Equal(15, Session.Get<csLaserFireController>("Laser").recoils[0]);
        Assert.Contains("[laser] LaserBeam firing", Session.Lines);
        Play.Wait(0.1f);
        Assert.Contains("[laser] MirrorBeam stopped", Session.Lines);

        // With the car hidden, the gun turns towards the first child of CamAngles.
        car.gameObject.SetActive(false);
        Play.Wait(0.1f);
        Vector3 toAngle = (GameObject.Find("CamAngles").transform.GetChild(0).position - gun.position).normalized;
        Assert.True(Vector3.Dot(toAngle, gun.forward) > 0.999f);
    }
}
