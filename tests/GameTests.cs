/*
 * Each test feeds typed lines to Main through redirected console streams, then checks the printed
 * status lines or the static scene state the run leaves behind. Every Main call reloads the Game
 * scene, which clears objects left by earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    // What the start prints for the typed lines.
    static string Run(string lines)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(lines));
        Console.SetOut(output);
        // Cleared because EscapeQuits sets it, and the loop in Main would otherwise stop before
        // reading any line.
        Application.hasQuit = false;
        Main();
        return output.ToString();
    }

    [Fact]
    public void FliesAndTurnsAtRotSpeed() => Assert.StartsWith("ship (-0.6, 0.6) heading 90,", Run("LeftArrow 50"));

    [Fact]
    public void ShootsOncePerResetTime()
    {
        // Space is held for 20 frames, 0.4 s, and with resetTime 0.25 two bullets are expected.
        Assert.Contains("bullets 2,", Run("LeftArrow 50\nSpace 20"));
        Assert.True(Tagged("Bullit")[0].transform.position.x < -4);
    }

    [Fact]
    public void EnemiesSpawnAndHeadForTheShip()
    {
        Run("85");
        Assert.True(Tagged("Enemy").Single().transform.position.magnitude < 7);
        Run("90");
        Assert.Equal(2, Tagged("Enemy").Length);
    }

    // Plays scenes until the first enemy spawns straight ahead.
    [Fact]
    public void ShootsDownAnEnemy() =>
        Assert.Contains(Enumerable.Range(0, 50).Select(_ => Run("Space\n40")), o => o.EndsWith("bullets 0, enemies \n"));

    // The ship stops; all 13 enemies stay, touching it and each other.
    [Fact]
    public void CrashEndsTheGame()
    {
        // Splitting on " heading" puts the first line's ship position at the end of parts[1] only
        // when the second line repeats it, which shows the ship stopped.
        var parts = Run("1000\n50").Split(" heading");
        Assert.EndsWith(parts[0], parts[1]);
        Assert.EndsWith("GAME OVER\n", parts[2]);
        Assert.False(player.gameObject.GetComponent<SpriteRenderer>().enabled);
        Assert.NotEmpty(Tagged("Explosion"));
        Assert.Equal(13, Tagged("Enemy").Length);
    }

    [Fact]
    public void RestartRebuildsTheScene()
    {
        Assert.Contains("\nship (0.0, 0.0) heading 0, bullets 0, enemies \n", Run("1000\nrestart\n90"));
        Assert.Equal(2, Tagged("Enemy").Length);
    }

    [Fact]
    public void EscapeQuits() => Assert.DoesNotContain("\nship", Run("Escape\n1"));
}
