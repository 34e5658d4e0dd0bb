// Stand-in for the local notification plug-in: there is no device here, so it prints the
// notification and its delay.
using System;
using UnityEngine;

public static class UnityLocalNotification
{
	public enum NotificationExecuteMode
	{
		Inexact, Exact, ExactAndAllowWhileIdle
	}

	public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		Console.WriteLine("Notification " + id + " in " + delay + " s: " + title + ": " + message);
	}
}
