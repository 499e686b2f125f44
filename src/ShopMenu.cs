/*
 * Loads the named scene whenever F is pressed, with no trigger or other condition checked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class ShopMenu : MonoBehaviour {

    public string sceneName;

    void Update()
    {


        if (Input.GetKeyDown("f"))
        {
            SceneManager.LoadScene(sceneName);
        }

    }

}
