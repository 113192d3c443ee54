using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the score and screens; one instance is found through the "Logic" tag by the pipes and the
/// bird.
/// </summary>
public class logic : MonoBehaviour
{
    public int playerScore;
    public Text scoreText;
    public GameObject gameOverScreen;

    public GameObject menuScreen;
    /// <summary>
    /// Never read or written in these scripts; pausing works through Time.timeScale.
    /// </summary>
    public static bool gameIsPause = false;


    public void addScore(int scoreToAdd)
    {
        playerScore += scoreToAdd;
        scoreText.text = playerScore.ToString();
    }

    public void restartedGame()
    {
        // Reloading the active scene resets the score and the bird; time runs again.
        Time.timeScale = 1f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void gameOver()
    {
        gameOverScreen.SetActive(true);
    }

    void Update()
    {
        if ( Input.GetKeyDown(KeyCode.Escape)) 
        { 
            menu();
        }
    }

    public void menu()
    {
        menuScreen.SetActive(true);
        // Zero stops Time.deltaTime, so pipes and spawning freeze; Update still runs.
        Time.timeScale = 0f;
    }

    public void exitGame()
    {
        Application.Quit();
    }

    public void backToGame()
    {
        menuScreen.SetActive(false);
        Time.timeScale = 1f;
    }
}
