// Test helpers: each test starts the program afresh (the engine stand-in's objects and clock, the
// scripts' statics as at load, PlayerPrefs in a file of its own) and builds what its scene would hold.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    static readonly List<KeyValuePair<FieldInfo, object>> statics = new List<KeyValuePair<FieldInfo, object>>();

    static SceneTest()
    {
        foreach (Type t in typeof(Game).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly && !t.IsGenericTypeDefinition)
                    statics.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "tank-tests-" + Environment.ProcessId + ".json");
    }

    static object Copy(object v) { return v is Array ? ((Array)v).Clone() : v; }

    protected SceneTest()
    {
        Restart();
        Host.SceneBuilder = null;
        Debug.Echo = false;
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(7);
        Input.mousePosition = Vector3.zero;
        Application.internetReachability = NetworkReachability.NotReachable;
        AppStore.buying = AppStore.BuySuccess = false;
        AppStore.BuyID = 0;
    }

    /// <summary>A new start of the program: no objects, the scripts' statics as at load, PlayerPrefs as last saved.</summary>
    protected static void Restart()
    {
        Host.Reset();
        foreach (var s in statics) s.Key.SetValue(null, Copy(s.Value));
        PlayerPrefs.Load();
    }

    /// <summary>A new scene object with the given scripts and parts.</summary>
    protected static GameObject Obj(string name, params Type[] parts)
    {
        var go = new GameObject(name);
        foreach (Type t in parts) go.AddComponent(t);
        return go;
    }

    protected static T Add<T>(string name = null) where T : Component, new()
    {
        return new GameObject(name ?? typeof(T).Name).AddComponent<T>();
    }

    /// <summary>A prefab: an object outside the scene's loop, to be instantiated by the scripts.</summary>
    protected static GameObject Prefab(string name, params Type[] parts) { return Host.Prefab(name, parts); }

    /// <summary>The HUD as the "playing" scene holds it, with its music source.</summary>
    protected static UI_fire SceneHud() { return Obj("UI_fire", typeof(AudioSource), typeof(UI_fire)).GetComponent<UI_fire>(); }

    /// <summary>The player's tank, bare of its parts' objects.</summary>
    protected static Player Tank()
    {
        return Obj("Player", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(AudioSource), typeof(Player)).GetComponent<Player>();
    }

    protected static bool Click(GameObject go) { return UICamera.Click(go); }
    protected static bool Click(Component c) { return UICamera.Click(c.gameObject); }
    protected static void Frames(int n) { Host.Frames(n); }
    protected static void NoErrors() { Assert.True(Host.Errors.Count == 0, string.Join("\n", Host.Errors)); }
}
