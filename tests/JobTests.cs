/*
 * Each test opens a scene with Game.Open, which wipes PlayerPrefs and the scripts' static fields.
 * It seeds saved values or statics before the first frame, then calls the scripts' public methods
 * the way button presses would. Because LoadScene only takes effect at the end of a frame, a frame
 * always runs between a call and the check of Engine.sceneName.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, through the scenes as the program lays them out.
public class JobTests
{
    [Fact]
    public void HomeTogglesSoundAndOpensDifficultyOrInstructions()
    {
        Game.Open("play");
        Game.Run(1);
        // After the first frame, the music is muted while the sound toggle is still off.
        Assert.True(GameObject.Find("BackSound").GetComponent<AudioSource>().mute);
        GameObject.Find("SoundButton").GetComponent<UnityEngine.UI.Toggle>().isOn = true;
        Game.Run(1);
        Assert.False(GameObject.Find("BackSound").GetComponent<AudioSource>().mute);

        Game.Script<PlayGame>().nextScene();
        Game.Run(1);
        Assert.Equal("DiffLevel", Engine.sceneName);

        Game.Open("play");
        // DiffNum is set to 3 before the first frame, yet the check below expects 1, so the
        // instructions path always opens an easy run.
        PlayGame.DiffNum = 3;
        Game.Run(1);
        Game.Script<PlayGame>().Intruct();
        // The first frame ends by loading MainGame; the second runs that scene's Start methods.
        Game.Run(2);
        Assert.Equal("MainGame", Engine.sceneName);
        Assert.Equal(1, PlayGame.DiffNum);
        Assert.Equal("ball1", GameObject.Find("Red").GetComponent<Renderer>().sharedMaterial.name);
        Assert.Equal("Tap the Left to slow down", Game.Text("InstructLeft(Clone)"));
        Assert.Equal("Try to dodge the blocks and jump over the holes.", Game.Text("InstructMid(Clone)"));
        Assert.Equal("Tap the right for a speed boost", Game.Text("InstructRight(Clone)"));
    }

    [Fact]
    public void DifficultyShowsHighScoresAndSetsTheLevel()
    {
        Game.Open("DiffLevel");
        // The scores are saved after Open's wipe but before the first frame, so Start reads them.
        PlayerPrefs.SetInt("HighScoreEasy", 12);
        PlayerPrefs.SetInt("HighScoreMedium", 34);
        PlayerPrefs.SetInt("HighScoreHard", 56);
        Game.Run(1);
        Assert.Equal("Easy HighScore: 12", Game.Text("Easy"));
        Assert.Equal("Medium HighScore: 34", Game.Text("Medium"));
        Assert.Equal("Hard HighScore: 56", Game.Text("Hard"));

        Game.Script<LevelDiff>().MediumLevel();
        Game.Run(1);
        Assert.Equal(2, PlayGame.DiffNum);
        Assert.Equal("SelectPlayer", Engine.sceneName);
    }

    [Fact]
    public void BallSelectLocksByScoreAndPlaysAndOpensTheRunWithThatBall()
    {
        Game.Open("SelectPlayer");
        // With these saved values, the check below expects balls 3 and 6 to read "Locked".
        PlayerPrefs.SetInt("HighScoreEasy", 1000);
        PlayerPrefs.SetInt("HighScoreMedium", 599);
        PlayerPrefs.SetInt("HighScoreHard", 500);
        PlayerPrefs.SetInt("NumOfPlay", 200);
        Game.Run(1);
        string[] labels = Enumerable.Range(1, 6).Select(i => Game.Text("B" + i)).ToArray();
        Assert.Equal(new[] { "Ball 1", "Ball 2", "Locked", "Ball 4", "Ball 5", "Locked" }, labels);
        // Camera.WorldToScreenPoint puts 108 pixels in a unit around the 960, 540 centre, so P1 at
        // x -7.5 gives 960 - 810 = 150, P6 at 7.5 gives 1770, and y 1 gives 540 + 108 = 648.
        Assert.Equal(150f, GameObject.Find("B1").transform.position.x);
        Assert.Equal(1770f, GameObject.Find("B6").transform.position.x);
        Assert.Equal(648f, GameObject.Find("B6").transform.position.y);

        Game.Script<Player1_Script>().nextScene3();
        Game.Run(1);
        // Pressing a locked ball leaves the scene unchanged.
        Assert.Equal("SelectPlayer", Engine.sceneName);

        Game.Script<Player1_Script>().nextScene5();
        Game.Run(2);
        Assert.Equal("MainGame", Engine.sceneName);
        Assert.Equal("ball5", GameObject.Find("Red").GetComponent<Renderer>().sharedMaterial.name);
        Assert.Equal("ball5", Game.Named("Player5(Clone)").Single().GetComponent<Renderer>().sharedMaterial.name);
    }

    [Fact]
    public void RunScoresByDistanceIsSteeredByTapsAndEndsOnAFallOrABlock()
    {
        Red red = Game.StartRun(1, 1);
        Game.Run(50);
        float x = red.transform.position.x;
        Assert.True(x > 0.5f);
        // The score is the whole part of the ball's x; for example, x 3.7 would show "Score: 3".
        Assert.Equal("Score: " + (int)x, Game.Text("Score"));
        Assert.Equal((int)x, PlayerPrefs.GetInt("HighScoreEasy"));
        Assert.Equal(1, PlayerPrefs.GetInt("NumOfPlay"));
        Assert.Equal(x, GameObject.Find("Background").transform.position.x);

        Game.Tap(true);
        // Tap touches x 1500, on the right half of the screen, and runs one frame, after which the
        // x velocity is exactly 13.
        Assert.Equal(13f, red.GetComponent<Rigidbody2D>().velocity.x);
        Game.Run(1);
        Assert.Equal("Boost: 3", Game.Text("Boost"));
        Assert.Equal("Slow: 5", Game.Text("Slow"));
        // With sound effects off, a boost plays no sound.
        Assert.False(red.boostSound.isPlaying);
        PlayGame.SoundEffects = true;
        Game.Tap(true);
        Assert.True(red.boostSound.isPlaying);

        red.transform.position = new Vector3(red.transform.position.x, -1.5f, 0);
        // Placing the ball below the ground at y -1.5 ends the run on the next frame.
        Game.Run(1);
        Assert.Equal("Over", Engine.sceneName);

        red = Game.StartRun(1, 1);
        // The copied block joins the scene on top of the ball, so the next physics step reports a
        // trigger entry and the run ends.
        GameObject block = Object.Instantiate(Game.Script<blockMaker>().objects);
        block.transform.position = red.transform.position;
        Game.Run(1);
        Assert.Equal("Over", Engine.sceneName);
    }

    [Fact]
    public void GameOverShowsTheScoreAndPlaysAgainOrGoesHome()
    {
        Game.Open("Over");
        // The score is set before the first frame, so Start prints it.
        Red.Score = 42;
        Game.Run(1);
        Assert.Equal("Your Score is :42", Game.Text("Score"));
        Game.Script<OverScript>().nextScene1();
        Game.Run(1);
        Assert.Equal("MainGame", Engine.sceneName);

        Game.Open("Over");
        Game.Run(1);
        Game.Script<OverScript>().Menu1();
        Game.Run(1);
        Assert.Equal("play", Engine.sceneName);
    }
}
