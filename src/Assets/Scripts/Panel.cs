/*
 * Game-over panel that hides itself at start. After that, every frame it shows the final score and
 * the shot count from GameControl, plus a notice when the score beats the record read at start.
 * PlayAgain reloads SampleScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Panel : MonoBehaviour
{
    public Text newHighestScore;
    public Text scoreText;
    public Text numberofShoots;
    GameObject gameControl;
    GameControl gameControlComponent;
    int highestScore;
    void Start()
    {
        // Starts hidden. GameControl.GameOverAudioControl activates it.
        this.gameObject.SetActive(false);
        gameControl=GameObject.FindGameObjectWithTag("GameControl");
        gameControlComponent=gameControl.GetComponent<GameControl>();
        newHighestScore.gameObject.SetActive(false);
        // Read once at start, before SavePoints can overwrite it. Update therefore compares
        // against the record that existed when the panel started.
        highestScore=PlayerPrefs.GetInt("HighestScore");
    }
    void Update()
    {
        scoreText.text="SCORE: "+gameControlComponent.currentPointPublic.ToString();
        numberofShoots.text="Number of Shoots: "+gameControlComponent.numberofShoots.ToString();
        // Once shown, the notice stays; nothing here hides it again.
        if(gameControlComponent.currentPointPublic>highestScore)
        {
            newHighestScore.text="NEW HIGH SCORE!!!";
            newHighestScore.gameObject.SetActive(true);
            
        }
        

    }
    public void PlayAgain()
    {
        SceneManager.LoadScene("SampleScene");
    }
}
