/*
 * Loads the scene named "SceneMap" when NextScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TeleportWorldBack : MonoBehaviour {

    public void NextScene()
    {
        SceneManager.LoadScene("SceneMap");
    }

}
