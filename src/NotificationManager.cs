/*
 * Records when the app is left, schedules a local notification one day later, and on return adds
 * 100 coins if at least a day has passed. Awake keeps a single instance across scene loads.
 * Pausing and quitting both save the current time under "sysString" as a binary string. Resuming
 * re-runs Start to measure the time away, then sets the reward flag.
 */
using UnityEngine;
using System;
using System.Linq;

public class NotificationManager : MonoBehaviour
{
    DateTime currentDate;
    DateTime oldDate;

    TimeSpan difference;
    /// <summary>
    /// Static, so it is shared by every copy; the first instance survives scene loads and later
    /// ones are destroyed.
    /// </summary>
    static bool instanceKept = false;
    int totalPoints;

    void Awake()
    {
        
        if (!instanceKept)
        {
            DontDestroyOnLoad(gameObject);
            instanceKept = true;
        }
        else
            Destroy(gameObject);
    }

    private void Start()
    {
        // If no time was saved yet, the default is now, so the difference comes out as zero.
        currentDate = System.DateTime.Now;

        //Convert the old time from binary to a DataTime variable
        DateTime oldDateTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("sysString", currentDate.ToBinary().ToString())));
        print("oldDate: " + oldDateTime);

        //Use the Subtract method and store the result in a timespan variable
        difference = currentDate.Subtract(oldDateTime);
        print("Difference: " + difference);
        // for seconds
        print("Difference: " + difference.Seconds);
    }

    void OnApplicationPause(bool PauseStatus)
    {

        if (PauseStatus)
        {
            PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
            LocalNotification.SendNotification(2, 86400, "Dead Zombie Strike", "Come Back & get 100 Coins.", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "notify_icon_big", LocalNotification.NotificationExecuteMode.Inexact);
        }
        else
        {
            // Recomputes difference from the time saved at pause before it is checked.
            Start();
            // 86400 seconds is one day; 25 hours away gives 90000 seconds, which earns the reward.
            if (difference.TotalSeconds >= 86400)
            {
                PlayerPrefs.SetInt("totalPoints", PlayerPrefs.GetInt("totalPoints") + 100);
                totalPoints = PlayerPrefs.GetInt("totalPoints" , 0);
                StoreUIController.Instance.totalPointsLbl.text = totalPoints + "";
                // "NotifyGift" records whether this resume earned the one-day gift.
                PlayerPrefs.SetString("NotifyGift" , "OneDay");
            }
            else
            {
                PlayerPrefs.SetString("NotifyGift", "NO");
            }

        }
    }

    void OnApplicationQuit()
    {

        PlayerPrefs.SetString("sysString", System.DateTime.Now.ToBinary().ToString());
        print("Quited");

        LocalNotification.SendNotification(2, 86400, "Dead Zombie Strike", "Come Back & get 100 Coins.", new Color32(0xff, 0x44, 0x44, 255), true, true, true, "notify_icon_big", LocalNotification.NotificationExecuteMode.Inexact);
    }
}
