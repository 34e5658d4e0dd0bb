// Stand-in for the native share sheet plug-in: there is no device here, so it prints what it
// would share.
using System;

public static class NativeShare
{
	public static void Share(string screenshotPath, string subject, string text, bool sharingImage, string packageName)
	{
		Console.WriteLine("Share: " + subject + " | " + text + " | " + (sharingImage ? screenshotPath : "no image"));
	}
}
