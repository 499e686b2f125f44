/*
 * Runs a text-driven simulation of two scenes on top of the stubbed engine. Load rebuilds the
 * whole scene from scratch, and Frame feeds one frame of input and sends FixedUpdate, then Update,
 * to every object. Main reads one line per frame from standard input and prints the scene's state
 * after each one. A scene change asked for through SceneManager.LoadScene is applied only at the
 * end of Frame, after both updates have run. All of this state is static: GameObject.all, Input
 * and SceneManager.requested.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static string scene;

    public static void Load(string name)
    {
        scene = name;
        // Clearing the pending request keeps the next Frame from loading this scene a second time.
        SceneManager.requested = null;
        // The constructor appends each new object, so creation order sets the indices; in Town the
        // player is at 0 and the camera at 1.
        GameObject.all.Clear();
        // Only Town gets a player. In any other scene the camera follows null.
        var player = name == "Town" ? new GameObject { tag = "Player" } : null;
        var camera = new GameObject();
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraMovement>().follow = player?.transform;
        if (player == null)
        {
            camera.AddComponent<ShopMenu>().sceneName = "Town";
        }
        else
        {
            player.AddComponent<Rigidbody2D>();
            player.AddComponent<Animator>();
            player.AddComponent<Collider2D>();
            // The non-public speed field is set to 2 by reflection. If the field were renamed,
            // GetField would return null and this line would throw.
            typeof(PlayerMovement).GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(player.AddComponent<PlayerMovement>(), 2f);
            var door = new GameObject();
            // Collider2D counts an overlap when both axes differ by less than 1, so the player
            // touches the door only between x 5 and 7.
            door.transform.position = new(6, 0, 0);
            door.AddComponent<Collider2D>();
            var enterDoor = door.AddComponent<EnterDoor>();
            enterDoor.sceneName = "Shop";
            enterDoor.player = player;
            enterDoor.target = door.transform;
        }
        // Start is sent once, after every object and component exists.
        Send("Start");
    }

    static void Send(string message) => GameObject.all.ForEach(gameObject => gameObject.SendMessage(message));

    public static void Frame(float horizontal, float vertical, params string[] keys)
    {
        // A new dictionary is built each frame, so any axis name other than these two throws in
        // GetAxis.
        Input.axes = new() { ["Horizontal"] = horizontal, ["Vertical"] = vertical };
        Input.keys = keys;
        Send("FixedUpdate");
        Send("Update");
        if (SceneManager.requested != null)
        {
            Load(SceneManager.requested);
            // The new scene's objects get Start from Load first, then OnLevelWasLoaded.
            Send("OnLevelWasLoaded");
        }
    }

    public static void Main()
    {
        Load("Town");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            // The line "-1 1 space" gives horizontal -1, vertical 1 and keys ["space"]. A line
            // with fewer than two words throws.
            Frame(float.Parse(words[0]), float.Parse(words[1]), words[2..]);
            var text = scene;
            foreach (var gameObject in GameObject.all)
            {
                var transform = gameObject.transform;
                // Only the player has an Animator and only the camera has a Camera, so each object
                // adds at most one of these parts.
                text += transform.GetComponent<Animator>() is Animator animator ? $" player {transform.position} angle {transform.rotation.eulerAngles.z} scale {transform.localScale.x} speed {animator.GetFloat("speed")}" : "";
                text += transform.GetComponent<Camera>() is Camera camera ? $" camera {transform.position} size {camera.orthographicSize}" : "";
            }
            Console.WriteLine(text);
        }
    }
}
