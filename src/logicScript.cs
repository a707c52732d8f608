using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class logicScript : MonoBehaviour
{
    public int userScore;
    public Text scoreText;
    public GameObject gameOver;

    /// <summary>
    /// The score is stored and displayed together, so the text always matches userScore after each
    /// call.
    /// </summary>
    public void addScore(int addPt)
    {
        userScore += addPt;
        scoreText.text = userScore.ToString();
    }

    /// <summary>
    /// Reloading the active scene resets the score and all pipes, since they live only in scene
    /// objects.
    /// </summary>
    public void restartGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void finish()
    {
        gameOver.SetActive(true);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
