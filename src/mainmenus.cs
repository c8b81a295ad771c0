using UnityEngine;
using UnityEngine.UI;

public class mainmenus : MonoBehaviour
{
    int highscore;
    Text mytext;
    // Start is called before the first frame update
    void Start()
    {
        // Read only once, so this shows 0 until a best score is saved.
        highscore = PlayerPrefs.GetInt("HighScore");

        mytext = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        mytext.text = highscore.ToString();
    }
}
