// The start: the host's part. Builds the first scene, then runs a frame for each line of standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Engine.Load(args.Length > 0 ? args[0] : "MainScreen");
for (string line; !Engine.Quit && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 2 && words[0] == "wait")
    {
        var frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / Time.deltaTime);
        for (int i = 0; i < frames && !Engine.Quit; i++)
            Engine.Frame();
        continue;
    }
    if (words.Length == 2 && words[0] == "click")
    {
        GameObject.Find(words[1]).GetComponent<Button>().onClick.Invoke();
        words = [];
    }
    Engine.Release();
    Engine.Frame(words.Select(Enum.Parse<KeyCode>).ToArray());
}
