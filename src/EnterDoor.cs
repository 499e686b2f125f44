/*
 * Loads a named scene when F is pressed while the player is inside this trigger, and moves the
 * player to a target after a level loads.
 */
using System.Data.SqlTypes;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnterDoor : MonoBehaviour
{
    public string sceneName;
    public Transform target;
    public GameObject player;
    public Transform[] spawnPoint;
    private bool inside;

    void Update()
    {
        if (inside && Input.GetKeyDown("f"))
        {
            SceneManager.LoadScene(sceneName);
        }
    }

    void OnLevelWasLoaded()
    {
        // Called by Unity after a scene loads, this places the assigned player object at the
        // target's position.
        player.transform.position = target.transform.position;
    }

    /// <summary>
    /// Only fires on the step the player enters.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.CompareTag("Player"))
        {
            inside = true;
        }
    }

    /// <summary>
    /// Sets the flag again on every physics step while the player stays inside the trigger.
    /// </summary>
    void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            inside = true;
        }
    }

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            // Clearing the flag on exit means F does nothing after the player leaves.
            inside = false;
        }
    }
}
