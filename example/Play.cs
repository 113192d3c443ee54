// The start: builds the two scenes and plays them from typed words.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
    public static void Main()
    {
        Boot();
        for (string line; !Application.quitting && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Run(line));
        }
    }

    public static void Boot()
    {
        // Scene 0 builds one object holding a Title script, and scene 1 calls Game. A builder runs
        // on every load, so loading a scene again gives fresh objects.
        SceneManager.buildList = [("Title", () => [new GameObject { tag = "Title" }.With(new Title())]), ("Game", Game)];
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// The logic script and the Score object share one score Text. GameOver and Menu start
    /// inactive, so Run lists them only once they are activated. The pipe is not returned, so it
    /// stays out of roots as a template for the spawner and its own scripts never run.
    /// </summary>
    static GameObject[] Game()
    {
        var score = new Text { text = "0" };
        var gameOver = new GameObject { tag = "GameOver", activeSelf = false };
        var menu = new GameObject { tag = "Menu", activeSelf = false };
        var body = new Rigidbody();
        var flop = new AudioSource();
        var middle = new GameObject { tag = "Middle" }.With(new MiddlePipe(), new Collider());
        var pipe = new GameObject { tag = "Pipe", children = { middle } }.With(new PipeMove { pipeMoveSpeed = 60, pipeMoveDistance = 5 }, new Collider());
        return
        [
            new GameObject { tag = "Logic" }.With(new logic { scoreText = score, gameOverScreen = gameOver, menuScreen = menu }),
            new GameObject { tag = "Score" }.With(score),
            gameOver,
            menu,
            new GameObject { tag = "Player", layer = 3 }.With(new movement { myRigidbody = body, flop = flop, flapPower = 5 }, body, flop, new Collider()),
            new GameObject { tag = "Spawner" }.With(new PipeSpawner { pipe = pipe, spawnRate = 2, lowestPoint = -3, heightestPoint = 3 })
        ];
    }

    public static string Run(string line)
    {
        foreach (var word in line.Split())
        {
            // A number runs that many frames with no key held; zero or a negative number runs
            // none.
            if (int.TryParse(word, out var frames))
            {
                while (frames-- > 0)
                {
                    Engine.Frame(KeyCode.None);
                }
            }
            else if (Enum.TryParse(word, out KeyCode key))
            {
                // A KeyCode name runs one frame with that key pressed.
                Engine.Frame(key);
            }
            else if (GameObject.FindGameObjectWithTag(word)?.GetComponent<Collider>() is Collider other)
            {
                // A tag that names an active object with a Collider sends OnTriggerEnter both ways
                // between that object and the Player.
                Engine.Touch(GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>(), other);
            }
            else
            {
                // Any other word is invoked as a public parameterless method on every active
                // script that has one. The script list is copied first, so a call that adds or
                // removes roots does not break the enumeration.
                Engine.Scripts().ToList().ForEach(s => s.GetType().GetMethod(word, Type.EmptyTypes)?.Invoke(s, null));
            }
        }
        // Each active root is written as its tag, then its Text, else its Rigidbody velocity, else
        // its position, as in "Score 0 Player (0, 5, 0)".
        return string.Join(" ", SceneManager.roots.Where(g => g.activeSelf).Select(g => g.tag + " " + (g.GetComponent<Text>()?.text ?? (g.GetComponent<Rigidbody>()?.velocity ?? g.transform.position).ToString())));
    }
}
