using UnityEngine;

public class basespawn : MonoBehaviour {
    public GameObject base1;
    
    Vector3 inspos;

  
  
	// Use this for initialization
	void Start () {
		inspos.x = -8.5f;
        inspos.y = transform.position.y-65;
        inspos.z = 25;
       
	}
	
	// Update is called once per frame
	void Update () {
        
	}
    /// <summary>
    /// Each entry places one new base 65 units below this spawner, at x -8.5 and z 25.
    /// </summary>
    void OnTriggerEnter(Collider other)

    { 
        
      GameObject clone = Instantiate(base1);
        clone.transform.position = inspos;
    }
}
