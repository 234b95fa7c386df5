using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game: an empty save, the scripts' statics as at launch, ads ready, and
/// the screen lines kept in a list. Scenes are loaded through the start's own scene builder.
/// </summary>
public abstract class Play
{
    protected readonly List<string> screen = new List<string>();

    protected Play()
    {
        foreach (var type in new[] { typeof(gamemanag), typeof(levelselection), typeof(Garage), typeof(gerrage), typeof(gerragecontrol), typeof(timecontrol), typeof(LeaderboardManager) })
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                field.SetValue(null, Activator.CreateInstance(field.FieldType));
        PlayerPrefs.UseFile(null);
        Time.timeScale = 1;
        Advertisement.ready = Admob.ready = true;
        Advertisement.result = ShowResult.Finished;
        Admob.Instance().banners.Clear();
        Social.scores.Clear();
        Engine.Output = screen.Add;
    }

    protected static void Save(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    protected static int Saved(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    protected static T Load<T>(string scene)
    {
        Scenes.Load(scene);
        return Script<T>();
    }

    protected static T Script<T>()
    {
        return Engine.Behaviours.OfType<T>().Single();
    }

    protected static void Wait(float seconds)
    {
        Engine.Run(seconds);
    }

    /// <summary>A button press, then the frame it happens in.</summary>
    protected static void Press(Action button)
    {
        button();
        Engine.Run(Engine.FrameTime);
    }

    protected static gamemanag Stage(int level)
    {
        Save("level", level);
        return Load<gamemanag>("FPS Prefab Sandbox");
    }
}
