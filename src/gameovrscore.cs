using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameovrscore : ballmovement {
    public Text mytext;
	// Use this for initialization
	void Start () {
        
         mytext = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        // Shows the static distance left from the round that just ended.
        mytext.text = pos.ToString();
        
        
	}
}
