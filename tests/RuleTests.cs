/*
 * Tests that drive the game through the Game and Engine helpers: each one starts a run or opens a
 * scene, advances frames, then checks forces, on-screen text, console output, saved PlayerPrefs or
 * object positions. Tests share global state (PlayerPrefs, the open scene, Console.Out), so each
 * helper sets what it depends on before running frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules the jobs rest on, related cases grouped.
public class RuleTests
{
    // The force Red pushed in each frame, read off the ball held at its start.
    static List<float> Forces(int difficulty, int frames)
    {
        Red red = Game.StartRun(difficulty, 1);
        Rigidbody2D rb = red.GetComponent<Rigidbody2D>();
        List<float> forces = new List<float> { 0f };
        for (int i = 0; i < frames; i++)
        {
            // The ball is put back at rest each frame, so the velocity after Engine.Frame comes
            // only from that frame's push; dividing by deltaTime turns it back into a force.
            red.transform.position = new Vector3(0, 1, 0);
            rb.velocity = new Vector2(0, 0);
            Engine.Frame();
            forces.Add((float)Math.Round(rb.velocity.x / Engine.deltaTime, 3));
        }
        // Index 0 holds a filler 0, so index i is the force from frame i.
        return forces;
    }

    [Fact]
    public void SpeedRampGrowsEveryTwoSecondsUpToEachDifficultysCap()
    {
        List<float> easy = Forces(1, 400);
        // The sampled frames sit just past each step: easy starts at 3, gains one every 100 frames
        // and stops at 5; medium goes on to 8.
        Assert.Equal(new[] { 3f, 4f, 5f, 5f }, new[] { easy[1], easy[101], easy[201], easy[400] });
        List<float> medium = Forces(2, 800);
        Assert.Equal(new[] { 3f, 4f, 8f, 8f }, new[] { medium[1], medium[101], medium[501], medium[800] });
        // Hard goes up one every second call, up to 11.
        List<float> hard = Forces(3, 2000);
        Assert.Equal(new[] { 2f, 3f, 4f, 11f, 11f }, new[] { hard[100], hard[101], hard[301], hard[1701], hard[2000] });
    }

    [Fact]
    public void TapsStopAtTheEndsOfTheBoostRange()
    {
        Game.StartRun(1, 1);
        for (int i = 0; i < 5; i++)
        {
            // Five taps the one way must leave Boost at 8, and nine the other way must leave Slow
            // at 8 and Boost at 0, so extra taps at either end change nothing.
            Game.Tap(false);
        }
        Game.Run(1);
        Assert.Equal("Boost: 8", Game.Text("Boost"));
        Assert.Equal("Slow: 0", Game.Text("Slow"));
        for (int i = 0; i < 9; i++)
        {
            Game.Tap(true);
        }
        Game.Run(1);
        Assert.Equal("Boost: 0", Game.Text("Boost"));
        Assert.Equal("Slow: 8", Game.Text("Slow"));
    }

    static string Die(int adNum)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Output is captured to search for the ad message; the finally puts Console.Out back even
        // if a run throws, or later tests would write into this writer.
        Console.SetOut(output);
        try
        {
            Game.Open("MainGame");
            PlayGame.DiffNum = 1;
            PlayerPrefs.SetInt("AdNum", adNum);
            Game.Run(1);
            // One frame lets the scene start; dropping Red to y -2 then makes the next frame a
            // death.
            GameObject.Find("Red").transform.position = new Vector3(0, -2, 0);
            Game.Run(1);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void TheFifthPlaysDeathShowsAnAdAndStartsTheCountAgain()
    {
        // A count of 4 becomes the fifth death, which shows an ad and resets the count to 0.
        Assert.Contains("An ad was shown", Die(4));
        Assert.Equal(0, PlayerPrefs.GetInt("AdNum"));
        // A count left past 5 by a run with no ad ready still shows one.
        Assert.Contains("An ad was shown", Die(5));
        // From 0 the death only raises the count to 1.
        Assert.DoesNotContain("An ad was shown", Die(0));
        Assert.Equal(1, PlayerPrefs.GetInt("AdNum"));
    }

    static int UnlockMessages()
    {
        // Objects with no Text give null, which the == true check counts as false.
        return Engine.scene.Count(o => o.GetComponent<UnityEngine.UI.Text>()?.text.StartsWith("You Unlock") == true);
    }

    [Fact]
    public void UnlockMessageShowsOnceWhenItsThresholdIsFirstReached()
    {
        Red red = Game.StartRun(1, 1);
        // Placing Red at x 1003.5 reaches the distance threshold within five frames.
        red.transform.position = new Vector3(1003.5f, 1, 0);
        Game.Run(5);
        Assert.Equal(1, UnlockMessages());

        Game.Open("MainGame");
        PlayGame.DiffNum = 1;
        // check2 at 5 marks that unlock as already shown, so the same distance gives no message.
        PlayerPrefs.SetInt("check2", 5);
        Game.Run(1);
        GameObject.Find("Red").transform.position = new Vector3(1003.5f, 1, 0);
        Game.Run(5);
        Assert.Equal(0, UnlockMessages());

        Game.Open("MainGame");
        PlayerPrefs.SetInt("NumOfPlay", 199);
        Game.Run(5);
        Assert.Equal(1, UnlockMessages());
    }

    static List<float> Platforms(int difficulty)
    {
        Game.StartRun(difficulty, 1);
        Game.Run(60);
        // The 10 put in front is the start point the first platform is measured from.
        return Game.Named("Block(Clone)").Select(o => o.transform.position.x).Prepend(10f).ToList();
    }

    [Fact]
    public void PlatformsAreSpacedByDifficultyAndSwingBetween15AndMinus2()
    {
        int[] gaps = { 10, 7, 3 };
        for (int d = 1; d <= 3; d++)
        {
            List<float> x = Platforms(d);
            // Each step is the distance between neighbouring platforms minus that difficulty's
            // gap, for example 10 to 24 on easy gives 4.
            List<int> steps = x.Skip(1).Select((v, i) => (int)(v - x[i]) - gaps[d - 1]).ToList();
            // A step is the gap plus 4 or 5, and 6 more for each hole made in between.
            Assert.All(steps, s => Assert.Contains(s % 6, new[] { 4, 5 }));
            // At least one step must be made with no hole in between.
            Assert.Contains(steps, s => s < 6);
            // One ground piece a spot, however many frames leave groundX where it was.
            float[] ground = Game.Named("Ground(Clone)").Select(o => o.transform.position.x).ToArray();
            Assert.Equal(ground.Distinct().Count(), ground.Length);
        }

        Game.StartRun(1, 1);
        GameObject block = UnityEngine.Object.Instantiate(Game.Script<blockMaker>().objects);
        blockMovement move = block.GetComponent<blockMovement>();
        block.transform.position = new Vector3(-20, 15.2f, 0);
        Game.Run(1);
        // A block above 15 turns to moving down (0), one below -2 turns to moving up (1).
        Assert.Equal(0, move.upDown);
        block.transform.position = new Vector3(-20, -2.2f, 0);
        Game.Run(1);
        Assert.Equal(1, move.upDown);
    }

    [Fact]
    public void MenuBallBelowMinus3IsPushedBackUp()
    {
        Game.Open("play");
        Transform ball = GameObject.Find("MenuBall").transform;
        float lowest = 0;
        for (int i = 0; i < 200; i++)
        {
            Game.Run(1);
            lowest = Math.Min(lowest, ball.position.y);
        }
        // Over 200 frames the ball must fall below -3 but be pushed back before -4.
        Assert.InRange(lowest, -4f, -3f);
    }
}
