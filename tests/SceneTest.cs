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

    /// <summary>An object with a box collider, tagged, at (x, y): objects that no drag brings together
    /// stay apart.</summary>
    protected static GameObject Box(string name, string tag, float x, float y = 0)
    {
        GameObject obj = At(name, x, y).gameObject;
        obj.tag = tag;
        obj.AddComponent<BoxCollider>();
        return obj;
    }

    /// <summary>A tool that the player drags, below the scene's objects, with its cursor.</summary>
    protected static T Tool<T>(string name, bool cursorOn = false) where T : Component, new()
    {
        GameObject obj = Box(name, "Untagged", 0, -20);
        obj.AddComponent<UICursor>().enabled = cursorOn;
        return obj.AddComponent<T>();
    }

    protected static Transform At(string name, float x, float y = 0)
    {
        Transform place = new GameObject(name).transform;
        place.position = new Vector3(x, y, 0);
        return place;
    }

    /// <summary>A player's drag: the object follows the pointer only while its cursor is on.</summary>
    protected static void DragOnto(Component mover, GameObject onto)
    {
        Assert.True(mover.GetComponent<UICursor>().enabled);
        mover.transform.position = onto.transform.position;
        Frame();
    }

    protected static void Frame() { PlayerLoop.Run(Time.deltaTime); }
}
