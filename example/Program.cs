// The start: plays the part of the Unity player. It builds the level and reads standard input a line
// at a time, key names held and then seconds (e.g. "UpArrow LeftShift 0.5"), runs those frames and
// prints the state.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var keyNames = Enum.GetValues<KeyCode>().ToDictionary(k => k.ToString(), StringComparer.OrdinalIgnoreCase);
var level = new Level();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var keys = new KeyCode[Math.Max(words.Length - 1, 0)];
    if (words.Length == 0 || !float.TryParse(words[^1], out float seconds)
        || keys.Where((_, i) => !keyNames.TryGetValue(words[i], out keys[i])).Any())
    {
        Console.WriteLine($"? type keys held, then seconds, e.g. UpArrow LeftShift 0.5; keys: {string.Join(" ", keyNames.Keys)}");
        continue;
    }
    bool quit = Runner.Run(seconds, keys);
    var frog = level.Frog.transform.position;
    Console.WriteLine($"t={Time.time:0.00} frog=({frog.x:0.00},{frog.y:0.00}) camera={level.MainCamera.transform.position.y:0.00}"
        + $" cars={Count("Car")} logs={Count("Wood")} bullets={Count("Bullet")} wheel={level.Wheel.transform.eulerAngles.z:0}"
        + $" river={level.River.GetComponent<Renderer>().material.mainTextureOffset.x:0.00}");
    if (quit)
    {
        Console.WriteLine("quit");
        break;
    }
}

static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
