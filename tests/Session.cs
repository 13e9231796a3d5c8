using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine with the example's levels, its console lines kept for the test.</summary>
static class Session
{
    public static List<string> Lines = new List<string>();

    public static void Open(string level)
    {
        Levels.Start();
        Lines = new List<string>();
        Engine.output = Lines.Add;
        Engine.Load(level);
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static T Find<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
}
