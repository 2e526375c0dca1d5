/*
 * An enemy object that moves right at a speed set by the ball's score and drops to 10 during slow
 * mode. On contact it destroys the ball, and on its next Update it calls GameControl's game-over
 * path once. Each enemy also clears the shared slow mode once GameControl's timer has run out.
 */
using UnityEngine;

//NORMAL TOPLAR İÇİN YAZDIĞIM SCRIPT
public class EnemyobjectMove : MonoBehaviour
{
    Rigidbody2D physic;
    public float speed;
    GameObject ball;
    BallMove ballMoveComponent;
    float currentPoint;
    AudioSource gameOverAudio;
    /// <summary>
    /// Set by the trigger and consumed once in Update, so each hit reports game over a single time.
    /// </summary>
    bool isDestroy;
    GameObject gameControl;
    GameControl gameControlComponent;
    public float slowSpeed;
    void Start()
    {
        physic=GetComponent<Rigidbody2D>();
        ball=GameObject.FindGameObjectWithTag("ball");
        ballMoveComponent=ball.GetComponent<BallMove>();
        isDestroy=false;
        gameOverAudio=GetComponent<AudioSource>();
        gameControl=GameObject.FindGameObjectWithTag("GameControl");
        gameControlComponent=gameControl.GetComponent<GameControl>();
    }
    private void Update() {
        
        currentPoint=ballMoveComponent.point;
        // Speed tiers: 60 to under 120 gives 30, 120 to 200 gives 35, over 200 up to 400 gives 40,
        // and over 400 gives 45. Below 60, the inspector speed stays.
        if(currentPoint>=60 && currentPoint<120 & !gameControlComponent.isSlowMode)
        {
            speed=30;
        }
        else if(currentPoint>=120 && currentPoint<=200 & !gameControlComponent.isSlowMode)
        {
            speed=35;
        }
        else if(currentPoint>200 && currentPoint<=400 & !gameControlComponent.isSlowMode)
        {
            speed=40;
        }
        else if(currentPoint>400 & !gameControlComponent.isSlowMode)
        {
            speed=45;
        }
        
        if(isDestroy)
        {
            gameControlComponent.GameOverAudioControl();
            isDestroy=false;
            
        }
        if(gameControlComponent.isSlowMode)
        {
            // Overrides the tiers for as long as slow mode lasts.
            speed=10;
        }
        // Slow mode is switched off only from here, so it stays set until some enemy runs this
        // check after the timer has expired.
        if(gameControlComponent.slowModeTimer<=0)
        {
            gameControlComponent.isSlowMode=false;
        }
        
    }
    void FixedUpdate()
    {
        Vector2 vec=new Vector2(10,0);
        //ve sonra speed ile ve deltatime ile çarpıyoruz.
        physic.velocity=vec*speed*Time.deltaTime;
        
    }
    private void OnTriggerEnter2D(Collider2D col) {
        if(col.tag=="ball")
        {
            isDestroy=true;
            // Destroys the ball immediately; the flag defers the game-over call to Update.
            Destroy(col.gameObject);
        }
    }
}
