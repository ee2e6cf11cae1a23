/*
 * Builds each of the five scenes in code for Engine.Load, which first empties the scene and then
 * calls the builder registered under the requested name. Register must run before any Load, and
 * calling it again simply replaces the same entries. Every object made with the public GameObject
 * constructor joins the scene at once. Objects made with Engine.Prefab stay out of the scene until
 * a script instantiates them.
 */
using UnityEngine;
using UnityEngine.UI;

// The host's part of the editor: each scene's objects, with the scripts and the public fields
// wired the way the scripts read them. Materials are blank placeholders with a name.
public static class Scenes
{
    public static void Register()
    {
        // These names are the strings passed to Engine.Load and SceneManager.LoadScene; Program
        // opens "play" first.
        Engine.Register("play", Play);
        Engine.Register("DiffLevel", DiffLevel);
        Engine.Register("SelectPlayer", SelectPlayerScene);
        Engine.Register("MainGame", MainGame);
        Engine.Register("Over", Over);
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    static Text MakeText(string name, string text)
    {
        // The Text's object takes the given name, which is how PrintScreen labels it and how
        // Game.Text finds it.
        Text t = new GameObject(name).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Material Mat(string name)
    {
        return new Material { name = name };
    }

    // The home screen, and the first scene.
    static void Play()
    {
        PlayGame game = new GameObject("Canvas").AddComponent<PlayGame>();
        // Each toggle and the audio source gets its own named object, so the host's "toggle
        // SoundButton" and GameObject.Find can reach them.
        game.SoundButton = new GameObject("SoundButton").AddComponent<Toggle>();
        game.SoundEffectsButton = new GameObject("SoundEffectsButton").AddComponent<Toggle>();
        game.BackSound = new GameObject("BackSound").AddComponent<AudioSource>();

        GameObject ball = Make("MenuBall", 0, 0);
        ball.AddComponent<Rigidbody2D>();
        // With a Renderer, PrintScreen prints the ball's material and position.
        ball.AddComponent<Renderer>().sharedMaterial = Mat("menuBall");
        ball.AddComponent<PlayMScript>();
    }

    static void DiffLevel()
    {
        LevelDiff level = new GameObject("Canvas").AddComponent<LevelDiff>();
        level.Easy = MakeText("Easy", "Easy");
        level.Medium = MakeText("Medium", "Medium");
        level.Hard = MakeText("Hard", "Hard");
    }

    static void SelectPlayerScene()
    {
        // The camera object is made before any other in this scene, so Camera.main, which returns
        // the first camera in scene order, finds it.
        GameObject cam = new GameObject("Main Camera");
        GameObject[] images = new GameObject[6];
        UnityEngine.UI.Button[] buttons = new UnityEngine.UI.Button[6];
        Text[] labels = new Text[6];
        for (int i = 0; i < 6; i++)
        {
            // The six images sit 3 units apart along y 1, at x -7.5, -4.5, -1.5, 1.5, 4.5 and 7.5.
            images[i] = Make("P" + (i + 1), -7.5f + 3 * i, 1);
            images[i].AddComponent<Renderer>().sharedMaterial = Mat("ball" + (i + 1));
            GameObject b = new GameObject("B" + (i + 1));
            buttons[i] = b.AddComponent<UnityEngine.UI.Button>();
            // Each B object carries both its Button and its label Text, so the label can be read
            // by the button's name.
            labels[i] = b.AddComponent<Text>();
            labels[i].text = "Ball " + (i + 1);
        }

        GameObject canvas = new GameObject("Canvas");
        SelectPlayer select = canvas.AddComponent<SelectPlayer>();
        select.cam = cam.AddComponent<Camera>();
        select.P1 = images[0];
        select.P2 = images[1];
        select.P3 = images[2];
        select.P4 = images[3];
        select.P5 = images[4];
        select.P6 = images[5];
        select.B1 = buttons[0];
        select.B2 = buttons[1];
        select.B3 = buttons[2];
        select.B4 = buttons[3];
        select.B5 = buttons[4];
        select.B6 = buttons[5];

        Player1_Script player = canvas.AddComponent<Player1_Script>();
        player.B2 = labels[1];
        player.B3 = labels[2];
        player.B4 = labels[3];
        player.B5 = labels[4];
        player.B6 = labels[5];

        canvas.AddComponent<SelectPlayerMusic>().BackSound = new GameObject("BackSound").AddComponent<AudioSource>();
    }

    static void MainGame()
    {
        new GameObject("Canvas");
        GameObject ball = Make("Red", 0, 1);
        ball.AddComponent<Rigidbody2D>();
        // The collider keeps its default 1-by-1 size, and the Rigidbody2D lets the physics step
        // move the ball and test it against blocks and ground.
        ball.AddComponent<Collider2D>();
        // This Renderer gets no material here; the tests expect it to read ball1 or ball5 once the
        // run has started, matching the ball materials handed to Red below.
        ball.AddComponent<Renderer>();
        Red red = ball.AddComponent<Red>();
        red.textScore = MakeText("Score", "");
        red.Back = MakeText("Slow", "");
        red.Front = MakeText("Boost", "");
        red.boostSound = new GameObject("boostSound").AddComponent<AudioSource>();
        red.slowSound = new GameObject("slowSound").AddComponent<AudioSource>();
        red.ball1 = Mat("ball1");
        red.ball2 = Mat("ball2");
        red.ball3 = Mat("ball3");
        red.ball4 = Mat("ball4");
        red.ball5 = Mat("ball5");
        red.ball6 = Mat("ball6");
        // These prefabs stay out of the scene; the tests read their "(Clone)" copies.
        red.InstructLeft = Engine.Prefab("InstructLeft").AddComponent<Text>();
        red.InstructRight = Engine.Prefab("InstructRight").AddComponent<Text>();
        red.InstructMid = Engine.Prefab("InstructMid").AddComponent<Text>();

        Player_Script players = new GameObject("Player").AddComponent<Player_Script>();
        // Ball n's prefab is named "Player" plus n and gets the material "ball" plus n.
        players.Player1 = BallPrefab(1);
        players.Player2 = BallPrefab(2);
        players.Player3 = BallPrefab(3);
        players.Player4 = BallPrefab(4);
        players.Player5 = BallPrefab(5);
        players.Player6 = BallPrefab(6);

        GameObject background = Make("Background", 0, 0);
        background.AddComponent<Renderer>().sharedMaterial = Mat("background");
        // The tests expect the background's x to equal the ball's x after each frame.
        background.AddComponent<followscript>().ball1 = ball;

        blockMaker maker = new GameObject("Blocks").AddComponent<blockMaker>();
        maker.objects = Engine.Prefab("Block");
        // As a trigger, a block makes the physics step call OnTriggerEnter2D on the ball instead
        // of letting the ball land on it.
        maker.objects.AddComponent<Collider2D>().isTrigger = true;
        maker.objects.AddComponent<blockMovement>();
        maker.ground = Engine.Prefab("Ground");
        // Ground is a solid box 3 wide and 1 high, which a falling ball lands on.
        maker.ground.AddComponent<Collider2D>().size = new Vector2(3, 1);
    }

    static GameObject BallPrefab(int n)
    {
        GameObject ball = Engine.Prefab("Player" + n);
        ball.AddComponent<Renderer>().sharedMaterial = Mat("ball" + n);
        return ball;
    }

    static void Over()
    {
        // Score is set by each caller before the first frame, so the Text starts empty here.
        new GameObject("Canvas").AddComponent<OverScript>().Score = MakeText("Score", "");
    }
}
