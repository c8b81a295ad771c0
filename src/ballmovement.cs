/*
 * Drives the falling ball. Each frame it sets a downward velocity that grows with depth and pushes
 * sideways while the Right or Left arrow key or the on-screen button is held. It saves a new best
 * depth as HighScore and loads GameOver on touching an Enemy. The static pos and dwn are read by
 * the subclasses that share them.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.SceneManagement;

public class ballmovement : MonoBehaviour {
    private int movingRight;
    private int movingLeft;
    
    /// <summary>
    /// Depth of the next speed-up; it starts at 200 and rises by 200 after each one.
    /// </summary>
    private int counter=200;
    
    private int high;
    Rigidbody rb;
    public static int dwn = 15;
    public static int pos;
   
	// Use this for initialization
	void Start () {
        
       high = PlayerPrefs.GetInt("HighScore");
	    
        rb = GetComponent<Rigidbody>();
        // Statics keep their value across scene loads, so without this reset a restarted run would
        // begin at the last run's speed.
        dwn = 15;
	}
	
	// Update is called once per frame
	void Update () {
         
        // The cast truncates before negation, so y of -12.7 gives a depth of 12.
        pos = (int)transform.position.y *-1;
        
        Debug.Log( pos);
        
        
            
            
        // Example: reaching depth 200 raises speed from 15 to 18 and moves the threshold to 400.
        // At most one step happens per frame.
        if (pos>=counter)
        {   
            dwn +=3;
            
            counter+=200;
        }
        
        rb.velocity = Vector3.down * dwn; 
        if(Input.GetKeyDown(KeyCode.RightArrow) || CrossPlatformInputManager.GetButtonDown("Right"))
        {
            movingRight = 1;
            movingLeft = 0;
        }
        // On release, a direction still held takes over, so letting go of one key keeps the
        // other's movement.
        if (Input.GetKeyUp(KeyCode.RightArrow) || CrossPlatformInputManager.GetButtonUp("Right"))
         {
            movingRight = 0;
            if (Input.GetKey(KeyCode.LeftArrow) || CrossPlatformInputManager.GetButton("Left"))
            {
                movingLeft = 1;
            }
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow) || CrossPlatformInputManager.GetButtonDown("Left"))
        {
            movingLeft = 1;
            movingRight = 0;
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow) || CrossPlatformInputManager.GetButtonUp("Left"))
         {
            movingLeft = 0;
            if (Input.GetKey(KeyCode.RightArrow) || CrossPlatformInputManager.GetButton("Right"))
            {
                movingRight = 1;
            }
        }
        if(movingRight == 1)
        {
            right();
        }
        if (movingLeft == 1)
        {
            left();
        }

        // high is read only in Start, so every later frame past it writes HighScore again.
        if(pos > high)
        {
            PlayerPrefs.SetInt("HighScore",pos);
        }

     }
    public  void right()
    {
         rb.AddForce(70, 0, 0);
    }
    public void left()
    {
       rb.AddForce(-70, 0, 0);

    }
    void OnCollisionEnter( Collision collision)
   {
        if(collision.gameObject.tag == "Enemy")
        {
            
            Debug.Log("Collision");
            SceneManager.LoadScene("GameOver");


        }

   }
}
