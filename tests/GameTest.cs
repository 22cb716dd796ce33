using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scene, PlayerPrefs and the singletons are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh scene, built and started as the example does, and keeps what
/// reaches the Android app (its printed calls) and the log.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter android = new StringWriter();
    protected readonly StringWriter log = new StringWriter();
    protected bool saved;

    protected void Start(string landListJson = null)
    {
        typeof(LandListDataControl).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(CoinNumControl).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        EventManager.EventUpdateLand = null;
        Console.SetOut(android);
        Console.SetError(log);
        var lands = FarmScene.Build();
        if (landListJson != null)
        {
            saved = LandListDataControl.GetIns().saveLandListJson(landListJson);
        }
        FarmScene.Start(lands);
        android.GetStringBuilder().Clear();
    }

    protected static void Run(string line) => FarmScene.Run(line);
    protected static string View() => FarmScene.View();
    protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static LandEntity Land(int position) => LandListDataControl.GetIns().getLandData(position);
    protected static int Coins() => CoinNumControl.GetIns().getMyCoin();
}
