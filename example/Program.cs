using System;
using UnityEngine;

/// <summary>
/// The start: builds the scene, runs the first frame, then carries out the commands read from
/// standard input, one a line, printing each with what it shows.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene scene = Scene.Build();
        Player.Step(0.02f);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            string output = scene.Run(line);
            if (output.Length > 0)
            {
                Console.WriteLine(output);
            }
        }
    }
}
