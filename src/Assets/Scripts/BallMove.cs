/*
 * Drives the ball: it spins every frame, counts down while it sits on a shooter, launches when
 * fired inside an active shooting area, and adds score when it touches a shooter. PlayerMove sets
 * isOnArea and holds the ball on a shooter while isShooted is false. Bonus calls IncreasePoint and
 * IncreaseBallSpeed, and GameControl, EnemyobjectMove and Bonus read point to scale difficulty. A
 * launch comes either from Fire1 in FixedUpdate or from Shoot, and both take the same steps: zero
 * the velocity, add a directional force, play the shooting sound through GameControl and clear
 * isOnArea.
 */
using UnityEngine;
using UnityEngine.UI;

//Bu havai fişek'in scripti..Top's fireworks :))
public class BallMove : MonoBehaviour
{
    Rigidbody2D physic;
     
    /// <summary>
    /// Force multiplier for a launch. Update overwrites it every frame from startingBallSpeed, so a
    /// value set on it at runtime does not last.
    /// </summary>
    public float BallSpeed;
    /// <summary>
    /// Earliest Time.time at which the next launch is accepted. Each launch sets it 0.8 seconds
    /// ahead.
    /// </summary>
    float pressTime;
    public GameObject shooter1;
    public GameObject shooter2;
    public Text pointText;
    /// <summary>
    /// Running score. Other scripts read it to pick speed and spawn tiers.
    /// </summary>
    public float point;
    public Text countDownText;
    public bool isOnArea;
    bool isOnSpeedyTime;
    float startingBallSpeed;
    /// <summary>
    /// Set true in Start and by entering an ExampleTexture trigger, and cleared on leaving one. It
    /// gates the game-over branch in Shoot.
    /// </summary>
    bool isOnExampleTexture=false;
    GameControl gameControlComponent;
    GameObject gameControl;
    /// <summary>
    /// Set by Shoot and cleared by AntiShoot and by a Fire1 launch. While it is true, PlayerMove
    /// stops pulling the ball onto a shooter.
    /// </summary>
    public bool isShooted;
    /// <summary>
    /// Seconds left to keep the ball on a shooter. It resets to 5 whenever the ball is off both
    /// shooters, and the ball is destroyed once it drops below zero.
    /// </summary>
    float stayingTime=5f;
    float ballSpeedTimer=4f;
    /// <summary>
    /// Countdown value from the last frame the ball sat on a shooter. Trigger exit uses it to price
    /// the next catch.
    /// </summary>
    float lastStayingTime;
    /// <summary>
    /// Points that the next shooter contact adds. It starts at 0.
    /// </summary>
    float currentPoint;
    // Start is called before the first frame update
    void Start()
    {
        physic=GetComponent<Rigidbody2D>();
        shooter1=GameObject.FindGameObjectWithTag("Player");
        shooter2=GameObject.FindGameObjectWithTag("Player2");
        isOnSpeedyTime=false;
        isOnArea=false;
        // Keeps the inspector speed so Update can restore it or double it.
        startingBallSpeed=BallSpeed;
        // Needs an object tagged GameControl that carries a GameControl component. Without it,
        // gameControl is null and the GetComponent call on the next line throws.
        gameControl=GameObject.FindGameObjectWithTag("GameControl");
        gameControlComponent=gameControl.GetComponent<GameControl>();
        isShooted=false;
        isOnExampleTexture=true;
        
    }
    // Update is called once per frame
    void Update()
    {
        transform.Rotate(new Vector3(0,0,5));
        // The countdown runs only while the ball's body position exactly equals a shooter's. For
        // example, after 2.4 s of holding, stayingTime is 2.6 and the text shows Time : 3.
        if(shooter1.GetComponent<Rigidbody2D>().position==physic.position | shooter2.GetComponent<Rigidbody2D>().position==physic.position)
        {
            stayingTime-=Time.deltaTime;
            lastStayingTime=stayingTime;
        }
        else
        {
            stayingTime=5;
        }
        countDownText.text="Time : "+Mathf.Round(stayingTime).ToString();

        // While the speed bonus is active, a launch uses double the base force and the bonus timer
        // runs down.
        if(!isOnSpeedyTime)
        {
            BallSpeed=startingBallSpeed;
        }
        else if(isOnSpeedyTime)
        {
            BallSpeed=startingBallSpeed*2;
            ballSpeedTimer-=Time.deltaTime;
        }
       
        // Only IncreaseBallSpeed resets ballSpeedTimer to 4, so after the bonus expires the timer
        // stays at or below zero until the next bonus.
        if(ballSpeedTimer<=0)
        {
            isOnSpeedyTime=false;
            BallSpeed=startingBallSpeed;
        }
        
        
    }
    void FixedUpdate() {
       
       
       // Both shooters' velocities are read so that a launch can carry the firing shooter's
       // motion.
       Vector2 playerCurrentVelocity=shooter1.GetComponent<Rigidbody2D>().velocity;
       Vector2 player2CurrentVelocity=shooter2.GetComponent<Rigidbody2D>().velocity;
       
       
        if(isOnArea)//Eğer true shooting area1 in içindeysek burayı dikkate alacak yoksa else if'e geçecek
        {
            //Oyuncunun ANLIK pozisyonunu alıyor
            
            if(Input.GetButton("Fire1") &  Time.time> pressTime  & (physic.position==shooter1.GetComponent<Rigidbody2D>().position | physic.position==shooter2.GetComponent<Rigidbody2D>().position))
            {
                // Below y=0 the ball launches upward with (0,10) plus shooter1's velocity, scaled
                // by BallSpeed. For example, with shooter1 moving at (3,0) and BallSpeed 50, the
                // force is (150,500).
                if(physic.position.y<0)
                {
                    physic.velocity=Vector2.zero;
                    Vector2 anlikPozisyon=new Vector2(0,10);
                    anlikPozisyon+=playerCurrentVelocity;
                    // A 0.8 s cooldown blocks a second launch while Fire1 stays held.
                    pressTime=Time.time+0.8f;

                    physic.AddForce(anlikPozisyon*BallSpeed);
                    gameControlComponent.ShootingAudioControl();
                    isOnArea=false;
                    isShooted=false;
                }
                // Mirror case above y=0: the ball is pushed downward with shooter2's velocity
                // added. At exactly y=0, neither branch launches.
                if(physic.position.y>0)
                {
                    physic.velocity=Vector2.zero;
                    Vector2 anlikPozisyon=new Vector2(0,-10);
                    anlikPozisyon+=player2CurrentVelocity;
                    pressTime=Time.time+0.8f;

                    physic.AddForce(anlikPozisyon*BallSpeed);
                    gameControlComponent.ShootingAudioControl();
                    isOnArea=false;
                    isShooted=false;
                }
                
                

            }

        }
        else if(!isOnArea)
        {
            Debug.Log(isOnArea.ToString());
        }

        // Checked in every physics step. Once the hold countdown goes below zero, GameControl's
        // game-over path runs and the ball is removed.
        if(stayingTime<0)
        {
            gameControlComponent.GameOverAudioControl();
            Destroy(gameObject);
        }
        
        
        


    }
    private void OnTriggerEnter2D(Collider2D col) {
        if(col.tag=="Player" | col.tag=="Player2")
        {
            // Adds the value priced on the previous exit. Because currentPoint starts at 0, the
            // first contact adds nothing.
            point+=currentPoint;
            pointText.text="POINTS :"+point.ToString();

        }
        if(col.tag=="ExampleTexture")
        {
            isOnExampleTexture=true;
        }
    }
    private void OnTriggerExit2D(Collider2D col) {
        if(col.tag=="Player" | col.tag=="Player2")
        {
            
            // Prices the next catch from the countdown left on exit. For example, lastStayingTime
            // 3.4 rounds to 3 and gives 12 points, while a value that rounds to 0 still gives 1.
            if(Mathf.Round(lastStayingTime)==0)
            {
                currentPoint=1;
            }
            else
            {
                currentPoint=Mathf.Round(lastStayingTime)*4;
            }
            
        }

        if(col.tag=="ExampleTexture")
        {
            isOnExampleTexture=false;
        }
    }
    //Bonustan gelen BONUS puan.
    public void IncreasePoint(float extraPoint)
    {
        // Adds a bonus directly to the total, independent of hold time.
        point+=extraPoint;
        pointText.text="POINT :"+point.ToString();
    }
    //Bonustan gelen Hız Bonus özelliği
    public void IncreaseBallSpeed()
    {
        // Starts or restarts a 4 second double-speed window. Update applies the doubling and
        // counts it down.
        isOnSpeedyTime=true;
        ballSpeedTimer=4;
    }
    /// <summary>
    /// Button-driven launch that repeats the cooldown, position check and directional force of the
    /// Fire1 path in FixedUpdate.
    /// </summary>
    public void Shoot() {
       Vector2 playerCurrentVelocity=shooter1.GetComponent<Rigidbody2D>().velocity;
       Vector2 player2CurrentVelocity=shooter2.GetComponent<Rigidbody2D>().velocity;
       if(isOnArea)//Eğer true shooting area1 in içindeysek burayı dikkate alacak yoksa else if'e geçecek
        {
            // Set before the cooldown check, so it stays true even when the launch is refused.
            // Only AntiShoot clears it here.
            isShooted=true;
            //Oyuncunun ANLIK pozisyonunu alıyor
            if( Time.time> pressTime  & (physic.position==shooter1.GetComponent<Rigidbody2D>().position | physic.position==shooter2.GetComponent<Rigidbody2D>().position))
            {
                if(physic.position.y<0)
                {
                    physic.velocity=Vector2.zero;
                    Vector2 anlikPozisyon=new Vector2(0,10);
                    anlikPozisyon+=playerCurrentVelocity;
                    pressTime=Time.time+0.8f;

                    physic.AddForce(anlikPozisyon*BallSpeed);
                    gameControlComponent.ShootingAudioControl();
                    isOnArea=false;
                }
                if(physic.position.y>0)
                {
                    physic.velocity=Vector2.zero;
                    Vector2 anlikPozisyon=new Vector2(0,-10);
                    anlikPozisyon+=player2CurrentVelocity;
                    pressTime=Time.time+0.8f;

                    physic.AddForce(anlikPozisyon*BallSpeed);
                    gameControlComponent.ShootingAudioControl();
                    isOnArea=false;
                }

            }

        }
        else if(!isOnArea & isOnExampleTexture)//eğer isOnArea değilse ve texture'a temas ediyorsa
        {
     
            // Firing outside a shooting area while isOnExampleTexture is set ends the game and
            // removes the ball.
            gameControlComponent.GameOverAudioControl();
            Destroy(gameObject);
           
        }
    }
    public void AntiShoot()
    {
        // Lets PlayerMove resume holding the ball on a shooter.
        isShooted=false;
    }

}
