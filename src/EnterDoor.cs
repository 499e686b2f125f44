using System.Data.SqlTypes;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnterDoor : MonoBehaviour
{
    public string sceneName;
    public Transform target;
    public GameObject player;
    public Transform[] spawnPoint;

    void OnLevelWasLoaded()
    {
        player.transform.position = target.transform.position;
    }

    /// <summary>
    /// Only fires on the frame the player enters, so it needs F pressed on that same frame.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.CompareTag("Player"))
        {
            if (Input.GetKeyDown("f"))
            {
                SceneManager.LoadScene(sceneName);
            }
            
        }
    }

    /// <summary>
    /// Runs each physics step while the player is inside, so F can be pressed while standing at the
    /// door.
    /// </summary>
    void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            if (Input.GetKeyDown("f"))
            {
                SceneManager.LoadScene(sceneName);
            }
        }
    }

    void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {

        }
    }
}
