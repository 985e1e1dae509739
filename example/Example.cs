// The engine's part of starting the loading scene: dotnet run -- [LEVEL [GDPR [NO-FILL MESSAGE]]]
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;

public static class Example
{
    public static void Main(string[] args)
    {
        // What the menu and the consent screen would have set.
        LoadLevel.levelIndex = args.Length > 0 ? int.Parse(args[0]) : 0;
        PlayerPrefs.SetInt("gdpr", args.Length > 1 ? int.Parse(args[1]) : 0);
        InterstitialAd.NoFillMessage = args.Length > 2 ? args[2] : null;

        LoadLevel script = new LoadLevel();
        foreach (string message in new[] { "Awake", "Start" })
        {
            typeof(LoadLevel).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
        }
    }
}
