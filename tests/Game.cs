using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Opens a scene the way the program does, from a fresh launch, and drives its frames.
static class Game
{
    public static void Open(string scene)
    {
        PlayerPrefs.DeleteAll();
        PlayGame.test = false;
        PlayGame.sound = false;
        PlayGame.SoundEffects = false;
        PlayGame.DiffNum = 0;
        PlayGame.PlayerInfo = 0;
        Red.Score = 0;
        Scenes.Register();
        Engine.Load(scene);
    }

    // A run of the main game on that difficulty with that ball, after its first frame.
    public static Red StartRun(int difficulty, int ball)
    {
        Open("MainGame");
        PlayGame.DiffNum = difficulty;
        PlayGame.PlayerInfo = ball;
        Engine.Frame();
        return Script<Red>();
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    public static void Tap(bool right)
    {
        Input.SetTouches(new Touch { position = new Vector2(right ? 1500 : 400, 500), phase = TouchPhase.Began });
        Engine.Frame();
    }

    public static T Script<T>() where T : class
    {
        return Engine.scene.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    public static GameObject[] Named(string name)
    {
        return Engine.scene.Where(o => o.name == name).ToArray();
    }
}
