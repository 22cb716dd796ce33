// Stand-in for the Android app that hosts the game: its activity prints each call that the
// scripts make, keeps which plots grow, and answers checkCloud through the listener.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnityPlayerActivity : AndroidJavaObject
{
    internal static UnityPlayerActivity current = new UnityPlayerActivity();
    private readonly HashSet<int> growing = new HashSet<int>();

    public override void Call(string methodName, params object[] args)
    {
        Console.WriteLine(methodName + "(" + string.Join(", ", args) + ")");
        if (methodName == "getUnlockLandNew")
        {
            // type 2: planted, type 3: harvested
            if ((int)args[1] == 2) growing.Add((int)args[0]);
            if ((int)args[1] == 3) growing.Remove((int)args[0]);
        }
        else if (methodName == "checkCloud")
        {
            ((AndroidJavaProxy)args[0]).Invoke("onSuccess", new object[] { growing.Count > 0 ? "{\"status\":0}" : "{\"status\":1}" });
        }
    }
}
