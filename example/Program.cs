/*
 * Drives the game from standard input: Main registers the scene builders, loads the menu, then
 * passes each line to Command. A command either sets the engine's Input fields and runs frames, or
 * prints what the current scene shows. Durations are given in seconds and run as frames at 30 per
 * second. Numbers parse with the invariant culture, so a dot is always the decimal point.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// Loads the menu and reads commands, one a line, until the game quits or the input ends.
public class Program
{
    public static void Main()
    {
        // Must come before Load, because the scene switch looks the name up in Application.scenes.
        Scenes.Register();
        Load("01");
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    // Switches to a scene and runs its first frame.
    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        // LoadLevel only records the name, and the switch happens at the end of the first frame,
        // so the second frame is the new scene's first, where its scripts get Start and Update.
        Application.RunFrame();
        Application.RunFrame();
    }

    public static void Command(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return;
        }
        switch (w[0])
        {
            case "press":
                Press(w[1], w);
                break;
            case "key":
                // The key is held for the given seconds, then released: "key LeftArrow 0.5" holds
                // it for 15 frames.
                KeyCode key = Enum.Parse<KeyCode>(w[1]);
                Input.keys.Add(key);
                Frames(Seconds(w[2]));
                Input.keys.Remove(key);
                break;
            case "touch":
                Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                Input.touching = true;
                // At least one frame runs, even for 0 seconds, and began is true only in the
                // first, so a press registers once: "touch 640 360 1" touches the middle of the
                // 1280 by 720 screen for 30 frames.
                for (int i = 0; i < Math.Max(1, Seconds(w[3])); i++)
                {
                    Input.began = i == 0;
                    Application.RunFrame();
                }
                Input.touching = false;
                break;
            case "wait":
                Frames(Seconds(w[1]));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + w[0]);
                break;
        }
    }

    // A tap on a UI button: its listeners, then one frame; nothing while the button is off.
    static void Press(string name, string[] methods)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        Button button = go.GetComponent<Button>();
        // Only a Button that is present but disabled blocks the press; an object without one still
        // gets its messages.
        if (button != null && !button.enabled)
        {
            return;
        }
        // Words from the third on are method names, each sent to every script on the object in
        // turn: "press Name A B" calls A, then B.
        for (int i = 2; i < methods.Length; i++)
        {
            go.SendMessage(methods[i]);
        }
        Application.RunFrame();
    }

    static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            Console.WriteLine("text " + t.name + ": " + t.text);
        }
        foreach (Image i in UnityEngine.Object.FindObjectsOfType<Image>())
        {
            Console.WriteLine("image " + i.name + " " + i.sprite);
        }
        foreach (SpriteRenderer s in UnityEngine.Object.FindObjectsOfType<SpriteRenderer>())
        {
            Console.WriteLine("sprite " + s.name + " " + s.transform.position + " " + s.sprite);
        }
        foreach (AudioSource a in UnityEngine.Object.FindObjectsOfType<AudioSource>())
        {
            if (a.isPlaying)
            {
                Console.WriteLine("audio " + a.name + " " + a.clip + (a.mute ? " muted" : ""));
            }
        }
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Application.RunFrame();
        }
    }

    static int Seconds(string text)
    {
        // Rounded to whole frames: 0.5 gives 15, and 0.01 gives 0.
        return (int)Math.Round(Number(text) * 30);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
