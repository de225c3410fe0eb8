// The example host: it builds the scenes and plays typed commands as keys, contacts and clicks.
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// The static constructor runs before Main or any test first touches Game, so Build is hooked
    /// to sceneLoaded ahead of the first Load, and every later LoadScene rebuilds the objects of
    /// the new scene.
    /// </summary>
    static Game() => SceneManager.sceneLoaded += Build;

    static void Main()
    {
        Console.WriteLine(Load("GIRIS"));
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Do(line));
        }
    }

    public static string Load(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
        return Status();
    }

    /// <summary>
    /// GIRIS gets the menu: music, a menu object with a volume slider and a play object. Any other
    /// scene name, LEVEL1 and LEVEL2 included, gets one level: player, texts, level manager, door,
    /// win panel, camera, ground, two mama and three coin objects.
    /// </summary>
    static void Build(Scene scene)
    {
        if (scene.name == "GIRIS")
        {
            var music = new GameObject("music");
            music.AddComponent<AudioSource>().Play();
            music.AddComponent<ses>();
            var menu = new GameObject("menu");
            (menu.AddComponent<sahnegecis>().soundSlider = menu.AddComponent<Slider>()).value = 1;
            var play = new GameObject("play");
            play.AddComponent<AudioSource>().clip = new AudioClip { length = 0.5f };
            play.AddComponent<ChangeScene>().NameScene = "LEVEL1";
            return;
        }
        var texts = new GameObject("canvas");
        var player = new GameObject("player") { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        var script = player.AddComponent<Player>();
        (script.mamaText = texts.AddComponent<TextMeshProUGUI>()).text = "Mama: 0";
        (script.coinText = texts.AddComponent<TextMeshProUGUI>()).text = "Coin: 0";
        script.mamases = player.AddComponent<AudioSource>();
        script.coinses = player.AddComponent<AudioSource>();
        var level = (script.levelManager = new GameObject("levelmanager")).AddComponent<levelmanager>();
        // Two, to match the two mama objects made below.
        level.MamaCount = 2;
        level.player = player;
        (level.kapi = new GameObject("kapi") { tag = "Finish" }).AddComponent<Collider2D>();
        // The door starts inactive, so FindGameObjectWithTag("Finish") finds nothing and "touch
        // Finish" is refused until the door becomes active again.
        level.kapi.SetActive(false);
        var panel = level.winPanel = new GameObject("winPanel");
        panel.AddComponent<button>().slider = panel.AddComponent<Slider>();
        panel.SetActive(false);
        // After the player, to follow its move in the same frame.
        new GameObject("camera").AddComponent<CameraControl>().player = player;
        new GameObject("zemin") { tag = "zemin" };
        foreach (var tag in "mama mama coin coin coin".Split(' '))
        {
            new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();
        }
    }

    public static string Do(string command)
    {
        // The added space makes words[1] exist for one-word commands: "stop" gives an empty
        // argument, and "right 10" gives "10".
        var words = (command + " ").Split(' ');
        var arg = words[1];
        var player = GameObject.FindGameObjectWithTag("Player");
        // One frame unless a move command parses a count; an unparsable count fails the when
        // clause and the command is refused.
        var frames = 1;
        switch (words[0])
        {
            case "right" or "left" or "stop" when arg == "" || int.TryParse(arg, out frames):
                // The axis stays set after this command, so later commands such as jump keep
                // moving the player until stop.
                Input.axes["Horizontal"] = words[0] == "right" ? 1 : words[0] == "left" ? -1 : 0;
                break;
            case "jump":
                // Time.Frame clears Input.down at the end of each frame, so the press lasts one
                // frame.
                Input.down.Add("Jump");
                break;
            case "land" when player != null:
                // Puts the player on the ground by zeroing its height and fall speed, then reports
                // a contact with the zemin object.
                player.GetComponent<Rigidbody2D>().velocity.y = player.transform.position.y = 0;
                player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = GameObject.FindGameObjectWithTag("zemin") });
                break;
            // Only active objects still in the scene are found, so once no object with that tag is
            // left the command is refused.
            case "touch" when GameObject.FindGameObjectWithTag(arg)?.GetComponent<Collider2D>() is { } collider:
                player.SendMessage("OnTriggerEnter2D", collider);
                break;
            // Calls the first active behaviour that has a public, parameterless, non-generic
            // method with that name.
            case "click" when GameObject.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(arg, Type.EmptyTypes) is { IsGenericMethod: false }) is { } clicked:
                clicked.GetType().GetMethod(arg, Type.EmptyTypes).Invoke(clicked, null);
                break;
            // The number is parsed in invariant culture, so "0.4" is read the same way under any
            // locale.
            case "slider" when float.TryParse(arg, CultureInfo.InvariantCulture, out var value) && GameObject.FindObjectsOfType<Slider>().FirstOrDefault() is { } slider:
                slider.value = value;
                slider.gameObject.SendMessage("Sound");
                break;
            default:
                return "cannot " + command;
        }
        // Each accepted command then runs its frames, for example 10 for "right 10".
        for (; frames > 0; frames--)
        {
            Time.Frame();
        }
        return Status();
    }

    static string Status()
    {
        var music = ses.instance.GetComponent<AudioSource>();
        var text = $"{SceneManager.GetActiveScene().name} music {(music.isPlaying ? "on" : "off")} {N(music.volume)}";
        // With no level manager the scene is the menu, so only its slider is reported.
        if (GameObject.FindObjectsOfType<levelmanager>().FirstOrDefault() is not { } level)
        {
            return $"{text} slider {N(GameObject.FindObjectsOfType<Slider>()[0].value)}";
        }
        var animator = level.player.GetComponent<Animator>();
        var at = level.player.transform;
        var camera = GameObject.FindObjectsOfType<CameraControl>()[0].transform.position;
        var script = level.player.GetComponent<Player>();
        // The player faces left when its x scale is negative.
        return $"{text} player {N(at.position.x)} {N(at.position.y)} {(at.localScale.x < 0 ? "left" : "right")}"
            + (animator.GetBool("isRunning") ? " running" : "") + (animator.GetBool("isJumping") ? " jumping" : "")
            + $" camera {N(camera.x)} {N(camera.y)} {N(camera.z)} {script.mamaText.text} {script.coinText.text}"
            + $" door {(level.kapi.activeInHierarchy ? "open" : "shut")}{(level.winPanel.activeInHierarchy ? " won" : "")}";
    }

    /// <summary>
    /// Prints at most two decimals in invariant culture: 0.8333 gives "0.83" and 0 gives "0".
    /// </summary>
    static string N(float number) => number.ToString("0.##", CultureInfo.InvariantCulture);
}
