// The start, in place of the Unity engine's own loop: it builds the four levels that the scripts
// load by name, with blank placeholder art named after each field, opens the main menu and plays
// one frame for each command read from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    const string Commands = "commands: look, click X Y, hold X Y, joystick NAME X Y, release NAME, frame, quit";

    public static void Main()
    {
        Start();
        Console.WriteLine(Commands);
        string line;
        // Ends when input runs out, where ReadLine returns null, or when Command returns false.
        while ((line = Console.ReadLine()) != null && Command(line))
        {
        }
    }

    /// <summary>Builds the levels under their names and opens the main menu, drawn once.</summary>
    public static void Start()
    {
        // Assigning by key, not Add, lets Start run again, as the tests do, without a
        // duplicate-key exception; each builder makes new objects on every load.
        Application.levels["mainmenu"] = MainMenu;
        Application.levels["playerselection"] = PlayerSelection;
        Application.levels["scene"] = Scene;
        Application.levels["intro"] = Intro;
        // LoadLevel only records the name: the first Frame swaps the level in at its end, and the
        // second runs each behaviour's Start, Update and OnGUI so that look has controls to list.
        Application.LoadLevel("mainmenu");
        Application.Frame();
        Application.Frame();
    }

    /// <summary>Runs one typed command; false once the game ends.</summary>
    public static bool Command(string line)
    {
        // An empty line yields no words, so FirstOrDefault gives null and the default branch
        // prints the help.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "look":
                // Lists the last frame's controls without playing a frame.
                GUI.drawn.ForEach(Console.WriteLine);
                return true;
            case "click":
            case "hold":
                // A missing coordinate throws IndexOutOfRangeException and a non-number
                // FormatException, neither caught here. The pointer lasts one frame: a click
                // presses buttons and repeat buttons, a hold only repeat buttons.
                Input.pointer = new Vector2(Number(words[1]), Number(words[2]));
                Input.tapped = words[0] == "click";
                break;
            case "joystick":
                EasyJoystick.Move(words[1], new Vector2(Number(words[2]), Number(words[3])));
                break;
            case "release":
                EasyJoystick.MoveEnd(words[1]);
                break;
            case "frame":
                break;
            case "quit":
                return false;
            default:
                Console.WriteLine(Commands);
                return true;
        }
        // Every command that gets here plays exactly one frame; the game ends once that frame
        // calls Application.Quit.
        Application.Frame();
        return !Application.hasQuit;
    }

    static float Number(string word)
    {
        // Invariant culture, so 0.3 parses with a dot whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    static GameObject[] MainMenu()
    {
        GameObject menu = new GameObject("mainmenu");
        // An empty-text button prints its style's name, so the style named fight shows in look as
        // button fight.
        Add<mainmenu>(menu).mainmenu1 = Skin("mainmenu1", "fight", "help", "credits", "exit", "creditstex", "back");
        Add<logo>(menu);
        return new[] { menu };
    }

    static GameObject[] PlayerSelection()
    {
        CarSelection1 selection = Add<CarSelection1>(new GameObject("playerselection"));
        selection.car1 = Car("car1");
        selection.car2 = Car("car2");
        selection.car3 = Car("car3");
        selection.car4 = Car("car4");
        // The cars carry no behaviour, so frames only keep them; they appear in the level to be
        // hidden, shown and painted.
        return new[] { selection.gameObject, selection.car1, selection.car2, selection.car3, selection.car4 };
    }

    static GameObject Car(string name)
    {
        GameObject car = new GameObject(name);
        car.AddComponent<Renderer>();
        return car;
    }

    static GameObject[] Scene()
    {
        carselector selector = Add<carselector>(new GameObject("carselector"));
        selector.player1 = Fighter("player1");
        selector.player2 = Fighter("player2");
        selector.player3 = Fighter("player3");
        selector.player4 = Fighter("player4");
        // GetStyle warns and falls back to GUIStyle.none for a style missing from this skin.
        pause pauser = Add<pause>(new GameObject("pause"));
        pauser.pauseskin = Skin("pauseskin", "pause", "mainmenu");
        return new[] { selector.gameObject, pauser.gameObject };
    }

    /// <summary>A prefab: kept out of the level until carselector spawns it.</summary>
    static GameObject Fighter(string name)
    {
        GameObject prefab = new GameObject(name);
        // fighter plays its moves through GetComponent<Animation>, which returns null without
        // this.
        prefab.AddComponent<Animation>();
        Add<combat>(prefab).myskin = Skin("myskin", "rightuppercut", "leftuppercut", "leftpunch", "rightpunch", "block");
        Add<JoystickEvent>(prefab);
        Add<fighter>(prefab);
        return prefab;
    }

    static GameObject[] Intro()
    {
        GameObject model = new GameObject("model");
        model.AddComponent<Animation>();
        // The model itself is in the level, so help and fighter run on it directly rather than on
        // a clone.
        Add<help>(model).helpbutton = Skin("helpbutton", "rightuppercut", "leftuppercut", "jab", "cross", "block", "back", "texture");
        Add<fighter>(model);
        return new[] { model };
    }

    /// <summary>Adds the component, with blank placeholder art named after each Texture and Material field.</summary>
    static T Add<T>(GameObject owner) where T : Component, new()
    {
        T component = owner.AddComponent<T>();
        // Only public fields typed exactly Texture or Material are filled: a field named logo1
        // gets a Texture named logo1, which GUI.DrawTexture prints as texture logo1.
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Material))
            {
                UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(component, art);
            }
        }
        return component;
    }

    static GUISkin Skin(string name, params string[] styles)
    {
        return new GUISkin { name = name, customStyles = styles.Select(style => new GUIStyle { name = style }).ToArray() };
    }
}
