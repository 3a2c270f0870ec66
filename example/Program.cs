// The start: builds the scene in code and plays it from typed keys.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static PlayerMovment player;

    // Prefabs stay out of the scene.
    public static void BuildScene()
    {
        // Starts inactive; the typed loop and restart read its activeSelf as the game-over flag.
        var gameOver = new GameObject { activeSelf = false };
        var bullet = new GameObject(new Bullit { speed = 10 }, new Collider2D { radius = 0.1f }) { tag = "Bullit" };
        var shooter = new BullitShooter { bullletObj = bullet, resetTime = 0.25f };
        player = new PlayerMovment { speed = 1, RotSpeed = 90, gameOverObj = gameOver, Ex = new GameObject { tag = "Explosion" } };
        var ship = new GameObject(player, shooter, new SpriteRenderer(), new Collider2D());
        // Set after the ship exists, so shots start from the ship's own transform.
        shooter.shootingPoint = ship.transform;
        var enemy = new GameObject(new EnemySc { target = ship, speed = 1.5f }, new Collider2D()) { tag = "Enemy" };
        // Four spawn points, 8 units out on each axis around the origin where the ship starts.
        var points = new[] { (0, 8), (8, 0), (0, -8), (-8, 0) }.Select(p => new Transform { position = new(p.Item1, p.Item2, 0) });
        Engine.objects.AddRange([gameOver, ship, new GameObject(new SpawnSys { spawnPoints = [.. points], Enemy = enemy })]);
    }

    /// <summary>
    /// Scans only objects in the scene list, active or not, so templates held only by components
    /// never match.
    /// </summary>
    public static GameObject[] Tagged(string tag) => Engine.objects.Where(o => o.CompareTag(tag)).ToArray();

    static string Show(Vector3 p) => $"({p.x:F1}, {p.y:F1})";

    public static void Main()
    {
        Engine.scenes["Game"] = BuildScene;
        SceneManager.LoadScene("Game");
        // Stops when input runs out or Application.Quit has been called during a frame.
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            // Every word naming a KeyCode counts as held for all frames of this line; in
            // "LeftArrow 50" LeftArrow is held, and other words are ignored.
            Input.held = [.. Enum.GetValues<KeyCode>().Where(k => words.Contains($"{k}"))];
            // A last word that parses as a number is the frame count, else one frame runs:
            // "LeftArrow 50" runs 50, "Space" runs 1. "restart" runs no frame and acts only once
            // game over shows.
            if (line != "restart")
                for (int i = int.TryParse(words[^1], out int frames) ? frames : 1; i > 0; i--) Engine.Frame();
            else if (player.gameOverObj.activeSelf)
                player.restart();
            var enemies = string.Join(" ", Tagged("Enemy").Select(e => Show(e.transform.position)));
            Console.WriteLine($"ship {Show(player.transform.position)} heading {player.transform.rotation.degrees:F0}, bullets {Tagged("Bullit").Length}, enemies {enemies}"
                + (player.gameOverObj.activeSelf ? ", GAME OVER" : ""));
        }
    }
}
