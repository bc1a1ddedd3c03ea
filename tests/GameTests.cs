/*
 * Tests drive the stub engine frame by frame. The first test feeds key lines through Game.Main
 * with redirected console streams and reads the printed positions. The others call Game.Build and
 * Engine.Frame directly and look up scene objects by name. Because Build assigns a new static
 * scene list, each test starts from a fresh scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Every frame gets the same keys, so a key held across several frames reads as pressed down
    /// only in the first of them.
    /// </summary>
    static void Frames(int count, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(keys);
    }

    static GameObject[] Named(string name) => GameObject.scene.Where(o => o.name == name).ToArray();

    [Fact]
    public void ArrowsMoveThePlayerOnlyOnTheRoad()
    {
        string up = string.Concat(Enumerable.Repeat("UpArrow RightArrow\n", 200));
        string down = up.Replace("Up", "Down").Replace("Right", "Left");
        // Each output line follows one frame, so lines[200] and lines[400] hold the positions
        // after 201 and 401 frames.
        Console.SetIn(new StringReader("UpArrow DownArrow LeftArrow RightArrow\n" + up + down));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Game.Main();
        string[] lines = output.ToString().Split('\n');
        Assert.StartsWith("Player (0.10, 0.00, -11.90)", lines[0]);
        Assert.StartsWith("Player (3.19, 0.00, 0.58)", lines[200]);
        Assert.StartsWith("Player (-3.19, 0.00, -15.66)", lines[400]);
    }

    [Fact]
    public void SpaceFiresOneBulletThatDestroysTheEnemyButNotThePlayerAndExpires()
    {
        Game.Build();
        Frames(102);
        Assert.Single(Named("Enemy(Clone)"));
        Frames(3, KeyCode.Space);
        Assert.Equal("(0.00, 0.00, -10.80)", Assert.Single(Named("Bullet(Clone)")).transform.position.ToString());
        Frames(80);
        Assert.Empty(Named("Enemy(Clone)"));
        Assert.Single(Named("Player"));
        Frames(15);
        Assert.Single(Named("Bullet(Clone)"));
        Frames(5);
        Assert.Empty(Named("Bullet(Clone)"));
    }

    [Fact]
    public void TheSpawnerSendsEnemiesDownTheRoadUntilPastItsEnd()
    {
        Game.Build();
        // At 0.02 seconds a frame, 98 frames are 1.96 seconds and 101 frames are 2.02 seconds, so
        // these asserts bracket the first spawn.
        Frames(98);
        Assert.Empty(Named("Enemy(Clone)"));
        Frames(3);
        GameObject enemy = Assert.Single(Named("Enemy(Clone)"));
        Assert.InRange(enemy.transform.position.x, -0.84f, 0.84f);
        Assert.EndsWith(", 0.00, 20.00)", enemy.transform.position.ToString());
        Frames(350);
        Assert.Contains(enemy, GameObject.scene);
        Frames(10);
        Assert.DoesNotContain(enemy, GameObject.scene);
    }
}
