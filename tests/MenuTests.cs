/*
 * Checks that each menu button script loads its scene and that the exit script prints "quit" and
 * sets Application.HasQuit.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in keeps static state, as the engine does, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Theory]
    [InlineData(typeof(GoToLevels), "Levels")]
    [InlineData(typeof(GoToEasy), "Memory")]
    [InlineData(typeof(GoToHard), "Hard")]
    [InlineData(typeof(GoToHelp), "HelpScene")]
    [InlineData(typeof(GoToMenu), "Menu")]
    public void ButtonLoadsItsScene(Type button, string scene)
    {
        // Loading "Start" first gives a scene that no button loads, so the assertion can only pass
        // if the button changed the scene.
        SceneManager.LoadScene("Start");
        ((dynamic)Activator.CreateInstance(button)).changescene();
        Assert.Equal(scene, SceneManager.LoadedScene);
    }

    [Fact]
    public void ExitPrintsQuitAndQuits()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // Console output is captured so the printed word can be read, and it is restored before
        // any assertion runs.
        Console.SetOut(output);
        new Exit().exit();
        Console.SetOut(console);
        Assert.Equal("quit", output.ToString().Trim());
        Assert.True(Application.HasQuit);
    }
}
