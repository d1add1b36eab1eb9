using System;
using UnityEngine;
using Xunit;

// The engine's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty engine: no objects, no prefs, time at zero.</summary>
public abstract class Scene
{
    protected Scene() => Host.Reset();

    protected static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };

    protected static T With<T>(GameObject go) where T : Component => go.AddComponent<T>();

    protected static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    protected static void HideAll(System.Collections.Generic.IEnumerable<GameObject> objects)
    {
        foreach (var go in objects)
            go.SetActive(false);
    }

    protected static int Shown(GameObject[] objects) => Array.FindIndex(objects, o => o.activeSelf);

    protected static GameObject Field(object target, string name) => (GameObject)target.GetType().GetField(name).GetValue(target);

    protected static void Press(object target, string method) => target.GetType().GetMethod(method).Invoke(target, null);
}
