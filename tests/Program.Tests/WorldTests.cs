/*
 * Checks the level itself through the same harness. Open loads a scene by style name, and each
 * test then advances steps and inspects objects found by name. The floor tests depend on timing: E
 * at the exit starts the fade, the floor count rises within fifty steps, and the next scene is
 * active about twelve steps later.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// breakable walls, the next floor, the camera and view
public class WorldTests : Game
{
    void Open(string style = "Style A")
    {
        Start(style);
        KeepEnemy();
    }

    [Fact]
    public void ABreakableWallShadesByHpAndBreaksIntoFourDebris()
    {
        Open();
        var wall = Find<BreakableScript>("Breakable Wall");
        var shades = new float[3];
        for (int i = 0; i < 3; i++)
        {
            // The shade is read before each hit. Full hp gives 0.9, then 0.7, then 0.6. The third
            // hit breaks the wall, so it had three hp.
            Play(1);
            shades[i] = wall.spriteRenderer.color.r;
            wall.TakeDamage(1);
        }
        Play(2);

        Assert.Equal(new[] { 0.9f, 0.7f, 0.6f }, shades);
        Assert.True(wall == null);
        Assert.Equal(4, All<DebriScript>().Length);
    }

    [Fact]
    public void TheCrateBreaksAtTheFirstHit()
    {
        Open();
        // Moving the crate four units east puts it in the path of the eastward shot.
        GameObject.Find("Crate").transform.position = new Vector3(4, 0, 0);
        AimEast();
        Play(20);
        Play(2, KeyCode.Mouse0);
        Play(20);

        Assert.Null(GameObject.Find("Crate"));
        // The name filter counts only the crate's four pieces and leaves the bullet's shells out.
        Assert.Equal(4, All<DebriScript>().Count(d => d.gameObject.name == "Debris(Clone)"));
    }

    [Fact]
    public void EAtTheExitFadesThenAfterASecondLoadsTheNextFloorKeepingThePlayerSet()
    {
        Open();
        var names = new[] { "Player Mask", "Player Sprite", "Main Camera", "MiniMapCam", "UI Canvas", "EventSystem" };
        var kept = names.Select(GameObject.Find).ToArray();
        WalkTo(5.2f, 0);
        Play(1, KeyCode.E);
        Assert.Equal("BlackFadeOUT", Find<Animator>("Fade Transition").state);
        Play(50);
        // The floor count has already risen before the scene change, which comes about twelve
        // steps later.
        Assert.Equal(1, Player.currentFloor);
        Play(12);

        Assert.Equal("Style A Next", SceneManager.GetActiveScene().name);
        Assert.Equal("Floor 2", Find<UnityEngine.UI.Text>("Floor Text").text);
        Assert.Equal(kept, names.Select(GameObject.Find));
        Assert.Single(All<GameManager>());
        Assert.Equal(16, chunks.Count);
        Assert.Equal(6, Find<EnemyScript>("Basic Enemy").MAXHP);
    }

    [Fact]
    public void InStyleBTheNextFloorPutsThePlayerBackAtTheStart()
    {
        Open("Style B");
        WalkTo(5.2f, 0);
        Play(1, KeyCode.E);
        // Seventy steps cover both the fade and the load.
        Play(70);

        Assert.Equal("Style B Next", SceneManager.GetActiveScene().name);
        Assert.Equal(Vector3.zero, Player.transform.position);
    }

    [Fact]
    public void TheCameraFollowsBetweenPlayerAndReticleWithTheShakeAddedAndTheMinimapFollows()
    {
        Open();
        AimEast();
        Play(10, KeyCode.W);
        var shake = Find<CameraShakeScript>("Main Camera");
        shake.shakeDuration = 0.2f;
        Play(1, KeyCode.W);
        var reticle = GameObject.Find("Reticle").transform;
        var miniMap = GameObject.Find("MiniMapCam").transform;
        // These are read before the last step because the camera and the minimap follow values
        // from the step before.
        var (aimed, offset, followed) = (reticle.position, shake.camTransform, miniMap.position);
        Play(1, KeyCode.W);

        var player = Player.transform.position;
        var camera = GameObject.Find("Main Camera").transform.position;
        Assert.True(offset.sqrMagnitude > 0);
        // The camera sits 15% of the way from the player to the old reticle, plus the shake offset
        // and a z of -10.
        Assert.True((camera - (Vector3.Lerp(player, aimed, 0.15f) + offset + new Vector3(0, 0, -10))).sqrMagnitude < 1e-6f);
        // The minimap moves 95% of the way to the player. With the player at x 1 and the old
        // minimap at x 0, the new x is 0.95, at a z of -37.
        Assert.True((miniMap.position - ((Vector3)Vector2.Lerp(player, followed, 0.05f) + new Vector3(0, 0, -37))).sqrMagnitude < 1e-6f);
        Vector2 mouse = Camera.main.ScreenToWorldPoint(Engine.mouse);
        Assert.Equal(mouse, (Vector2)reticle.position);
    }

    [Fact]
    public void TheInfoTextFadesInNearThePlayerAndOutAwayFromIt()
    {
        Open();
        var text = Find<TextMesh>("Info Text");
        Assert.Equal(0, text.color.a);

        // Twenty steps near the text are enough to fade it fully in, and twenty away are enough to
        // fade it out.
        WalkTo(0, 1);
        Play(20);
        Assert.True(text.color.a >= 0.99f);
        WalkTo(0, -2);
        Play(20);
        Assert.True(text.color.a <= 0.01f);
    }
}
