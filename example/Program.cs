// The start: does the host's part that Unity would do. It builds the scenes in code and runs the
// game's own scripts, one frame for each line of standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Subscribe before loading: here the load builds the scene at once through sceneLoaded, so a later
// subscription would leave "Start" empty.
SceneManager.sceneLoaded += Scenes.Build;
SceneManager.LoadSceneAsync("Start");
Show();
string line, last = null;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    string word = line.Trim();
    // Any other word sets both axes to 0, so a direction lasts only for the line that names it.
    Input.SetAxisRaw("Horizontal", word == "right" ? 1 : word == "left" ? -1 : 0);
    Input.SetAxisRaw("Vertical", word == "up" ? 1 : word == "down" ? -1 : 0);
    // Holding "down" over several lines gives one button-down on the first line and one button-up
    // on the first line that is not "down".
    if (word == "down" && last != "down")
        Input.SetButtonDown("Vertical");
    else if (word != "down" && last == "down")
        Input.SetButtonUp("Vertical");
    if (word == "jump")
        Input.SetButtonDown("Jump");
    if (word == "esc")
        Input.SetKeyDown(KeyCode.Escape);
    // Any other word is sent to every root object as a message, so a line can call a script's
    // method by name.
    if (!new[] { "left", "right", "up", "down", "jump", "esc" }.Contains(word))
    {
        foreach (GameObject gameObject in SceneManager.GetActiveScene().GetRootGameObjects())
            gameObject.SendMessage(word);
    }
    Host.RunFrame();
    Show();
    last = word;
}
// Only a quit from the game prints this; running out of input ends silently.
if (Application.quitRequested)
    Console.WriteLine("quit");

// The scene's name and, in a level, the player's velocity and facing, the pause and the timer.
static void Show()
{
    Scene scene = SceneManager.GetActiveScene();
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    TimeStop timer = scene.GetRootGameObjects().Select(gameObject => gameObject.GetComponent<TimeStop>()).FirstOrDefault(found => found);
    if (player && timer)
    {
        Vector2 velocity = player.GetComponent<Rigidbody2D>().velocity;
        Console.WriteLine($"{scene.name}: velocity ({velocity.x:0.00}, {velocity.y:0.00}), facing {(player.transform.localScale.x > 0 ? "right" : "left")}, paused {PauseMenu.GameIsPaused}, timer {timer.TextBox.text}");
    }
    else
    {
        Console.WriteLine(scene.name);
    }
}

// The scenes as Unity's editor would hold them: "Start" with the main menu, "Level1" with the player.
public static class Scenes
{
    public const int GroundLayer = 8;

    public static void Build(Scene scene)
    {
        if (scene.name == "Start")
            new GameObject("Hauptmenu").AddComponent<HauptmenuScript>();
        else if (scene.name == "Level1")
            Level1();
    }

    static void Level1()
    {
        Ground(0, -1, 100);
        GameObject player = Player();
        var pauseMenu = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pauseMenu.pauseMenuUI = new GameObject("PauseMenuUI");
        pauseMenu.SceneToLoad = "Level1";
        pauseMenu.HauptmenuToLoad = "Start";
        var timer = new GameObject("Timer").AddComponent<TimeStop>();
        timer.Player = player.transform;
        timer.TextBox = timer.gameObject.AddComponent<Text>();
    }

    // A block of the ground layer, centred on (x, y).
    public static GameObject Ground(float x, float y, float width)
    {
        // Layer 8 matches the controller's ground mask 1 << 8 = 256; a block on another layer is
        // not in that mask.
        var ground = new GameObject("Ground") { layer = GroundLayer };
        ground.transform.position = new Vector3(x, y, 0);
        ground.AddComponent<Collider2D>().size = new Vector2(width, 0.5f);
        return ground;
    }

    // The player standing at (x, 0), his ground check below him and his ceiling check above.
    public static GameObject Player(float x = 0)
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(x, 0, 0);
        player.AddComponent<Rigidbody2D>();
        Collider2D head = player.AddComponent<Collider2D>(); // switched off while he crouches
        player.AddComponent<Collider2D>();
        var movement = player.AddComponent<PlayerMovement>();
        var controller = player.AddComponent<CharacterController2D>();
        movement.controller = controller;
        movement.animator = player.AddComponent<Animator>();
        // These names must match the controller's fields exactly; a wrong one throws.
        Host.SetField(controller, "m_WhatIsGround", (LayerMask)(1 << GroundLayer));
        Host.SetField(controller, "m_GroundCheck", Point(player.transform, -0.6f));
        Host.SetField(controller, "m_CeilingCheck", Point(player.transform, 0.6f));
        Host.SetField(controller, "m_CrouchDisableCollider", head);
        return player;
    }

    static Transform Point(Transform player, float y)
    {
        Transform point = new GameObject("Check").transform;
        point.parent = player;
        point.localPosition = new Vector3(0, y, 0);
        return point;
    }
}
