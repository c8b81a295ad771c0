/*
 * Moves the camera down at its own speed and ends the run once the ball's depth is more than 23
 * units from the camera's.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

public class cameramovement : ballmovement {
    Rigidbody rbcam;
    int cam = 10;
    int campos;
    int matchedSpeed = 15;
    // Use this for initialization
    void Start () {
        rbcam = GetComponent<Rigidbody>();
        cam = 10;
        matchedSpeed = 15;
    }
	
	// Update is called once per frame
	void Update () {
        if (pos >= 1)
        {
            campos = (int)transform.position.y * -1;

            if (campos + 23 < pos || campos - 23 > pos)
            {
                SceneManager.LoadScene("GameOver");
            }
        }
        rbcam.velocity = Vector3.down * cam;
        
        
         // Each 3-step rise in ball speed adds 2 to the camera; for example, dwn 18 makes cam 12
         // and matchedSpeed 18.
         if(matchedSpeed< dwn)
        {
            cam += 2;
            matchedSpeed += 3;
        }
        

    }
    
    }
