using UnityEngine;
public class EnemyObjectRotation : MonoBehaviour
{
    Rigidbody2D physic;
    public float rotationSpeed;
    // Start is called before the first frame update
    void Start()
    {
        physic=GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 5 degrees per frame, so the spin rate follows the frame rate.
        transform.Rotate(new Vector3(0,0,5));
       
    }
    void FixedUpdate() {
        
    }
}
