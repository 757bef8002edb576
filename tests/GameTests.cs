using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static StringWriter output;

    /// <summary>Starts the player at a scene and types the commands at it; returns what it printed.</summary>
    static string Play(int scene, string input)
    {
        Screen.width = 1500;
        Screen.height = 1000;
        licorca.enuso = false;
        output = new StringWriter();
        Player.Run(scene, new StringReader(input.Replace(';', '\n')), output);
        return output.ToString();
    }

    [Fact]
    public void TitleLoadsTheIntro()
    {
        Assert.DoesNotContain("scene 1", Play(0, "click 100 100;wait 1"));
        Assert.Contains("scene 1", Play(0, "click 750 550"));
    }
}
