using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, with the scripts' statics at their defaults and
/// what the game prints caught in Log.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter Log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected SceneTest()
    {
        PlayerLoop.Clear();
        Helperclass.CharacterSelected = 0;
        HelperClass.Count = 0;
        Console.SetOut(Log);
    }

    public void Dispose() { Console.SetOut(console); }

    protected static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        if (parent != null) obj.transform.parent = parent.transform;
        return obj.AddComponent<T>();
    }

    /// <summary>A sprite that starts hidden, as the scenes' sprites that the scripts show.</summary>
    protected static UISprite Hidden(string name, GameObject parent = null)
    {
        UISprite sprite = Make<UISprite>(name, parent);
        sprite.enabled = false;
        return sprite;
    }

    protected static void Frame() { PlayerLoop.Run(Time.deltaTime); }
}
