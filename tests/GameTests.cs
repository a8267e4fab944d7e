/*
 * xUnit tests that drive Play.Command with the lines a player would type and compare the returned
 * scene line, or inspect the scene's objects directly. The scene list, held keys, object list and
 * GlobalControl.Instance are all static, so the constructor resets them before each test and
 * reopens MainMenu. Run hands back only the last line's result; earlier lines just advance the
 * game.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the example's scenes with its typed commands. One class: the stand-in's state is static.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        // Objects marked kept outlive a scene load, so the previous Instance's object is removed
        // and the static cleared before Open builds MainMenu anew.
        if (GlobalControl.Instance != null)
        {
            Object.Destroy(GlobalControl.Instance.gameObject);
            GlobalControl.Instance = null;
        }
        Play.Open();
    }

    /// <summary>
    /// With no lines the result is null.
    /// </summary>
    static string Run(params string[] lines)
    {
        string shown = null;
        foreach (string line in lines)
        {
            shown = Play.Command(line);
        }
        return shown;
    }

    [Fact]
    public void StartGameLoadsTheFirstLevelAtScoreZero()
    {
        Assert.Equal("Level01: Score: 0 | player (0.00, 0.00, 0.00)", Run("StartGame"));
    }

    [Fact]
    public void KeysPushThePlayerEachWayAtTheStepAfterTheyAreRead()
    {
        // A change of 0.20 in z over one frame means a z velocity of 10, since Frame adds velocity
        // times deltaTime 0.02; the frame that reads W still leaves z at 0.
        Assert.Equal("Level01: Score: 0 | player (0.00, 0.00, 0.00)", Run("StartGame", "W"));
        Assert.Equal("Level01: Score: 0 | player (0.00, 0.00, 0.20)", Run("-"));
        Assert.Equal("Level01: Score: 0 | player (0.08, 0.00, 0.60)", Run("D", "-"));
        Assert.Equal("Level01: Score: 0 | player (0.16, 0.00, 0.92)", Run("AS", "-"));
    }

    [Fact]
    public void ScoreIsZLessOneHundredForEachObstacleHit()
    {
        // Ten held frames and twenty released ones leave z at 49.00, and the score shown is 49.
        Assert.Equal("Level01: Score: 49 | player (0.00, 0.00, 49.00)", Run("StartGame", "W 10", "- 20"));
        // One Obstacle hit turns z 51 into score 51 - 100 = -49; a Ground hit adds no further
        // hundred (53 - 100 = -47).
        Assert.Equal("Level01: Score: -49 | player (0.00, 0.00, 51.00)", Run("hit Obstacle"));
        Assert.Equal("Level01: Score: -47 | player (0.00, 0.00, 53.00)", Run("hit Ground"));
    }

    [Fact]
    public void OnlyThePlayerFinishesAndCreditsShowTheSumOfTheLevels()
    {
        Run("StartGame", "W 10", "- 20");
        // A collider tagged Obstacle entering the end trigger must not finish the level: the next
        // frame still shows Level01.
        Object.FindObjectOfType<EndTrigger>().OnTriggerEnter(new GameObject { tag = "Obstacle" }.AddComponent<Collider>());
        Assert.Equal("Level01: Score: 51 | player (0.00, 0.00, 51.00)", Run("-"));
        Assert.Equal("LevelComplete: 51", Run("finish"));
        Assert.Equal("Level02: Score: 69 | player (0.00, 0.00, 69.60)", Run("StartGame", "W 8", "- 40"));
        // The credits total 120 is the two level scores 51 + 69.
        Assert.Equal("Credits: 120", Run("finish"));
    }

    [Fact]
    public void FallingOffStartsTheSameLevelAgain()
    {
        // The fall sets y to -2; after the next frame Level01 is rebuilt with the player back at
        // the origin and score 0.
        Assert.Equal("Level01: Score: 0 | player (0.00, 0.00, 0.00)", Run("StartGame", "W 10", "fall", "-"));
    }

    [Fact]
    public void OneGlobalControlLivesAcrossSceneLoads()
    {
        GlobalControl first = GlobalControl.Instance;
        Run("StartGame", "finish");
        // Assert.Single fails if a second GlobalControl appeared during the two loads.
        Assert.Same(first, Assert.Single(Object.FindObjectsOfType<GlobalControl>()));
    }

    [Fact]
    public void CameraKeepsItsOffsetFromThePlayer()
    {
        Run("StartGame", "WD 10");
        FollowPlayer camera = Object.FindObjectOfType<FollowPlayer>();
        // Vector3 is a struct without an Equals override, so this compares x, y and z by value.
        Assert.Equal(camera.player.position + camera.offset, camera.transform.position);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        // Menu scenes have no Text, so the line ends right after the colon.
        Assert.Equal("Instructions: ", Run("GoToInstructionMenu"));
        Assert.Equal("MainMenu: ", Run("GoToMainMenu"));
    }

    [Fact]
    public void RestartGameClearsBothTotals()
    {
        Assert.Equal("MainMenu: ", Run("StartGame", "W 10", "finish", "RestartGame"));
        Assert.Equal(0, GlobalControl.Instance.levelScoreTotal);
        Assert.Equal(0, GlobalControl.Instance.gameScoreTotal);
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        Run("StartGame", "finish", "StartGame", "finish", "Quit");
        Assert.True(Application.hasQuit);
    }
}
