using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class gamescore : ballmovement {
    public Text mytext;
    
	// Use this for initialization
	void Start () {
        mytext = GetComponent<Text>();

    }
	
	// Update is called once per frame
	void Update () {
        Debug.Log(pos);
        // Reads the shared static distance, so no reference to the ball is needed.
        mytext.text = pos.ToString();
        
        
    }
}
