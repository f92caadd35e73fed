using System;

/// <summary>
/// Starts the main menu as the engine would and runs the commands given as arguments (see
/// MenuScene.Run), then prints what the player sees.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        MenuScene scene = MenuScene.Build();
        try
        {
            scene.Run(args);
        }
        catch (ArgumentException error)
        {
            Console.Error.WriteLine(error.Message);
            return 2;
        }
        scene.Print();
        return 0;
    }
}
