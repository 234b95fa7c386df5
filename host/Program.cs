// The start: a console program that plays the engine's part for the game's scripts. It builds
// each scene they load, runs the frames, takes a player's presses and waits as typed commands, one
// a line, and writes what the player would see. Progress is saved in playerprefs.txt.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

PlayerPrefs.UseFile("playerprefs.txt");
Engine.Output = Console.WriteLine;
Console.WriteLine("commands: a button's method (script.method where two share it), wait SECONDS, load SCENE, hit, set Type.field VALUE");
string opened = null;
Scenes.Load(args.Length > 0 ? args[0] : "gerrage");
MainMenuNote();

for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
        continue;
    if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        Engine.Run(seconds);
    else if (words[0] == "load" && words.Length > 1)
        Scenes.Load(line.Trim().Substring(5).Trim());
    else if (words[0] == "hit" && words.Length == 1)
    {
        if (!Scenes.Hit())
            Console.WriteLine("nothing to hit: no bullet-cam bullet or no enemy in this scene");
        Engine.Run(Engine.FrameTime);
    }
    else if (words[0] == "set" && words.Length == 3)
        Set(words[1], words[2]);
    else if (words.Length == 1)
        Press(words[0]);
    else
        Console.WriteLine("unknown command: " + line.Trim());
    MainMenuNote();
}

// A button press: a public method of a script in the scene, then one frame.
static void Press(string name)
{
    int dot = name.LastIndexOf('.');
    string script = dot < 0 ? null : name.Substring(0, dot), method = name.Substring(dot + 1);
    var found = Engine.Behaviours
        .Where(b => script == null || b.GetType().Name == script)
        .Select(b => (b, m: b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
        .Where(f => f.m != null).ToList();
    if (found.Count != 1)
    {
        Console.WriteLine(found.Count == 0
            ? "no button " + name + " in this scene"
            : "which one: " + string.Join(", ", found.Select(f => f.b.GetType().Name + "." + method)));
        return;
    }
    try
    {
        found[0].m.Invoke(found[0].b, null);
    }
    catch (TargetInvocationException e)
    {
        Console.WriteLine("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
    }
    Engine.Run(Engine.FrameTime);
}

// Sets a static field, the way the FPS kit's scripts signal the stage.
static void Set(string target, string text)
{
    int dot = target.LastIndexOf('.');
    var type = dot < 0 ? null : typeof(gamemanag).Assembly.GetTypes().FirstOrDefault(t => t.Name == target.Substring(0, dot));
    var field = type?.GetField(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Static);
    if (field == null)
    {
        Console.WriteLine("no static field " + target);
        return;
    }
    try
    {
        field.SetValue(null, field.FieldType.IsEnum
            ? Enum.Parse(field.FieldType, text, true)
            : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
    }
    catch (Exception e) when (e is FormatException || e is ArgumentException)
    {
        Console.WriteLine("not a " + field.FieldType.Name + ": " + text);
        return;
    }
    Engine.Run(Engine.FrameTime);
}

// The main menu's script is not part of these sources, so its scene is empty.
void MainMenuNote()
{
    if (Engine.SceneName != opened && Engine.SceneName.ToLowerInvariant() == "mainmenu")
        Console.WriteLine("the main menu's script is not part of these sources: an empty scene (load gerrage or levelselection)");
    opened = Engine.SceneName;
}
