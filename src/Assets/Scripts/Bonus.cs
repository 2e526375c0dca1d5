/*
 * A bonus pickup that spins and moves right at a speed stepped up by the ball's score. When it
 * touches the ball, it applies one randomly drawn effect and then destroys itself. The effects
 * reach other scripts: both PlayerMove paddles grow, BallMove gains points or speed, or
 * GameControl enters slow mode. Every effect also sets GameControl's situation text and plays the
 * bonus clip.
 */
using System.Collections.Generic;
using UnityEngine;

//BURAYLARI OYUNCUDAN BONUS ADIYLA ALMAK İÇİN YAZDIĞIM KODLAR
public class Bonus : MonoBehaviour
{
    Rigidbody2D physic;
    public float speed;
    /// <summary>
    /// The names are matched by string in OnTriggerEnter2D, so any new entry needs a matching
    /// branch there.
    /// </summary>
    List<string> abilities=new List<string>{"GrowUp","ExtraPoint","BallSpeed","SlowEnemies"};
    string ability;
    public GameObject ball;
    BallMove ballMoveComponent;
    public GameObject shooter1;
    public GameObject shooter2;
    float extraPoint=60f;
    PlayerMove playerMoveComponent1;
    PlayerMove playerMoveComponent2;
    GameControl gameControlComponent;
    GameObject gameControl;
    public float rotationSpeed;
    float currentPoint;
    // Start is called before the first frame update
    void Start()
    {
        physic=GetComponent<Rigidbody2D>();
        ball=GameObject.FindGameObjectWithTag("ball");
        ballMoveComponent=ball.GetComponent<BallMove>();
        shooter1=GameObject.FindGameObjectWithTag("Player");
        shooter2=GameObject.FindGameObjectWithTag("Player2");
        
        playerMoveComponent1=shooter1.GetComponent<PlayerMove>();
        playerMoveComponent2=shooter2.GetComponent<PlayerMove>();

        gameControl=GameObject.FindGameObjectWithTag("GameControl");
        gameControlComponent=gameControl.GetComponent<GameControl>();
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3(0,0,5));
        currentPoint=ballMoveComponent.point;
        // Speed tiers: 60 to under 120 gives 30, 120 to under 200 gives 35, and above 200 gives
        // 40. Below 60, and at exactly 200, speed keeps its current value.
        if( currentPoint>=60 && currentPoint<120)
        {
            speed=30;
            
        }
        else if(currentPoint>=120 && currentPoint<200)
        {
            speed=35;

        }
        else if(currentPoint>200)
        {
            speed=40;
        }
    }
    void FixedUpdate()
    {
        Vector2 vec=new Vector2(10,0);
        //ve sonra speed ile ve deltatime ile çarpıyoruz.
        physic.velocity=vec*speed*Time.deltaTime;
        
    }
    private void OnTriggerEnter2D(Collider2D col) {
        
        // An ability is drawn on every trigger contact, but only a ball contact uses it. The
        // integer Random.Range excludes its upper bound, so it picks one of the four entries.
        ability=abilities[Random.Range(0,abilities.Count)];
        if(col.tag=="ball")
        {
            gameControlComponent.BonusAudioControl();
            if(ability=="GrowUp")
            {
                Debug.Log("GrowUp");
                playerMoveComponent1.GrowUp();
                playerMoveComponent2.GrowUp();
                gameControlComponent.EditSituationText("BIGGER SHOOTERS");
                
                
            }
            else if(ability=="ExtraPoint")
            {
                Debug.Log("PointINCEREAAS");
                //point artıyoruz.
                ballMoveComponent.IncreasePoint(extraPoint);
                gameControlComponent.EditSituationText("EXTRA POINTS");
           
            }
            else if(ability=="BallSpeed")
            {
                Debug.Log("SPEEDINCREASE");
                ballMoveComponent.IncreaseBallSpeed();
                gameControlComponent.EditSituationText("FASTER BALL");
                
            }
            else if(ability=="SlowEnemies")
            {
                Debug.Log("SLOWENEMIESSS");
                gameControlComponent.isSlowMode=true;
                gameControlComponent.EditSituationText("SLOW ENEMIES");
                // GameControl counts this 4 s timer down, and EnemyobjectMove clears slow mode
                // when it reaches zero.
                gameControlComponent.slowModeTimer=4;
            }
            // Only a ball contact destroys the pickup; other triggers leave it in play.
            Destroy(gameObject);
            

        }
        
    }
    
    
}
