using System;
using System.IO;
using UnityEngine;
using Xunit;

// PlayerPrefs, the ads and the engine's clock are global, as in the game: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty profile and opens the menu on the example's scene, through the
/// stand-in engine; what the stand-ins write to the console is kept in Output.
/// </summary>
public abstract class MenuTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected MenuScene Scene;

    protected MenuTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
    }

    protected string Output => output.ToString();

    /// <summary>Opens the menu, as the player launching the game, and runs the commands.</summary>
    protected ManagerNew Open(params string[] commands)
    {
        Scene = MenuScene.Build();
        Scene.Run(commands);
        return Scene.Menu;
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
