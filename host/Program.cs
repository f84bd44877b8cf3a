// The program's start: the engine's part only. It keeps the game's data (PlayerPrefs, saves) in the folder CENT_DATA
// names, else in the user's local application data, loads the boot scene (whose GameInitializer moves on to the main
// menu), prints what is on screen, and for each line typed clicks the visible button (or tab) of that label, or drags
// the slider named by "label value"; then it runs frames and prints the scene change and the screen that follow.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Cent.Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vellezo.Cent.Common.Input;

string data = Environment.GetEnvironmentVariable("CENT_DATA");
EngineHost.KeepDataIn(string.IsNullOrEmpty(data) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Cent") : data);
var boot = new BootScene();
boot.Start();
string scene = SceneManager.GetActiveScene().name;
Console.WriteLine($"-- scene {scene}");
Console.Write(EngineHost.Screen());

string line;
while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
{
    string command = line.Trim();
    if (command.Length == 0)
    {
        continue;
    }
    Console.WriteLine($"> {command}");
    if (!Act(command))
    {
        Console.WriteLine($"nothing on screen is called \"{command}\"");
        continue;
    }
    EngineHost.Frame(30);
    EngineHost.RunUntil(() => !EngineHost.All<InputListenerTracker>().First().IsListeningDisabled);
    EngineHost.Frame(30);
    if (EngineHost.QuitRequested)
    {
        Console.WriteLine("-- quit");
        break;
    }
    if (SceneManager.GetActiveScene().name != scene)
    {
        scene = SceneManager.GetActiveScene().name;
        Console.WriteLine($"-- scene {scene}");
    }
    string screen = EngineHost.Screen();
    Console.Write(screen.Length == 0 ? "(nothing on screen)\n" : screen);
}

// Clicks the topmost visible button or toggle labelled as typed ("back" also closes), or drags a slider.
static bool Act(string command)
{
    string[] words = command.Split(' ');
    if (words.Length > 1 && float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
    {
        string name = string.Join(' ', words[..^1]);
        Slider slider = EngineHost.All<Slider>().LastOrDefault(s => s.isActiveAndEnabled && Is(s.name, name));
        if (slider != null)
        {
            EngineHost.Drag(slider, value);
            return true;
        }
    }
    Selectable target = EngineHost.All<Selectable>().LastOrDefault(s => (s is Button || s is Toggle) && s.isActiveAndEnabled
        && (Is(s.name, command) || Is(command, "back") && Is(s.name, "close") || Is(command, "close") && Is(s.name, "back")));
    if (target is Button button)
    {
        EngineHost.Click(button);
    }
    else if (target != null)
    {
        EngineHost.Click(target.gameObject);
    }
    return target != null;
}

static bool Is(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
