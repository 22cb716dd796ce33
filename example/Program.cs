// The start: builds the scene, hands the app's plot list on (a file named on the command line),
// shows the plots, then reads `OBJECT METHOD [ARG...]` and `wait SECONDS` lines from standard input
// and prints what a player sees after each.
using System;
using System.IO;
using UnityGameFramework.Runtime;

Entity[] lands = FarmScene.Build();
if (args.Length > 0)
{
    LandListDataControl.GetIns().saveLandListJson(File.ReadAllText(args[0]));
}
FarmScene.Start(lands);
Console.Write(FarmScene.View());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim().Length > 0)
    {
        FarmScene.Run(line);
        Console.Write(FarmScene.View());
    }
}
