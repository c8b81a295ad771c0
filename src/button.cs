/*
 * Starts the game by loading Scene1 when playscene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class button : MonoBehaviour {

    public void playscene()
    {
        SceneManager.LoadScene("Scene1");
    }
   
}
