/*
 * A shooter paddle. UI buttons move or stop it through MoveLeft, MoveRight and SetVelocityZero,
 * FixedUpdate keeps it between minX and maxX, and GrowUp scales it by 1.5 for four seconds. Its
 * triggers drive the ball: entering or leaving an active shooting area sets BallMove.isOnArea.
 * While Fire1 is released and the ball is not marked shot, the ball is pulled to the paddle's
 * position.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMove : MonoBehaviour
{
    public float characterSpeed;
    public GameObject ball;
    Rigidbody2D physic;
    float horizontal;
    public float maxX;
    public float minX;
    Vector3 vec;
    /// <summary>
    /// BallMove of the tagged ball, looked up in Start. Its isOnArea and isShooted flags are read
    /// and written here.
    /// </summary>
    public BallMove isOnArea1;
    float bigTimer;
    bool isBig;
    Vector3 originalScale;
    public Text situationText;
    void Start()
    {
        physic=GetComponent<Rigidbody2D>();
        ball=GameObject.FindGameObjectWithTag("ball");
        isOnArea1=ball.GetComponent<BallMove>();
        originalScale=transform.localScale;
    
    }

    // Update is called once per frame
    void Update()
    {
        // Scale is reapplied from originalScale every frame, which overwrites any other change to
        // localScale.
        if(!isBig)
        {
            transform.localScale=originalScale;
        }
        else if(isBig)
        {
            transform.localScale=originalScale*1.5f;
            bigTimer-=Time.deltaTime;
            
        }
        // bigTimer starts at 0, so isBig is cleared at once unless GrowUp has just reset the
        // timer.
        if(bigTimer<=0)
        {
            isBig=false;
        
            
        }
        
    }
    void FixedUpdate() {
       //BU MINX MAXX OLAYLARI OYUNCU EKRAN DIŞINA ÇIKMASIN DİYE
       if(physic.position.x<=minX)
       {
            // Clamping writes the body position directly and keeps the velocity. For example, with
            // minX -7, a paddle at -7.3 is put back at -7.
            physic.position=new Vector2(minX,physic.position.y);
       }
       else if(physic.position.x>=maxX)
       {
            physic.position=new Vector2(maxX,physic.position.y);
       }





    }
    private void OnTriggerEnter2D(Collider2D col) {
        
            //Eğer collider2d'nin adı TrueShootingArea1 ise ve objem aktif ise isonarea früe olacak her playerlar için
        if((col.tag=="TrueShootingArea1" | col.tag=="TrueShootingArea2")  && col.isActiveAndEnabled)
        {
            // Both paddles write the same flag, so the latest area entry or exit by either paddle
            // decides it.
            isOnArea1.isOnArea=true;
            Debug.Log("ULAŞTI!!!!!!!!!!!!!!!!");
        }


    }
    private void OnTriggerStay2D(Collider2D col) {
       //FIRLATMAK İÇİN FIRE1 BUTONUNA BASMIYORSAN VE TOP PLAYER1'E GELMİŞSE
        if(!Input.GetButton("Fire1") && !isOnArea1.isShooted && col.tag=="ball")
        {
            // Moves the ball's transform onto the paddle during each stay step. BallMove's hold
            // countdown depends on these positions matching.
            col.transform.position=transform.position;
        }
        
    }
    private void OnTriggerExit2D(Collider2D col) {
        //Eğer buradansa yeri geri döndürürken topu , TrueShootingArea1'den çıkıyorsa isOnArea1false'da kalın.
        if((col.tag=="TrueShootingArea1" | col.tag=="TrueShootingArea2") && col.isActiveAndEnabled)
        {
            isOnArea1.isOnArea=false;
            Debug.Log(isOnArea1.isOnArea.ToString());
        }
        
    }
    public void GrowUp()
    {
        Debug.Log("BURAYA GİRDİ Mİ?");
        // Restarts a 4 s window; Update applies the 1.5x scale.
        bigTimer=4;
        isBig=true;
    }
    public void MoveLeft()
    {
        horizontal=-1;
        vec=new Vector3(horizontal,0,0);
       
        // Sets the velocity instead of adding to it, so the paddle keeps moving at characterSpeed
        // until SetVelocityZero.
        physic.velocity=vec*characterSpeed;
    }
    public void MoveRight()
    {
        horizontal=1;
        vec=new Vector3(horizontal,0,0);
      
        physic.velocity=vec*characterSpeed;
    }
    public void SetVelocityZero()
    {
        physic.velocity=Vector2.zero;
    }
    
}
