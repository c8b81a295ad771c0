using UnityEngine;

public class Virusmovement : MonoBehaviour
{
    float speed=2;
    // Start is called before the first frame update
    void Start()
    {
        transform.Translate(1*Time.deltaTime, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(speed*Time.deltaTime, 0, 0);
        // At either edge, negating the speed reverses direction.
        if (transform.position.x<=-0.862f || transform.position.x>= 0.839)
        {
            speed *= -1;
        }

    }
}
