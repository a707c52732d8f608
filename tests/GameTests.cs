/*
 * xUnit tests that drive Program.Frame with input lines and check the score, game over, bird
 * velocity and pipe positions. xUnit makes a new instance for each test, so the constructor
 * reloads "Game" before every test and clears the shared static scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests()
    {
        SceneManager.builders["Game"] = Load;
        SceneManager.LoadScene("Game");
    }

    [Fact]
    public void SpaceFlapsUntilACollisionShowsGameOver()
    {
        Frame("space");
        Assert.Equal(10, bird.bird_rb2d.velocity.y);
        // Zeroing velocity lets the later check show that a flap after game over changed nothing.
        bird.bird_rb2d.velocity = default;
        Frame("hit");
        Assert.True(logic.gameOver.activeSelf);
        Frame("space");
        Assert.Equal(0, bird.bird_rb2d.velocity.y);
    }

    [Fact]
    public void PipesSpawnSlideLeftAndLeave()
    {
        Frame("");
        var pipe = Assert.Single(Pipes(GameObject.scene));
        Frame("");
        // One frame at 60 fps moves the pipe 5/60 left of x=10, compared to 4 decimal places.
        Assert.Equal(10 - 5 / 60f, pipe.transform.position.x, 4);
        for (var i = 0; i < 680; i++)
        {
            Frame("");
        }
        Assert.DoesNotContain(pipe, GameObject.scene);
        Assert.Equal(4, Pipes(GameObject.scene).Count);
        Assert.All(Pipes(GameObject.scene), p => Assert.InRange(p.transform.position.y, -8, 8));
    }

    [Fact]
    public void GapScoresLayer3AndRestartResets()
    {
        Frame("");
        Frame("pass");
        Assert.Equal("1", logic.scoreText.text);
        // A collider on a new object has layer 0, so this pass must not add to the score.
        Pipes(GameObject.scene)[0].SendMessage("OnTriggerEnter2D", new GameObject().AddComponent<Collider2D>());
        Assert.Equal(1, logic.userScore);
        Frame("restart");
        Assert.Equal(0, logic.userScore);
        Assert.Single(Pipes(GameObject.scene));
    }
}
