/*
 * Main menu: shows the stored high score, quits on Escape or ExitGame, and loads SampleScene from
 * StartGame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuControl : MonoBehaviour
{
    GameObject gameControl;
    GameControl gameControlComponent;
    public Text highestScoreText;

    // Start is called before the first frame update
    void Start()
    {
        // Shows 0 until some game has saved a HighestScore.
        highestScoreText.text="MY HIGH SCORE :"+ PlayerPrefs.GetInt("HighestScore").ToString();

    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(PlayerPrefs.GetInt("HighestScore").ToString());
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

    }
    public void StartGame()
    {
        SceneManager.LoadScene("SampleScene");

    }
    public void ExitGame()
    {
        Application.Quit();
    }

}
