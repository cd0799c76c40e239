using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as examples/Play does: the scenes, frames of 1/60 s, the buttons' methods.
static class Play
{
    public const float Frame = 1 / 60f;

    static Dictionary<FieldInfo, object> firstValues;

    // A new process: nothing loaded or saved, and the scripts' statics at their first values.
    public static void Fresh()
    {
        EngineHost.Reset();
        firstValues = firstValues ?? typeof(MainManue).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        foreach (var first in firstValues) first.Key.SetValue(null, first.Value);
        Scenes.Register();
    }

    // The main menu, started; what is saved before is what its scripts find.
    public static void Menu(Action saved = null)
    {
        Fresh();
        saved?.Invoke();
        SceneManager.LoadScene("Main_Manue");
        Until("Main_Manue");
    }

    // A level, chosen on the menu.
    public static void Level(int level)
    {
        Menu();
        Script<MainManue>("MainManue").Level_Sellected(level);
        Until("Game_Play_kit");
    }

    // Steps until the scene has loaded and its scripts have started.
    public static void Until(string scene)
    {
        for (int i = 0; i < 600 && EngineHost.Scene != scene; i++) EngineHost.Step(Frame);
        EngineHost.Step(Frame);
    }

    public static void Seconds(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++) EngineHost.Step(Frame);
    }

    public static T Script<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    public static bool Shows(string name) { return GameObject.Find(name) != null; }

    public static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    // The finger on the player's car; returns where it pressed.
    public static Vector3 Press()
    {
        var at = Camera.main.WorldToScreenPoint(GameObject.Find("Player_1").transform.position);
        EngineHost.MouseDown(at);
        return at;
    }

    public static GameObject Shot() { return Thing(Script<test_drag>("test_drag").prefab_fire, 0, -2); }

    public static GameObject Thing(string tag, float x, float y)
    {
        var thing = new GameObject(tag) { tag = tag };
        thing.AddComponent<BoxCollider>();
        thing.transform.position = new Vector3(x, y, 88.6f);
        return thing;
    }

    static GameObject Thing(GameObject prefab, float x, float y) { return UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 88.6f), Quaternion.identity); }

    public static GameObject Spawn(string prefab, float x, float y) { return Thing((GameObject)Resources.Load(prefab), x, y); }

    // What the game prints while it acts.
    public static string Printed(Action act)
    {
        var printed = new System.IO.StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try { act(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }
}
