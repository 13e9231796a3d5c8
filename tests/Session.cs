using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine with the example's levels, its console lines kept for the test.</summary>
static class Session
{
    public static List<string> Lines = new List<string>();

    public static void Open(string level, string raceType = null)
    {
        Levels.Start();
        Lines = new List<string>();
        Engine.output = Lines.Add;
        if (raceType != null) PlayerPrefs.SetString("RaceType", raceType);
        Engine.Load(level);
    }

    /// <summary>The garage, reached from the main menu's first start.</summary>
    public static VehicleSelection Garage()
    {
        Open("Main");
        Play.Tap("play");
        Play.Wait(5.1f);
        return Get<VehicleSelection>("VehicleSelection");
    }

    /// <summary>A race of the given type, just after its 4 s countdown.</summary>
    public static GameController Race(string raceType)
    {
        Open("Race", raceType);
        Play.Wait(4.1f);
        return Get<GameController>("GameController");
    }

    public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
    public static bool Active(string name) => GameObject.Find(name) != null;
    public static string Text(string name) => Get<Text>(name).text;
    public static GameObject Car => GameObject.FindGameObjectWithTag("Player");
    public static Waypoints Way => Car.GetComponent<Waypoints>();
    public static Text Row(int child) => Get<GameController>("GameController").gameOver.GetChild(child).GetComponent<Text>();
    public static Transform Canvas(int child) => GameObject.Find("Canvas").transform.GetChild(child);
}
