// Does the Unity editor's part on the stand-in in stubs/: builds the game's scenes in build order,
// then plays the typed commands of shared/jobs.md, one a line, printing the scene after each.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Stops at end of input or once Application.Quit has set hasQuit, printing one scene line per
    /// command.
    /// </summary>
    static void Main()
    {
        Open();
        string line;
        while (!Application.hasQuit && (line = System.Console.ReadLine()) != null)
        {
            System.Console.WriteLine(Command(line));
        }
    }

    /// <summary>
    /// Sets the scenes, as the build settings list them, and plays MainMenu's first frame.
    /// </summary>
    public static void Open()
    {
        // Array order is the build index: GameManager's buildIndex + 1 takes Level01 (1) to
        // LevelComplete (2) and Level02 (3) to Credits (4).
        SceneManager.scenes = new (string, System.Action)[]
        {
            ("MainMenu", () => MenuScene<Menu>()),
            ("Level01", Level),
            ("LevelComplete", () => MenuScene<Menu>().AddComponent<LevelScoreDisplay>().scoreText = Text()),
            ("Level02", Level),
            ("Credits", () => MenuScene<Credits>().AddComponent<TotalScoreDisplay>().scoreText = Text()),
            ("Instructions", () => MenuScene<Menu>())
        };
        // Keys held from an earlier run would otherwise push the player in the new one.
        Input.keys.Clear();
        // LoadScene only records index 0; this Frame clears unkept objects, builds MainMenu and
        // runs each component's Start.
        SceneManager.LoadScene(0);
        SceneManager.Frame();
    }

    /// <summary>
    /// Each menu scene builds a new GlobalControl object, then T on its own object, whose
    /// GameObject callers extend with score displays.
    /// </summary>
    static GameObject MenuScene<T>() where T : Component, new()
    {
        new GameObject().AddComponent<GlobalControl>();
        return new GameObject().AddComponent<T>().gameObject;
    }

    static Text Text() => new GameObject().AddComponent<Text>();

    static void Level()
    {
        new GameObject().AddComponent<GlobalControl>();
        GameObject player = new GameObject { tag = "Player" };
        player.AddComponent<Collider>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.rb = player.AddComponent<Rigidbody>();
        player.AddComponent<PlayerCollision>().movement = movement;
        Score score = new GameObject().AddComponent<Score>();
        score.player = player.transform;
        score.scoreText = Text();
        EndTrigger end = new GameObject().AddComponent<EndTrigger>();
        end.gameManager = new GameObject().AddComponent<GameManager>();
        end.score = score;
        FollowPlayer camera = new GameObject().AddComponent<FollowPlayer>();
        camera.player = player.transform;
        // The camera sits one unit up and five back on z from the player.
        camera.offset = new Vector3(0, 1, -5);
    }

    /// <summary>
    /// Runs one typed command and returns the line that shows the scene after it.
    /// </summary>
    public static string Command(string line)
    {
        // An empty line or "-" trims to nothing, so it releases every key and plays one frame.
        string[] words = line.Split(' ');
        // The hit, finish and fall commands need a level scene, where a PlayerMovement exists.
        PlayerMovement player = Object.FindObjectOfType<PlayerMovement>();
        int frames = 1;
        if (words[0] == "hit")
            player.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = new GameObject { tag = words[1] }.AddComponent<Collider>() });
        else if (words[0] == "finish")
            Object.FindObjectOfType<EndTrigger>().gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        else if (words[0] == "fall")
            player.transform.position.y = -2;
        else if (words[0].Trim('W', 'A', 'S', 'D', '-') == "")
        {
            // "WD" holds W and D; "-" holds none. Keys stay held until the next key command.
            Input.keys = words[0].Where(char.IsLetter).Select(k => System.Enum.Parse<KeyCode>(k.ToString())).ToHashSet();
            // "W 10" plays ten frames; 0 or a negative count plays none.
            frames = words.Length > 1 ? int.Parse(words[1]) : 1;
        }
        else
            Object.FindObjectOfType<Menu>()?.gameObject.SendMessage(words[0]);
        // A scene load sent by a message takes effect in the first of these frames.
        for (int i = 0; i < frames; i++)
        {
            SceneManager.Frame();
        }
        // In a scene with no Text this ends in ": ".
        string shown = SceneManager.GetActiveScene().name + ": " + string.Join(", ", Object.FindObjectsOfType<Text>().Select(t => t.text));
        // Looked up again because the frames may have loaded a scene without a player.
        player = Object.FindObjectOfType<PlayerMovement>();
        if (player == null)
            return shown;
        Vector3 p = player.transform.position;
        // InvariantCulture keeps "." as the decimal point; F2 gives 0.2 as "0.20".
        return shown + string.Format(CultureInfo.InvariantCulture, " | player ({0:F2}, {1:F2}, {2:F2})", p.x, p.y, p.z);
    }
}
