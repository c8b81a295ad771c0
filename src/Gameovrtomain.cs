/*
 * Returns play to the MainMenu scene whenever gotomain is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Gameovrtomain : MonoBehaviour {

    public void gotomain()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
