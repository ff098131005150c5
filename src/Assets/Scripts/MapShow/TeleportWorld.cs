/*
 * Loads the scene named "Map2" when NextScene is called, and logs the switch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TeleportWorld : MonoBehaviour {

    public void NextScene()
    {
        SceneManager.LoadScene("Map2");
        Debug.Log("Teleport to Map2");
    }
	
}
