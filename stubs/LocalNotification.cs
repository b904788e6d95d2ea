// Plain stand-in for the notification plug-in: prints instead of posting.
public static class LocalNotification
{
    public enum NotificationExecuteMode { Inexact }

    public static void SendNotification(int id, long delay, string title, string message, UnityEngine.Color32 color, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode mode) =>
        System.Console.WriteLine($"Notification {id} in {delay}s: {title} - {message}");
}
