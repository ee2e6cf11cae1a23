/*
 * Turns console lines into play: each accepted line becomes one action on the loaded scene, then
 * one or more calls to Engine.Frame, then a printout of the scene. A press calls a script method
 * by reflection, a toggle flips a Toggle found by object name, a tap hands Input one touch, and
 * run only sets the frame count. The printout walks Engine.scene in order and prints a line for
 * each Text, AudioSource and Renderer it finds.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The host's part of the engine: opens the first scene, then reads one command a line, runs
// the frames and prints the screen after each.
public static class Program
{
    public static void Main()
    {
        // Invariant culture makes printed numbers use "." as the decimal mark on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.Load("play");
        // One frame runs before the first printout, so each script's Start has run once before the
        // screen is shown.
        Engine.Frame();
        PrintScreen();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so "  run   5 " gives the two words "run" and "5".
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            // Every accepted command other than run advances exactly one frame.
            int frames = 1;
            if (words.Length == 2 && words[0] == "press")
            {
                if (!Press(words[1]))
                {
                    Console.WriteLine("no button calls " + words[1]);
                }
            }
            else if (words.Length == 2 && words[0] == "toggle" && GameObject.Find(words[1])?.GetComponent<Toggle>() != null)
            {
                // The toggle's script only sees the new isOn value during the frames that follow.
                Toggle toggle = GameObject.Find(words[1]).GetComponent<Toggle>();
                toggle.isOn = !toggle.isOn;
            }
            else if (words.Length == 2 && words[0] == "tap" && (words[1] == "left" || words[1] == "right"))
            {
                // On the 1920-pixel-wide screen, left is x 480 and right is x 1440, both at y 540.
                float x = words[1] == "left" ? Screen.width / 4f : Screen.width * 3 / 4f;
                // Engine.Frame clears the touches at the end of each frame, so this touch is seen
                // during the next frame only.
                Input.SetTouches(new Touch { position = new Vector2(x, Screen.height / 2f), phase = TouchPhase.Began });
            }
            else if (words.Length == 2 && words[0] == "run" && int.TryParse(words[1], out frames) && frames > 0)
            {
            }
            else
            {
                // Unknown or malformed input, including "run 0", prints this help and runs no
                // frame.
                Console.WriteLine("commands: press METHOD, toggle NAME, tap left, tap right, run N");
                continue;
            }
            for (int i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
            PrintScreen();
        }
    }

    // A button click: the public method of that name on the scene's scripts.
    static bool Press(string method)
    {
        bool found = false;
        // The scene is copied first, because a pressed method can create objects, and the
        // GameObject constructor adds them to Engine.scene while it is being walked.
        foreach (GameObject obj in Engine.scene.ToArray())
        {
            foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
            {
                // Only public, parameterless instance methods declared on the script's own class
                // match, and every script that has one is called.
                MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (m != null)
                {
                    m.Invoke(script, null);
                    found = true;
                }
            }
        }
        return found;
    }

    static void PrintScreen()
    {
        Console.WriteLine("== " + Engine.sceneName + " ==");
        foreach (GameObject obj in Engine.scene)
        {
            Text text = obj.GetComponent<Text>();
            if (text != null)
            {
                Console.WriteLine(obj.name + ": " + text.text);
            }
            AudioSource audio = obj.GetComponent<AudioSource>();
            if (audio != null)
            {
                Console.WriteLine(obj.name + ": " + (audio.isPlaying ? "playing" : "stopped") + (audio.mute ? ", muted" : ", unmuted"));
            }
            Renderer rend = obj.GetComponent<Renderer>();
            if (rend != null)
            {
                Vector3 p = obj.transform.position;
                string material = rend.sharedMaterial != null ? rend.sharedMaterial.name : "no material";
                Console.WriteLine(obj.name + ": " + material + " at (" + Coord(p.x) + ", " + Coord(p.y) + ")");
            }
        }
    }

    // Two decimals, and no "-0".
    static string Coord(float v)
    {
        // Adding 0.0 turns a rounded -0 into +0, so -0.004 prints "0"; "0.##" drops trailing
        // zeros, so 2.50 prints "2.5".
        return (Math.Round(v, 2) + 0.0).ToString("0.##");
    }
}
