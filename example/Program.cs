// Does Unity's part for src/: the scene "Game" and its frames, one a line of input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
    public static logicScript logic;
    public static bird_script bird;
    /// <summary>
    /// Objects already sent Start; HashSet.Add returns true only the first time, so each object
    /// gets Start once.
    /// </summary>
    static HashSet<GameObject> started = new();

    public static void Load()
    {
        logic = new GameObject { tag = "Logic" }.AddComponent<logicScript>();
        logic.scoreText = new Text();
        logic.gameOver = new GameObject { activeSelf = false };
        bird = new GameObject { layer = 3 }.AddComponent<bird_script>();
        bird.bird_rb2d = bird.gameObject.AddComponent<Rigidbody2D>();
        bird.flapStr = 10;
        var cano = new GameObject();
        cano.AddComponent<canoScript>();
        cano.AddComponent<middleScript>();
        // Removing the template keeps it from getting Start and Update itself; copies made from it
        // are added to the scene by their constructor.
        GameObject.scene.Remove(cano);
        var spawner = new GameObject().AddComponent<canoSpwScript>();
        spawner.transform.position = new(10, 0, 0);
        spawner.cano = cano;
    }

    public static List<GameObject> Pipes(List<GameObject> objects) => objects.FindAll(o => o.GetComponent<canoScript>() != null);

    public static void Frame(string line)
    {
        // Comes before the snapshot so this frame starts and updates the scene the restart leaves.
        if (line == "restart")
        {
            logic.restartGame();
        }
        // A snapshot: objects spawned or destroyed during Update don't change this list, so new
        // ones get Start and Update next frame.
        var objects = GameObject.scene.ToList();
        Time.deltaTime = 1 / 60f;
        Input.pressed = line == "space" ? KeyCode.Space : null;
        objects.Where(started.Add).ToList().ForEach(o => o.SendMessage("Start"));
        if (line == "hit")
        {
            bird.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D());
        }
        if (line == "pass")
        {
            // ?. leaves nothing sent when no pipe exists yet.
            Pipes(objects).FirstOrDefault()?.SendMessage("OnTriggerEnter2D", new Collider2D { gameObject = bird.gameObject });
        }
        objects.ForEach(o => o.SendMessage("Update"));
    }

    public static void Main()
    {
        // LoadScene calls builders[name], so the builder must be registered first.
        SceneManager.builders["Game"] = Load;
        SceneManager.LoadScene("Game");
        while (Console.ReadLine() is string line)
        {
            Frame(line);
            // Read from the live scene after the frame, so pipes spawned during it are listed.
            var pipes = Pipes(GameObject.scene).Select(p => p.transform.position.x);
            Console.WriteLine($"score {logic.scoreText.text}, game over {logic.gameOver.activeSelf}, velocity {bird.bird_rb2d.velocity.y}, pipes {string.Join(" ", pipes)}");
        }
    }
}
