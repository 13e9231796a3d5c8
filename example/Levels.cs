/*
 * Builds every level in code. Start resets the engine, makes the shared car materials, the wheel
 * material and the clip cache, then registers one builder per entry in Names, paired by index.
 * Each builder creates its scene's objects through Make and the small helpers below, then wires
 * them into the fields of that level's controller component, so an object must exist before the
 * assignment that reads it. The garage and the race receive the same Material instances, so a
 * colour set on one is read by the other level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The levels in build order, each built in code with the objects its scene holds. Art is a blank
/// placeholder: an empty sprite, a named material, a named clip.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Builders in Start are paired with these names by index, so both arrays must keep the same
    /// length and order.
    /// </summary>
    public static readonly string[] Names = { "Splash", "Main", "VehicleSelection", "LevelSelection", "Race", "GameOver", "Chase" };
    /// <summary>
    /// Eight materials, Car1 to Car8, one for each car, handed to both VehicleSelection and Race.
    /// </summary>
    static Material[] carMaterials;
    static Material wheelMaterial;
    /// <summary>
    /// Clip cache keyed by name, so every request for a name returns one AudioClip object; Start
    /// empties it.
    /// </summary>
    static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

    /// <summary>A fresh engine with the assets made once and the levels registered.</summary>
    public static void Start()
    {
        // Reset runs before any AddLevel, so the registrations below land in the fresh engine.
        Engine.Reset();
        // Range(1, 8) yields 1 to 8, giving the names Car1 to Car8; they are made here rather than
        // in a builder so every level gets the same instances.
        carMaterials = Enumerable.Range(1, 8).Select(i => new Material("Car" + i)).ToArray();
        wheelMaterial = new Material("Wheels");
        clips.Clear();
        // GameOver's entry adds no objects, so that level is built empty.
        System.Action[] builders = { Splash, Main, VehicleSelection, LevelSelection, Race, () => { }, Chase };
        for (int i = 0; i < Names.Length; i++) Engine.AddLevel(Names[i], builders[i]);
    }

    /// <summary>
    /// The assignment both stores and yields the new clip, so a second call with the same name
    /// returns the first object.
    /// </summary>
    static AudioClip Clip(string name) => clips.TryGetValue(name, out AudioClip c) ? c : clips[name] = new AudioClip(name);

    /// <summary>An object under parent at a world position, with its tag, active state and parts.</summary>
    public static GameObject Make(string name, Object parent = null, float x = 0, float y = 0, float z = 0,
        string tag = "Untagged", bool active = true, params System.Type[] parts)
    {
        var g = new GameObject(name) { tag = tag };
        // parent may be a GameObject or any Component, such as a Transform; a component is reduced
        // to its GameObject. Any other Object type fails the cast.
        if (parent != null) g.transform.parent = (parent as GameObject ?? ((Component)parent).gameObject).transform;
        // Position is set after parenting, so x, y and z are world coordinates, not offsets from
        // the parent.
        g.transform.position = new Vector3(x, y, z);
        g.SetActive(active);
        // Components are added in the order given, after the tag, parent, position and active
        // state are set.
        foreach (System.Type t in parts) g.AddComponent(t);
        return g;
    }

    /// <summary>
    /// A button gets a BoxCollider so the player's taps and clicks can aim at its centre, and a
    /// SpriteRenderer so Show lists it; the box takes its size from the object's scale.
    /// </summary>
    static GameObject Button(string name, Object parent, float x, float y, string tag = "Untagged", bool active = true, float z = 0) =>
        Make(name, parent, x, y, z, tag, active, typeof(BoxCollider), typeof(SpriteRenderer));
    /// <summary>
    /// The label sits at the world origin under its parent, with its text written into the added
    /// Text.
    /// </summary>
    static GameObject Label(string name, Object parent, string text = "", bool active = true) =>
        Make(name, parent, 0, 0, 0, "Untagged", active, typeof(Text)).With(g => g.GetComponent<Text>().text = text);
    /// <summary>
    /// Runs set on g and returns g, so setup can be chained inside expressions and Select lambdas.
    /// </summary>
    static GameObject With(this GameObject g, System.Action<GameObject> set) { set(g); return g; }
    /// <summary>
    /// Tagged MainCamera so Camera.main returns it; the player aims every tap and click through
    /// that camera.
    /// </summary>
    static Camera MainCamera(float x, float y, float z) => Make("Main Camera", null, x, y, z, "MainCamera", true, typeof(Camera)).GetComponent<Camera>();

    /// <summary>
    /// Eight cars at z 50; with showFirst only Car1 starts active, otherwise all eight start
    /// hidden.
    /// </summary>
    static GameObject[] Cars(Object parent, bool showFirst) => Enumerable.Range(1, 8)
        .Select(i => Make("Car" + i, parent, 0, 0, 50, "Untagged", showFirst && i == 1, typeof(VehicleParent), typeof(SpriteRenderer))).ToArray();

    static void Splash() => Make("splash", null, 0, 0, 0, "Untagged", true, typeof(splash));

    static void Main()
    {
        // At z -10 the camera looks along +z at the menu, so an object with a lower z is nearer to
        // it.
        Camera camera = MainCamera(0, 0, -10);
        Make("background", null, 0, 0, 5, "Untagged", true, typeof(SpriteRenderer), typeof(Multires));
        GameObject main = Make("main");
        Button("play", main.transform, 0, 2);
        Button("more games", main.transform, 0, -2);
        // mute shares unmute's x and y but sits at z -0.5, so it lies nearer the camera, in front
        // of unmute.
        Button("mute", main.transform, 7, 4, z: -0.5f);
        Button("unmute", main.transform, 7, 4);
        // The quit dialog starts hidden; its yes and no buttons at z -1 lie in front of the main
        // buttons at z 0.
        GameObject quit = Make("quit", null, 0, 0, -1, active: false);
        Button("yes", quit.transform, -1.5f, 0, z: -1);
        Button("no", quit.transform, 1.5f, 0, z: -1);
        GameObject[] cars = Cars(null, false);
        GameObject control = Make("globalcontrol", null, 0, 0, 0, "Untagged", true, typeof(ControlScript));
        // Eight slots, all null when the menu is built.
        control.GetComponent<ControlScript>().vehicles = new GameObject[8];
        Menu menu = Make("Menu", null, 0, 0, 0, "Untagged", true, typeof(Menu)).GetComponent<Menu>();
        menu.Camra = camera;
        menu.main = main.transform;
        menu.quit = quit.transform;
        menu.loading = Make("loading", null, 0, 0, -3, "Untagged", false, typeof(SpriteRenderer)).transform;
        menu.vehicals = cars.Select(c => c.transform).ToArray();
        menu.globalcontrol = control.transform;
    }

    static void VehicleSelection()
    {
        Camera hud = MainCamera(0, 0, -10);
        VehicleSelection v = Make("VehicleSelection", null, 0, 0, 0, "Untagged", true, typeof(VehicleSelection), typeof(AudioSource)).GetComponent<VehicleSelection>();
        v.HudCamera = hud;
        // List holds eight cars with only Car1 active; dumycars is a second set of eight under its
        // own parent, also showing Car1.
        v.List = Cars(null, true);
        v.dumycars = Cars(Make("dumycars").transform, true).Select(c => c.transform).ToArray();
        v.globalcontrol = Make("globalcontrol", null, 0, 0, 0, "Untagged", true, typeof(ControlScript)).transform;
        // Clone gives ControlScript its own array holding the same car objects, in List's order,
        // so replacing an entry in one array leaves the other unchanged.
        v.globalcontrol.GetComponent<ControlScript>().vehicles = (GameObject[])v.List.Clone();
        v.followMe = Make("followMe", null, 0, 0, 50).transform;
        // CarCamera at z 40 follows followMe at z 50, the depth of the cars.
        Make("CarCamera", null, 0, 0, 40, "Untagged", true, typeof(Camera), typeof(SmoothFollow)).GetComponent<SmoothFollow>().target = v.followMe;
        v.upgrade = Clip("upgrade"); v.error = Clip("error"); v.adio = Clip("camera shutter");
        v.selectbuttonaudio = Clip("select"); v.audiounlockbuttonyes = Clip("unlock");
        v.hideSpecs = Button("hideSpecs", null, -7, 2).transform;
        v.showSpecs = Button("showSpecs", null, -7, 2, active: false).transform;
        v.SpecsAnimationObject = Make("specs", null, -5, 2, 0, "Untagged", true, typeof(Animation)).transform;
        v.SpecsBars = Make("SpecsBars", v.SpecsAnimationObject).transform;
        foreach (string bar in new[] { "speed bar", "nitrous bar", "handling bar", "armour bar" })
            Make(bar, v.SpecsBars, 0, 0, 0, "Untagged", true, typeof(SpriteRenderer));
        v.wheelmaterial = wheelMaterial;
        v.carmaterial = carMaterials;
        v._FooterDetail = Make("footer").transform;
        string[] tabs = { "ClickCar", "ClickDisk", "ClickColor", "ClickNeon" };
        var panels = new Transform[4];
        for (int i = 0; i < 4; i++)
            panels[i] = Make(tabs[i] + " panel", Button(tabs[i].Substring(5) + "s tab", v._FooterDetail, -6 + 4 * i, -2.5f, tabs[i]).transform, 0, 0, 0, active: i == 0).transform;
        v._CarFooterDetail = panels[0];
        // Two pages of four: i % 4 puts SelectCar1 to 4 and SelectCar5 to 8 at the same x values
        // -6, -3, 0 and 3, and only the first page starts active.
        for (int i = 0; i < 8; i++) Button("SelectCar" + (i + 1), panels[0], -6 + 3 * (i % 4), -4, "ShowCar", i < 4);
        Button("nextCars", panels[0], 7.5f, -4);
        string[] colours = { "red", "grey", "blue", "green", "yellow", "black" };
        v._CarDisksFooterDetail = panels[1];
        v._CarColorsFooterDetail = panels[2];
        v._CarNeonsFooterDetail = panels[3];
        string[] neons = { "neon", "engine", "nitrous", "handling", "armour", "neon 2" };
        for (int i = 0; i < 6; i++)
        {
            // The disk row takes the first five colours and white as the sixth, so it has no black
            // disk, while paint uses all six colours. Every row runs from x -7 to 5.5 in steps of
            // 2.5.
            Button("disk " + (i < 5 ? colours[i] : "white"), panels[1], -7 + 2.5f * i, -4, "ShowDisk");
            Button("paint " + colours[i], panels[2], -7 + 2.5f * i, -4, "ShowColor");
            Button(neons[i], panels[3], -7 + 2.5f * i, -4, "ShowNeon");
        }
        v.NeonUnderCars = Make("NeonUnderCars", null, 0, 0, 50).transform;
        v.wheel_Color_To_Be_Changed = Make("wheels", null, 0, 0, 50).transform;
        v.switchtocapture = Button("switchtocapture", null, 5, 4).transform;
        // Both icons are children of switchtocapture, and only the camera icon starts shown.
        Make("camera icon", v.switchtocapture, 5, 4, 0, "Untagged", true, typeof(SpriteRenderer));
        Make("capture icon", v.switchtocapture, 5, 4, 0, "Untagged", false, typeof(SpriteRenderer));
        Button("capture", null, 7, 4);
        v.backButton = Button("BACK-01", null, -7, 4);
        v.leftButton = Make("left", null, -7, 0, 0, "Untagged", true, typeof(SpriteRenderer));
        v.rightButton = Make("right", null, 7, 0, 0, "Untagged", true, typeof(SpriteRenderer));
        v.selectButton = Button("select", null, 6, 0);
        v.totalEarningTxt = Make("totalEarning", null, 0, 4, 0, "Untagged", true, typeof(TextMesh));
        v.lockedImage = Make("locked", null, 0, 1, 0, "Untagged", false, typeof(SpriteRenderer));
        Make("lock price", v.lockedImage, 0, 1, 0, "Untagged", true, typeof(TextMesh));
        v.unlockmee = Make("unlock badge", null, 6, 1, 0, "Untagged", false, typeof(SpriteRenderer));
        v.loading = Make("loading", null, 0, 0, -3, "Untagged", false, typeof(SpriteRenderer));
        v.cashDialog = Make("cashDialog", null, 0, 0, -2, "Untagged", false, typeof(Animation));
        Make("not enough cash", v.cashDialog, 0, 1, -2, "Untagged", true, typeof(Animation), typeof(SpriteRenderer));
        v.cashDialogButton = Button("ok", v.cashDialog, 0, -1, z: -2);
        // Button has already given ok a box and a sprite; the Animation is added on top of them,
        // as for the unlock dialog's yes and no below.
        v.cashDialogButton.AddComponent<Animation>();
        v.unlockDialog = Make("unlockDialog", null, 0, 0, -2, "Untagged", false, typeof(Animation));
        Make("unlock this car?", v.unlockDialog, 0, 1, -2, "Untagged", true, typeof(Animation), typeof(SpriteRenderer));
        v.unlockDialogYesButton = Button("yes", v.unlockDialog, -1.5f, -1, z: -2);
        v.unlockDialogNoButton = Button("no", v.unlockDialog, 1.5f, -1, z: -2);
        v.unlockDialogYesButton.AddComponent<Animation>();
        v.unlockDialogNoButton.AddComponent<Animation>();
        string[] upgrades = { "engine", "nitrous", "handling", "armour" };
        // Price texts sit at x -4.5, -2, 0.5 and 3 on y -3; the level texts form a column at x -4
        // from y 3 down to 0, in the same upgrade order.
        v.price = upgrades.Select((u, i) => Make(u + " price", null, -7 + 2.5f * (i + 1), -3, 0, "Untagged", true, typeof(TextMesh)).transform).ToArray();
        v.level = upgrades.Select((u, i) => Make(u + " level", null, -4, 3 - i, 0, "Untagged", true, typeof(TextMesh)).transform).ToArray();
    }

    static void LevelSelection()
    {
        // Placed at z 13 and turned 180 degrees about y, the camera looks along -z back at the
        // ring around the origin.
        Camera camera = MainCamera(0, 0, 13);
        camera.transform.rotation = Quaternion.Euler(0, 180, 0);
        Origin ring = Make("ring", null, 0, 0, 0, "Untagged", true, typeof(Origin)).GetComponent<Origin>();
        // numberofPoints must match the three items in obj; swipeRing divides 360 by it and by 12,
        // giving 10 frames per swipe.
        ring.numberofPoints = 3;
        ring.radius = 3;
        GameObject sphere = Make("sphere", null, 0, 0, 3);
        string[] types = { "full", "rival", "time" };
        // Item i sits at angle 2πi/3 on a circle of radius 3 in the xz plane: full at (0, 0, 3),
        // nearest the camera, rival at about (2.6, 0, -1.5) and time at about (-2.6, 0, -1.5).
        // Each item is scaled to 0.7 and given the shared sphere and its own race type.
        ring.obj = types.Select((t, i) => Make(t + " race", ring, 3 * Mathf.Sin(2 * Mathf.PI * i / 3), 0, 3 * Mathf.Cos(2 * Mathf.PI * i / 3), "Untagged", true, typeof(SpriteRenderer), typeof(ScreenDistance), typeof(selectRace))
            .With(g => { g.transform.localScale = new Vector3(0.7f, 0.7f, 1); g.GetComponent<ScreenDistance>().sphere = sphere; g.GetComponent<selectRace>().raceType = t; })).ToArray();
        camera.gameObject.AddComponent<TouchToMouse>();
        camera.gameObject.AddComponent<swipeRing>().ring = ring;
    }

    static void Race()
    {
        // Parents for the nine tracks, their start grids and their maps; GameController receives
        // all three at the end.
        GameObject tracks = Make("AllTracks"), grids = Make("StartPositions"), maps = Make("Maps");
        for (int t = 1; t <= 9; t++)
        {
            GameObject track = Make("Track" + t, tracks, active: false);
            // t % 3 + 1 varies the count: track 1 gets 12 waypoints, track 2 gets 13, track 3 gets
            // 11, and the pattern repeats.
            int n = 10 + t % 3 + 1;
            // The radius grows by 5 per track, from 50 for track 1 to 90 for track 9.
            float r = 45 + 5 * t;
            for (int k = 0; k < n; k++)
            {
                float a = 2 * Mathf.PI * k / n;
                // The first and last waypoints get their own names; the others carry track and
                // index, such as Waypoint_1_5.
                string name = k == 0 ? "WaypointFirst_" + t : k == n - 1 ? "WaypointLast_" + t : "Waypoint_" + t + "_" + k;
                // The circle is centred at (0, 0, r), so waypoint 0 lies at the origin and the
                // points head off along +x. For track 1, with 12 points and r 50, waypoint 3 lands
                // at (50, 0, 50).
                GameObject point = Make(name, track, r * Mathf.Sin(a), 0, r - r * Mathf.Cos(a), "Untagged", true, typeof(BoxCollider));
                // On layer 11, so a Physics.Raycast whose mask lacks bit 11 (value 2048) passes
                // through the waypoints.
                point.layer = 11;
                point.transform.localScale = new Vector3(4, 4, 4);
                // Triggers, so a car passing through one can be counted by
                // Waypoints.OnTriggerEnter.
                point.GetComponent<BoxCollider>().isTrigger = true;
            }
            GameObject grid = Make("Grid" + t, grids);
            // Four slots at x -6, -10, -14 and -18, behind waypoint 0, each turned 90 degrees
            // about y to face +x, the direction in which the track leaves the origin.
            for (int s = 0; s < 4; s++) Make("Slot" + (s + 1), grid, -6 - 4 * s, 0, 0).transform.rotation = Quaternion.Euler(0, 90, 0);
            Make("Map" + t, maps, 0, 0, 0, "Untagged", false, typeof(SpriteRenderer));
        }
        GameObject perks = Make("Perks", null, 0, 0, 0, "Untagged", true, typeof(WPSetting));
        perks.GetComponent<WPSetting>().enabled = false;
        for (int i = 1; i <= 10; i++)
            Make("Perk" + i, perks, 0, 0, 0, "perk", true, typeof(BoxCollider), typeof(SpriteRenderer)).With(g => g.GetComponent<BoxCollider>().isTrigger = true);
        // Prefabs is inactive, so the rivals, bullet and rocket made under it are not active in
        // the hierarchy while they stay there.
        GameObject prefabs = Make("Prefabs", active: false);
        Transform[] rivals = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            rivals[i] = Make("Rival" + (i + 1), prefabs).transform;
            Waypoints w = Car("RivalCar", rivals[i], "Untagged").GetComponent<Waypoints>();
            // Rival speeds are 30, 32 and 34; a speed above 0 makes Waypoints drive the car, while
            // the player's car keeps 0.
            w.speed = 30 + 2 * i;
        }
        // Tagged Player, which chkRange and the player's PlayerCar lookup both test for; the extra
        // parts follow the three that every car gets.
        GameObject car = Car("Car", null, "Player", typeof(lap), typeof(wrongWay), typeof(Perk), typeof(VehicleParent), typeof(stickwith));
        csLaserFireController laser = Make("Laser", car, 0, 0, 0, "Untagged", true, typeof(csLaserFireController)).GetComponent<csLaserFireController>();
        laser.ContinueLaser = new[] { Make("LaserBeam", laser, 0, 0, 0, "Untagged", true, typeof(csLaser_ContinueFiring)).GetComponent<csLaser_ContinueFiring>() };
        laser.ReflectLaser = new[] { Make("MirrorBeam", laser, 0, 0, 0, "Untagged", true, typeof(csLaser_MirrorReflect)).GetComponent<csLaser_MirrorReflect>() };

        GameObject canvas = Make("Canvas");
        Label("lapText", Make("lapPanel", canvas), "0/3");
        Label("posText", Make("posPanel", canvas));
        // The timer component is added to the timer label and left disabled; its fields are filled
        // further down.
        timer clock = Label("timer", canvas).With(g => g.AddComponent<timer>().enabled = false).GetComponent<timer>();
        // Eight empty children, HUD3 to HUD10.
        for (int i = 3; i <= 10; i++) Make("HUD" + i, canvas);
        Label("wrongWay", canvas, "WRONG WAY", false);
        Make("panel12", canvas, active: false);
        Make("panel13", canvas, active: false);
        Label("timeUp", canvas, "TIME UP", false);
        GameObject results = Make("results", canvas, active: false);
        // Fourteen hidden labels: i % 3 == 0 && i < 12 gives 1, 2, 3 and 4 to result0, result3,
        // result6 and result9 and leaves the rest blank.
        for (int i = 0; i < 14; i++) Label("result" + i, results, i % 3 == 0 && i < 12 ? (i / 3 + 1).ToString() : "", false);
        Label("prizeText", Make("prize", results, active: false));
        Make("panel16", canvas, active: false);
        Label("prizeLabel", Make("prizeBox", Make("prizePanel", canvas, active: false)));
        GameObject ad = Make("gameOverAdd", null, 0, 0, 0, "Untagged", false, typeof(SpriteRenderer));
        clock.timetext = clock.GetComponent<Text>();
        clock.totalTime = 60;
        clock.canva = canvas;
        clock.gameOverAdd = ad.transform;

        // The follow camera is the main camera, so the player's taps aim through it during the
        // race.
        Camera follow = MainCamera(0, 5, -20);
        follow.gameObject.AddComponent<SmoothFollow>().target = car.transform;
        // Untagged, so Camera.main never returns the map camera high above the track.
        Make("MapCamera", null, 0, 1500, 0, "Untagged", true, typeof(Camera));
        Make("mappointerPlayer", null, 0, 900, 0, "Untagged", true, typeof(SpriteRenderer));
        Make("CamAngles").With(g => Make("angle1", g, 0, 10, -10));
        Camera gunCamera = Make("GunCamera", null, 38, 5, -10, "Untagged", true, typeof(Camera)).GetComponent<Camera>();
        // Starts disabled; fire.gunCam swaps it with the follow camera.
        gunCamera.enabled = false;
        fire view = Make("UIController", null, 0, 0, 0, "Untagged", true, typeof(fire)).GetComponent<fire>();
        view.followCamera = follow;
        view.gunCamera = gunCamera;

        GameObject holder = Make("TurretHolder", null, 38, 0, -10, "Untagged", true, typeof(Respawn));
        EnemyAI turret = Make("Turret", holder, 38, 0, -10, "Untagged", true, typeof(EnemyAI)).GetComponent<EnemyAI>();
        Make("RocketBarrel", Make("Launcher", turret, 38, 1, -10), 38, 1, -9);
        GameObject gun = Make("Gun", turret, 38, 2, -10, "Untagged", true, typeof(lookAt));
        gun.GetComponent<lookAt>().target = car.transform;
        Make("Muzzle", Make("Barrel", gun, 38, 2, -9), 38, 2, -8);
        GameObject range = Make("Range", turret, 38, 0, 0, "Untagged", true, typeof(chkRange), typeof(BoxCollider));
        // Around (38, 0, 0) the box spans x 13 to 63, y -5 to 5 and z -20 to 20, which includes
        // the origin where every track starts.
        range.transform.localScale = new Vector3(50, 10, 40);
        range.GetComponent<BoxCollider>().isTrigger = true;
        turret.guns = new[] { gun.transform };
        turret.fireTime = 1;
        turret.waitBeforeNextFire = 0.5f;
        turret.bullet = Make("Bullet", prefabs, 0, 0, 0, "Untagged", true, typeof(Rigidbody), typeof(SpriteRenderer)).transform;
        turret.rocket = Make("Rocket", prefabs, 0, 0, 0, "Untagged", true, typeof(Rigidbody), typeof(SpriteRenderer)).transform;

        GameController game = Make("GameController", null, 0, 0, 0, "Untagged", true, typeof(GameController)).GetComponent<GameController>();
        game.enemyVehical = rivals;
        game.playerPosition = car.transform;
        game.track = tracks.transform;
        game.startPos = grids.transform;
        game.perkPos = perks.transform;
        game.map = maps.transform;
        game.timestart = clock.transform;
        game.gameOver = results.transform;
        // GameObject.Find returns only active objects, so these lookups depend on posText, lapText
        // and their panels being built active above.
        game.posText = GameObject.Find("posText").GetComponent<Text>();
        game.lapText = GameObject.Find("lapText").GetComponent<Text>();
        game.raceText = Make("raceText", Make("Countdown"), 0, 3, 0, "Untagged", true, typeof(TextMesh)).GetComponent<TextMesh>();
        game.carmaterial = carMaterials;
        game.wheelmaterial = wheelMaterial;
        game.gameOverAdd = ad.transform;
    }

    /// <summary>A racing car: rigidbody, box, and Waypoints left off until the race starts.</summary>
    static GameObject Car(string name, Object parent, string tag, params System.Type[] parts)
    {
        // Every car gets a Rigidbody, a BoxCollider and Waypoints first, followed by the extra
        // parts in the order given.
        GameObject car = Make(name, parent, 0, 0, 0, tag, true, new[] { typeof(Rigidbody), typeof(BoxCollider), typeof(Waypoints) }.Concat(parts).ToArray());
        car.transform.localScale = new Vector3(2, 2, 2);
        car.GetComponent<Rigidbody>().isKinematic = true;
        // Kinematic and with Waypoints disabled, the car neither falls nor drives; the player's
        // Drive and Turn refuse a car whose Waypoints is off.
        car.GetComponent<Waypoints>().enabled = false;
        return car;
    }

    static void Chase()
    {
        GameObject route = Make("Route");
        // Corners of a 40 by 40 square, visited as wp1 to wp4.
        float[,] points = { { 0, 0 }, { 40, 0 }, { 40, 40 }, { 0, 40 } };
        for (int i = 0; i < 4; i++)
            Make("wp" + (i + 1), route, points[i, 0], 0, points[i, 1], "waypoints", true, typeof(BoxCollider))
                .With(g => { g.transform.localScale = new Vector3(6, 6, 6); g.GetComponent<BoxCollider>().isTrigger = true; });
        // The AI car starts at x -20, turned 90 degrees about y to face +x toward wp1 at the
        // origin.
        GameObject car = Make("Car", null, -20, 0, 0, "Untagged", true, typeof(Rigidbody), typeof(BoxCollider), typeof(AI));
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        car.transform.localScale = new Vector3(2, 2, 2);
        car.GetComponent<AI>().speed = 20;
        car.GetComponent<AI>().waypoints = route.transform;
        Make("PoliceCar1", null, 0, 0, 12, "Untagged", true, typeof(Rigidbody), typeof(BoxCollider)).transform.localScale = new Vector3(6, 2, 2);
        Make("playerOnTrack", null, 100, 0, 0, "Untagged", true, typeof(playerOnTrack));
        // Ground is made under MapPositions at the same world point, (100, 0, 10).
        Make("Ground", Make("MapPositions", null, 100, 0, 10), 100, 0, 10, "Untagged", true, typeof(BoxCollider)).transform.localScale = new Vector3(20, 1, 2);
    }
}
