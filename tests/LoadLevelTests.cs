/*
 * Runs the example entry point with chosen arguments and checks what it writes: which scene loads,
 * whether an advert is requested and shown, and which extras the request carries. Main resets
 * level, consent and no-fill message on every call, so each run starts from its own arguments.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class LoadLevelTests
{
    private static string Run(params string[] args)
    {
        StringWriter output = new StringWriter();
        // Console output stays redirected here until the next Run replaces it.
        Console.SetOut(output);
        Example.Main(args);
        return output.ToString();
    }

    [Fact]
    public void GameStartLoadsFirstSceneWithoutAdvert()
    {
        string output = Run();
        Assert.Contains("Loaded scene 0", output);
        Assert.DoesNotContain("Ad request", output);
    }

    [Fact]
    public void LoadedAdvertLoadsLevelOnceAndShowsAdvert()
    {
        string output = Run("3");
        Assert.Contains("Ad request for", output);
        // The scene line must appear exactly once in the whole run.
        Assert.Single(Regex.Matches(output, "Loaded scene 3"));
        Assert.Contains("Advert shown", output);
        Assert.Contains("HandleAdClosed event received", output);
    }

    [Fact]
    public void FailedAdvertStillLoadsLevel()
    {
        // Level 2, consent 0, and the stub fails every request with "No fill".
        string output = Run("2", "0", "No fill");
        Assert.Contains("Loaded scene 2", output);
        Assert.Contains("HandleFailedToReceiveAd event received with message: No fill", output);
        Assert.DoesNotContain("Advert shown", output);
    }

    [Fact]
    public void DeclinedConsentAsksForNonPersonalisedAdverts()
    {
        // The leading space matches the stub's " key=value" format for each extra.
        Assert.Contains(" npa=1", Run("3", "1"));
        Assert.DoesNotContain(" npa=1", Run("3", "0"));
    }
}
