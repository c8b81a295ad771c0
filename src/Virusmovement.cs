using UnityEngine;

public class Virusmovement : MonoBehaviour
{
    float startPos=2;
    // Start is called before the first frame update
    void Start()
    {
        transform.Translate(1*Time.deltaTime, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(startPos*Time.deltaTime, 0, 0);
        // At either edge, negating startPos reverses direction, since it holds the signed speed
        // per second.
        if (transform.position.x<=-0.862f || transform.position.x>= 0.839)
        {
            startPos *= -1;
        }

    }
}
