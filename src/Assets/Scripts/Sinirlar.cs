/*
 * A trigger boundary that destroys anything entering it. When the object is the ball, it also runs
 * GameControl's game-over path.
 */
using UnityEngine;

public class Sinirlar : MonoBehaviour
{
    public GameObject gameControl;
    public GameControl gameControlComponent;
    void Start()
    {
        gameControl=GameObject.FindGameObjectWithTag("GameControl");
        gameControlComponent=gameControl.GetComponent<GameControl>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other) {
        Debug.Log("Reached");
        // Destroy takes effect at the end of the frame, so the tag check below still sees the
        // object.
        Destroy(other.gameObject);
        if(other.tag=="ball")
        {
            gameControlComponent.GameOverAudioControl();
        }
    }
}
