/*
 * Checks player movement, rolling, death and restart in a game with every enemy removed, so that
 * only the test's own damage counts.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Game
{
    public PlayerTests()
    {
        Start();
        // With no name given, KeepEnemy destroys every enemy.
        KeepEnemy();
    }

    [Fact]
    public void WasdMoveThePlayer()
    {
        Play(30, KeyCode.D);
        Play(30, KeyCode.W);
        Play(15, KeyCode.A);
        Play(6, KeyCode.S);

        // 5 units a second, each key its way
        var at = Player.transform.position;
        Assert.Equal(1.3f, at.x, 2);
        Assert.Equal(2f, at.y, 2);
        Assert.Null(Find<Animator>("Player Mask").state);
    }

    [Fact]
    public void SpaceWhileMovingRollsFartherAndDamageIsIgnoredMeanwhile()
    {
        // Six frames of walking alone would cover only 0.5 units, so passing 1.2 shows that the
        // roll moved the player farther.
        Play(6, KeyCode.D, KeyCode.Space);

        Assert.True(Player.transform.position.x > 1.2f);
        Assert.Equal("playerRoll", Find<Animator>("Player Mask").state);
        Player.TakeDamage(3);
        Assert.Equal(10, Player.PlayerHealth);
        Play(40);
        Player.TakeDamage(3);
        // Forty frames later the roll is over, and a hit of 3 takes 10 down to 7.
        Assert.Equal(7, Player.PlayerHealth);
    }

    [Fact]
    public void AtZeroHpTheGameEndsAndTheBodyNoLongerMoves()
    {
        Player.TakeDamage(10);
        Play(1);
        Play(30, KeyCode.D);

        Assert.True(Player.gameEnd);
        Assert.True(Find<Renderer>("Game End Text").enabled);
        // Holding D for 30 frames after death leaves the player at x 0.
        Assert.Equal(0, Player.transform.position.x);
        Assert.Equal("HP: 0 / 10", Find<UnityEngine.UI.Text>("HP Text").text);
    }

    [Fact]
    public void EAfterDeathRestartsAfreshWithTheOldPlayerSetGone()
    {
        var old = GameObject.Find("Player Mask");
        var oldCamera = GameObject.Find("Main Camera");
        Player.TakeDamage(10);
        Play(2);
        // E is pressed only after the end of the game is shown; two more frames let the scene load
        // end the frame it was asked for and then wake.
        Play(1, KeyCode.E);
        Play(2);

        Assert.Equal("Style A Start", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.True(old == null && oldCamera == null);
        Assert.Single(All<PlayerScript>());
        Assert.Single(All<CameraScript>());
        Assert.Equal(10, Player.PlayerHealth);
        Assert.False(Player.gameEnd);
    }
}
