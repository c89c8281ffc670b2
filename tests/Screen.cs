using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads scenes through the example's builders and reads what the stand-in prints.
public abstract class Screen
{
    readonly StringWriter screen = new StringWriter();
    int seen;

    protected Screen()
    {
        Scenes.Register();
        Console.SetOut(screen);
    }

    // Loads the scene and runs its first frame.
    protected static void Open(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Frames(int count, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(keys);
    }

    // Each line is printed after the one before it.
    protected void Sees(params string[] lines)
    {
        foreach (var line in lines)
        {
            var text = screen.ToString();
            var at = text.IndexOf(line + Environment.NewLine, seen, StringComparison.Ordinal);
            Assert.True(at >= 0, $"'{line}' not shown after:\n{text.Substring(seen)}");
            seen = at + line.Length;
        }
    }

    protected void SeesNo(string line) => Assert.DoesNotContain(line, screen.ToString().Substring(seen));
}
