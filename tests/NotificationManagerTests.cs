/*
 * Tests NotificationManager by running the example program's entry point in-process and checking
 * what it prints. The program, the manager and these tests share one static PlayerPrefs
 * dictionary, so tests read the stored values they depend on instead of assuming fresh ones.
 */
using System;
using UnityEngine;
using Xunit;
using static UnityEngine.PlayerPrefs;

// One class for the shared static state; the static constructor runs first.
public class NotificationManagerTests
{
    static NotificationManager First = new GameObject().AddComponent<NotificationManager>();
    /// <summary>
    /// Runs after First, in declaration order, before any test has stored a leaving time.
    /// </summary>
    static string FirstLaunch = Run();
    static NotificationManagerTests() { }

    static string Run(params string[] left)
    {
        // Each call replaces the console writer, so the returned text covers only this run.
        System.IO.StringWriter output = new();
        Console.SetOut(output);
        // The array is passed as the single args value; an empty one leaves sysString as it is.
        typeof(NotificationManager).Assembly.EntryPoint.Invoke(null, new object[] { left });
        return output + "";
    }

    [Fact]
    public void OnlyTheFirstInstanceIsKept()
    {
        Assert.False(First.gameObject.destroyed);
        Assert.True(new GameObject().AddComponent<NotificationManager>().gameObject.destroyed);
    }

    [Fact]
    public void StartPrintsTheTimeAwayAndNoneOnAFirstLaunch()
    {
        Assert.Contains("Difference: 00:00:00\n", FirstLaunch);
        string left = DateTime.Now.AddHours(-2).ToString("s");
        // The "s" format drops fractional seconds, so the gap is two hours plus a few seconds,
        // matched by the 02:00:0 prefix.
        Assert.Contains("oldDate: " + DateTime.Parse(left) + "\nDifference: 02:00:0", Run(left));
    }

    [Fact]
    public void LeavingSavesTheTimeAndSchedulesTheNotification()
    {
        DateTime before = DateTime.Now;
        First.SendMessage("OnApplicationPause", true);
        Assert.InRange(DateTime.FromBinary(long.Parse(GetString("sysString"))), before, DateTime.Now);
        // 86400 seconds is one day.
        Assert.Contains("Coins.\nQuited\nNotification 2 in 86400s: ", Run());
    }

    [Fact]
    public void ComingBackAfterADayAddsCoinsAndUnderADayNone()
    {
        // Read before running, since earlier tests may already have added points.
        int total = GetInt("totalPoints") + 100;
        Assert.Contains("Store label: " + total + "\n", Run("2026-12-12"));
        Assert.Equal("OneDay", GetString("NotifyGift"));
        Run(DateTime.Now.AddHours(-23).ToString("s"));
        Assert.Equal(total, GetInt("totalPoints"));
        Assert.Equal("NO", GetString("NotifyGift"));
    }
}
