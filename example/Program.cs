// Plays the engine's part. Optional argument: when the player last left.
using System;
using UnityEngine;

// Kept in the ToBinary string form that sysString holds, so the manager sees it as the last
// leaving time.
if (args.Length > 0)
    PlayerPrefs.SetString("sysString", DateTime.Parse(args[0]).ToBinary().ToString());
new GameObject().AddComponent<StoreUIController>().totalPointsLbl = new UnityEngine.UI.Text();
var manager = new GameObject().AddComponent<NotificationManager>();
manager.SendMessage("OnApplicationPause", false);
manager.SendMessage("Start");
Console.WriteLine("Store label: " + StoreUIController.Instance.totalPointsLbl.text);
manager.SendMessage("OnApplicationPause", true);
manager.SendMessage("OnApplicationQuit");
