/*
 * Forces landscape-left orientation at start, and mutes this object's AudioSource once GameControl
 * reports game over.
 */
using UnityEngine;

//SIRF OYUNU DİKEY BİR ŞEKİLDE OYNATTIĞI İÇİN KENDİ EKLEDİĞİM BİR KODDUR !!
public class AspectRatioForcer : MonoBehaviour
{
    GameObject ball;
    BallMove ballMoveComponent;
    float currentScore;
    AudioSource audioS;
    GameObject gameControl;
    GameControl gameControlComponent;
    void Start()
    {
        ball=GameObject.FindGameObjectWithTag("ball");
        ballMoveComponent=ball.GetComponent<BallMove>();
        Screen.orientation=ScreenOrientation.LandscapeLeft;
        audioS=GetComponent<AudioSource>();
        gameControl=GameObject.FindGameObjectWithTag("GameControl");
        gameControlComponent=gameControl.GetComponent<GameControl>();
    }
    private void Update() {
        // Checked every frame. Nothing here unmutes the source after game over.
        if(gameControlComponent.isGameOver)
        {
            audioS.mute=true;
        }
    }
    
}
