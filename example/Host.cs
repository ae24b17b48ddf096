// The engine's part, as a short host: builds each level in code as its scene would hold it, runs frames,
// takes typed input, one command a line, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

// Starts on the menu level and reads commands from standard input one line at a time until input
// ends or a script asks to quit. Host keeps the current level in GameObject.level. Load empties
// that list and refills it with one level's scripts and their linked objects. Frames calls each
// script's Start once and then its Update, FixedUpdate and OnGUI every frame, by reflection. Run
// turns one command into Input settings, runs its frames, clears the input and prints the screen,
// and a level asked for through Application.levelAsked is loaded at the end of the frame that
// asked.
Host.Load("menu");
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null)
{
    Host.Run(line);
}

public static class Host
{
    public static string level;
    static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public static void Load(string name)
    {
        level = name;
        // Cleared so that the request which led here is not loaded again at the end of every later
        // frame.
        Application.levelAsked = null;
        GameObject.level.Clear();
        // The new level's scripts get Start on their first frame; a name with no case leaves the
        // level empty.
        started.Clear();
        switch (name)
        {
            case "menu":
                Add<Main>();
                Add<AdmobBanner>();
                break;
            case "game":
                Add<Player>(1, -10);
                foreach (var z in new[] { 5, 15, 25 })
                {
                    Add<Enemy>(0, z);
                }
                Add<grass>(0, 0);
                Add<grass>(0, 10);
                Add<PlayInterface>();
                break;
            case "weapon":
                var store = Add<WeaponStore>();
                store.frame2.enabled = store.frame3.enabled = store.frame4.enabled = store.frame5.enabled = store.frame6.enabled = false;
                break;
            case "options":
                Add<Options>();
                break;
            case "result":
                Add<Result>();
                break;
        }
    }

    // A script at (0, y, z), with a new object for each of its public engine-object fields, named after the field.
    static T Add<T>(float y = 0, float z = 0) where T : MonoBehaviour, new()
    {
        var script = new T { name = typeof(T).Name };
        script.transform.position = new Vector3(0, y, z);
        GameObject.level.Add(script);
        // Only public fields of engine-object types are filled, so, for example, the Player's
        // ARROW starts at the Player's (0, 1, -10).
        foreach (var field in typeof(T).GetFields().Where(f => typeof(Object).IsAssignableFrom(f.FieldType)))
        {
            var linked = (Object)Activator.CreateInstance(field.FieldType);
            linked.name = field.Name;
            (linked is GameObject o ? o.transform : ((Component)linked).transform).position = script.transform.position;
            GameObject.level.Add(linked);
            field.SetValue(script, linked);
        }
        return script;
    }

    // Runs frames with the input as it is set; a level asked for is loaded after its frame, and a quit ends them.
    public static void Frames(int count)
    {
        for (var i = 0; i < count && !Application.quitting; i++)
        {
            // A snapshot: objects added during the frame, such as copies from Instantiate, join
            // only from the next frame.
            var scripts = GameObject.level.OfType<MonoBehaviour>().ToArray();
            foreach (var script in scripts)
            {
                if (started.Add(script))
                {
                    Call(script, "Start");
                }
            }
            // Every script's Update runs before any FixedUpdate, and each method runs once a
            // frame.
            foreach (var method in new[] { "Update", "FixedUpdate", "OnGUI" })
            {
                foreach (var script in scripts)
                {
                    Call(script, method);
                }
            }
            // keyDown holds only for a command's first frame while the key stays held for all of
            // them, so "key Space 80" is one press and 80 frames held.
            Input.keyDown = false;
            // The remaining frames of the count then run on the new level.
            if (Application.levelAsked != null)
            {
                Load(Application.levelAsked);
            }
        }
    }

    static void Call(MonoBehaviour script, string method)
    {
        // A script lacking the method is skipped.
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var command = words.FirstOrDefault();
        var isKey = command == "key" && words.Length > 1 && Enum.GetNames<KeyCode>().Contains(words[1]);
        // Words that are not non-negative integers become -1, which makes the line unknown, e.g.
        // "click 100 -5".
        var numbers = words.Skip(isKey ? 2 : 1).Select(w => int.TryParse(w, out var n) && n >= 0 ? n : -1).ToArray();
        // Accepted forms: click x y (always one frame), touch x y [frames], wait frames, key Name
        // [frames], where Name must match a KeyCode name exactly.
        var known = !numbers.Contains(-1) && (command, numbers.Length) switch
        {
            ("click", 2) or ("touch", 2 or 3) or ("wait", 1) => true,
            ("key", 0 or 1) => isKey,
            _ => false
        };
        if (!known)
        {
            Console.WriteLine($"unknown command: {line}");
            return;
        }
        if (command == "click")
        {
            Input.click = new Vector2(numbers[0], numbers[1]);
        }
        if (command == "touch")
        {
            Input.touches = new[] { new Touch(new Vector2(numbers[0], numbers[1])) };
        }
        if (isKey)
        {
            Input.key = Enum.Parse<KeyCode>(words[1]);
            Input.keyDown = true;
        }
        // For "touch 400 100 10" the numbers are [400, 100, 10] and 10 frames run; "key Space" has
        // no numbers and runs 1.
        var countAt = command == "click" || command == "touch" ? 2 : 0;
        Frames(numbers.Length > countAt ? numbers[countAt] : 1);
        // Input lasts only for this command's frames.
        Input.click = null;
        Input.touches = new Touch[0];
        Input.key = null;
        Print();
    }

    public static void Print()
    {
        Console.WriteLine($"level: {level}");
        foreach (var o in GameObject.level)
        {
            if (o is GUIText text && !string.IsNullOrEmpty(text.text))
            {
                Console.WriteLine($"{text.name}: {text.text}");
            }
            if (o is GUITexture texture && texture.enabled)
            {
                Console.WriteLine($"{texture.name} shown");
            }
            if (o is MonoBehaviour script)
            {
                Console.WriteLine($"{script.name} at {script.transform.position}");
            }
        }
    }
}
