/*
 * Drives the game from text. Main resets the engine through Start, then passes each console line
 * to Run until the input ends, Run returns false or Engine.quit is set. Run splits a line into a
 * command word and a rest that also serves as an object path. It feeds touches, keys and tilt into
 * Input, or sends mouse messages to the object found at that path, and then steps one frame. Show
 * walks an object tree and prints its component state, and all text leaves through Engine.output.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's part: opens the menu, then takes one command a line from its input and runs
/// frames of 1/60 s (see README.md for the commands). It ends at the end of the input, on quit, or
/// when the game quits.
/// </summary>
public static class Host
{
    public static void Main()
    {
        Start();
        string line;
        // Engine.quit is checked before each read, so once a frame ends the game, no further line
        // is read.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            if (!Run(line)) break;
    }

    /// <summary>A fresh engine with the scenes registered and the menu open.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.LoadNow(1);
        Engine.Frame();
    }

    /// <summary>Runs one command; false when the program is to end.</summary>
    public static bool Run(string line)
    {
        string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # are skipped with no echo and no frame.
        if (word.Length == 0 || word[0].StartsWith("#")) return true;
        Engine.output("> " + line.Trim());
        // The path is the whole trimmed rest after the command word, so inner spaces survive:
        // "click Settings/Button_Back" gives "Settings/Button_Back".
        string path = line.Trim().Substring(word[0].Length).Trim();
        GameObject target = path.Length > 0 ? GameObject.Find(path) : null;
        switch (word[0])
        {
            case "quit":
                return false;
            case "wait":
                // Seconds become whole frames at 60 a second, so "wait 0.5" runs 30 frames; it
                // returns without the extra frame the input commands get below.
                for (int n = (int)Math.Round(Number(word[1]) * 60); n > 0 && !Engine.quit; n--) Engine.Frame();
                return !Engine.quit;
            case "touch":
                // The phase name is matched ignoring case, so "began" gives TouchPhase.Began.
                Input.SetTouch(new Touch { position = new Vector2(Number(word[1]), Number(word[2])), phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), word[3], true) });
                break;
            case "key":
                // Any second word other than "down" releases the key.
                Input.SetKey(word[1], word[2] == "down");
                break;
            case "tilt":
                Input.acceleration = new Vector3(0, Number(word[1]), 0);
                break;
            case "show":
                if (target == null) Engine.output("no object " + path);
                else Show(target, "");
                // show steps no frame, so looking at objects changes nothing in the game.
                return true;
            case "click":
            case "down":
            case "up":
            case "leave":
                if (target == null)
                {
                    Engine.output("no object " + path);
                    return true;
                }
                if (word[0] == "click" || word[0] == "down") target.SendMessage("OnMouseDown");
                // click sends down, steps one frame so the pressed state is seen, then sends up
                // before the common frame below.
                if (word[0] == "click") Engine.Frame();
                if (word[0] == "click" || word[0] == "up") target.SendMessage("OnMouseUp");
                if (word[0] == "leave") target.SendMessage("OnMouseExit");
                break;
            default:
                Engine.output("unknown command " + word[0]);
                return true;
        }
        // Each command that reaches here costs exactly one frame.
        Engine.Frame();
        return !Engine.quit;
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same under any machine locale.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>A line for the object and for each of its children, nested.</summary>
    static void Show(GameObject go, string indent)
    {
        StringBuilder line = new StringBuilder(indent + go.name + " active=" + go.activeSelf + " pos=" + go.transform.position);
        foreach (Component c in go.GetComponents(typeof(Component)))
        {
            // The Transform is skipped because its position is already on the line.
            if (c is Transform) continue;
            line.Append(" " + c.GetType().Name + "{");
            if (c is Renderer r) line.Append((r.enabled ? "on " : "off ") + Value(r.material.mainTexture));
            else if (c is GUITexture g) line.Append((g.enabled ? "on " : "off ") + Value(g.texture));
            else
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                    line.Append(" " + f.Name + "=" + Value(f.GetValue(c)));
                // Properties are listed only for the engine's own component types, and only those
                // declared on the type itself; game scripts show their public fields alone.
                if (c.GetType().Assembly == typeof(Component).Assembly)
                    foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        line.Append(" " + p.Name + "=" + Value(p.GetValue(c)));
            }
            line.Append("}");
        }
        Engine.output(line.ToString());
        // Children follow depth first, each level indented two spaces further.
        for (int n = 0; n < go.transform.childCount; n++) Show(go.transform.GetChild(n).gameObject, indent + "  ");
    }

    static string Value(object value)
    {
        if (value is UnityEngine.Object o) return o == null ? "null" : o.name;
        // Floats show at most three decimals: 0.30000001 prints as 0.3.
        if (value is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
        // Collections show only their size, such as [10] for an array of ten textures.
        if (value is ICollection list) return "[" + list.Count + "]";
        return value == null ? "null" : value.ToString();
    }
}
