/*
 * Runs a play session. Two coroutines spawn enemies and bonuses without end, while Update tunes
 * the enemy interval from the ball's score and slow mode, shows a bonus message for four seconds,
 * counts slow mode down and plays any queued sound. Other scripts call EditSituationText and the
 * three audio methods, and set isSlowMode and slowModeTimer. An audio method picks its clip at
 * once, but the clip plays on the next Update through audioCtrl. GameOverAudioControl saves a high
 * score, greys the camera, hides the shoot button and shows the panel, which reads
 * currentPointPublic and numberofShoots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameControl : MonoBehaviour
{
    public Camera camera;
    public GameObject enemy;
    int fireNumber;
    public GameObject trueShootingArea1;
    public GameObject trueShootingArea2;
    public GameObject bonusProperty;
    bool isDeleted;
    bool isDone;
    float maximumTime=2f;
    /// <summary>
    /// Delay after each enemy spawn. Olustur reads it at every wait, so a change takes effect from
    /// the next spawn.
    /// </summary>
    float waitingTimeForEnemyObj;
    GameObject ball;
    BallMove ballMoveComponent;
    float currentPoint;
    public int numberofShoots;
    public int currentPointPublic;
    public bool isGameOver;
    public Text situationText;
    string situationString;
    public GameObject textArea;
    /// <summary>
    /// Seconds the situation message stays on screen. EditSituationText resets it to 4.
    /// </summary>
    float textTimer=4;
    AudioSource audioSource;
    public AudioClip shootingClip;
    public AudioClip bonusClip;
    public AudioClip gameOverClip;
    /// <summary>
    /// Set by the audio methods and cleared in Update after the clip plays.
    /// </summary>
    bool audioCtrl=false;
    public GameObject panel;
    public Button btnShoot;
    public bool isSlowMode;
    /// <summary>
    /// Runs down only while isSlowMode is set. Bonus sets it to 4.
    /// </summary>
    public float slowModeTimer;
    void Start()
    {
        StartCoroutine(Olustur());
        StartCoroutine(CreateBonus());
        // Needs an object tagged ball that carries BallMove. Update reads the score from it every
        // frame.
        ball=GameObject.FindGameObjectWithTag("ball");
        ballMoveComponent=ball.GetComponent<BallMove>();
        waitingTimeForEnemyObj=1;
        situationText.text=string.Empty;
        textArea.SetActive(false);
        audioSource=GetComponent<AudioSource>();
        audioCtrl=false;
        numberofShoots=0;
        isSlowMode=false;
    }

    // Update is called once per frame
    void Update()
    {
        currentPoint=ballMoveComponent.point;
        // Interval tiers: 60 to under 120 gives 0.8 s, 120 to under 400 gives 0.7 s, 400 and above
        // gives 0.6 s, and slow mode gives 2 s. Below 60 it stays at the 1 s set in Start.
        if(currentPoint>=60 && currentPoint<120 && !isSlowMode)
        {
            waitingTimeForEnemyObj=0.8f;
        }
        else if(currentPoint>=120 && currentPoint<200 && !isSlowMode)
        {
            waitingTimeForEnemyObj=0.7f;
        }
        else if(currentPoint>=200 && currentPoint<400 && !isSlowMode)
        {
            waitingTimeForEnemyObj=0.7f;
            
        }
        else if(currentPoint>=400 && !isSlowMode)
        {
            waitingTimeForEnemyObj=0.6f;  
        }
        else if(isSlowMode)
        {
            waitingTimeForEnemyObj=2;
        }
        
        //Her if içinde textAreayı serbest bırakıyoruz her kullanımda bu belmek zorunda.
        if(situationString=="BIGGER SHOOTERS")
        {
            // Only the four strings Bonus sends are shown. Each branch keeps the area visible and
            // counts textTimer down.
            textArea.SetActive(true);
            situationText.text=situationString;
            textTimer-=Time.deltaTime;
            
        }
        else if(situationString=="EXTRA POINTS")
        {
            textArea.SetActive(true);
            situationText.text=situationString;
            textTimer-=Time.deltaTime;
        }
        else if(situationString=="FASTER BALL")
        {
            textArea.SetActive(true);
            situationText.text=situationString;
            textTimer-=Time.deltaTime;
        }
        else if(situationString=="SLOW ENEMIES")
        {
            textArea.SetActive(true);
            situationText.text=situationString;
            textTimer-=Time.deltaTime;

        }
        // Once the timer is below zero, this hides the area after the branch above re-enables it,
        // so the message stays off until EditSituationText resets the timer.
        if(textTimer<0)
        {
            textArea.SetActive(false);
            situationText.text=string.Empty;
        }
        if(isSlowMode)
        {
            slowModeTimer-=Time.deltaTime;
        }
        if(audioCtrl)//Eğer audioctrl true olursa playeraudio ı çalıştırıyor. şu anda ses kaynağı ne ise o çalınıyor
        {
            // Plays whichever clip was assigned last, so two requests in the same frame play only
            // the later clip.
            audioSource.Play();
            audioCtrl=false;
        }
        
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        
    }
    /// <summary>
    /// Spawns enemies forever in batches of 10 at x -9.61 and a random y between -2.91 and 2.91. It
    /// waits waitingTimeForEnemyObj after each spawn and 1.5 s between batches. For example, at 0.8
    /// s a batch takes 8 s plus the pause.
    /// </summary>
    IEnumerator Olustur()
    {
        yield return new WaitForSeconds(1);
        
        while(true)
        {
            for (int i = 0; i < 10; i++)
            {
                //random bir vector2 oluşturduk
                Vector2 vec=new Vector2(-9.61f , Random.Range(-2.91f,2.91f));
                
                Instantiate(enemy,vec,Quaternion.identity);
                yield return new WaitForSeconds(waitingTimeForEnemyObj);
                
            }
            yield return new WaitForSeconds(1.5f);




        }
        
    }
    /// <summary>
    /// Same pattern for bonuses: one every 5 s, ten per batch, then an extra 4 s before the next
    /// batch.
    /// </summary>
    IEnumerator CreateBonus()
    {
        yield return new WaitForSeconds(0.1f);
        

        while(true)
        {
            for (int i = 0; i < 10; i++)
            {
                //random bir vector2 oluşturduk
                Vector2 vec=new Vector2(-9.61f , Random.Range(-2.91f,2.91f));
                
                Instantiate(bonusProperty,vec,Quaternion.identity);
                yield return new WaitForSeconds(5);
                
            }
            yield return new WaitForSeconds(4f);




        }
    }

    void CreateAreas()
    {
        trueShootingArea1.SetActive(true);
        Debug.Log("CREATED");
        isDeleted=false;
        
    }
    void DeleteAreas()
    {
        fireNumber++;

        if( fireNumber%2==0 && fireNumber!=0)
        {
            trueShootingArea1.SetActive(false);
            trueShootingArea2.SetActive(false);
            isDeleted=true;
            Debug.Log("DELETED");
        }
        isDone=true;
        Debug.Log(fireNumber.ToString());
        WaitingTimeOut();
    }
    void WaitingTimeOut()
    {
        maximumTime-=Time.deltaTime;
        isDone=false;
    }
    /// <summary>
    /// Restarts the 4 s display. Update shows only strings that match one of its four branches.
    /// </summary>
    public void EditSituationText(string text)
    {
        textTimer=4;
        situationString=text;
    }
    public void ShootingAudioControl()
    {
        audioSource.clip=shootingClip;
        audioCtrl=true;
        // Counts successful launches for the game-over panel.
        numberofShoots++;
    }
    public void BonusAudioControl()
    {
        audioSource.clip=bonusClip;
        audioCtrl=true;
    }
    /// <summary>
    /// Uses the score Update last read from the ball, saves it as the high score if it beats the
    /// stored one, then switches the scene to its game-over state. BallMove, EnemyobjectMove and
    /// Sinirlar call it, and AspectRatioForcer reads isGameOver.
    /// </summary>
    public void GameOverAudioControl()
    {   
            SavePoints((int)currentPoint);
            audioSource.clip=gameOverClip;
            audioCtrl=true;
            currentPointPublic=(int)currentPoint;
            camera.backgroundColor=Color.grey;
            btnShoot.gameObject.SetActive(false);
            panel.SetActive(true);

            isGameOver=true;
        
    }
    
    public void SavePoints(int point)
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so any positive first score is
        // stored.
        int highestScore=PlayerPrefs.GetInt("HighestScore");
        
        if(point > highestScore)
        {
            // A new record removes every PlayerPrefs key before writing HighestScore.
            PlayerPrefs.DeleteAll();
            Debug.Log("SİLİNDİ");
            PlayerPrefs.SetInt("HighestScore",point);
        }
        

    }

    public void CountDownforSlowMode()
    {
        
        
        
    }
    
}
