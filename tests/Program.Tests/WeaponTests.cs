/*
 * Checks the player's weapons through the shared Game harness. Each test starts a fresh game with
 * the enemy kept, advances a number of steps with keys held, and inspects the bullets and shells
 * that appear. Shoot finds new bullets by comparing the bullets before and after a shot, so the
 * tests wait between calls while the options reload.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WeaponTests : Game
{
    public WeaponTests()
    {
        Start();
        KeepEnemy();
    }

    // one shot from each option that fires: the options wait ten fixed steps between shots
    static PlayerBulletScript[] Shoot()
    {
        // Bullets still alive from earlier shots are in this snapshot, so Except leaves only the
        // bullets fired by this call.
        var before = All<PlayerBulletScript>();
        Play(2, KeyCode.Mouse0);
        Play(1);
        return All<PlayerBulletScript>().Except(before).ToArray();
    }

    [Fact]
    public void Mouse0FiresBulletsFromShotStartTowardTheMouseEachLeavingTwoShells()
    {
        // A mouse point straight above the player gives the 90 degree angle and the x near 0
        // asserted below.
        Engine.mouse = new Vector3(640, 720, 0);
        Play(30);
        var bullet = Assert.Single(Shoot());

        Assert.Equal(90, bullet.transform.eulerAngles.z, 0);
        Assert.Equal(0, bullet.transform.position.x, 1);
        Assert.InRange(bullet.transform.position.y, 1, 2.5f);
        // A single bullet was fired, so its two shells are all the debris there is.
        Assert.Equal(2, All<DebriScript>().Length);

        // the next shot goes where the mouse is now, before the sprite has turned
        Play(12);
        AimEast();
        Assert.InRange(Shoot()[0].transform.right.x, 0.95f, 1);
    }

    [Fact]
    public void ABulletDiesAtAWallAndAtTheEndOfItsLife()
    {
        AimEast();
        Play(30);
        var bullet = Shoot()[0];
        // After 36 steps the first bullet is gone because it reached the east wall.
        Play(36);
        Assert.True(bullet == null);

        UnityEngine.Object.Destroy(GameObject.Find("Wall East"));
        Play(10);
        bullet = Shoot()[0];
        Play(50);
        // With the wall removed, the bullet passes x 13 and dies only at the end of its life, ten
        // steps later.
        Assert.True(bullet.transform.position.x > 13);
        Play(10);
        Assert.True(bullet == null);
    }

    [Fact]
    public void AShotgunInASlotFiresThreeAndAMissileAMissileThatTurnsTowardTheMouse()
    {
        AimEast();
        WalkTo(-3, -2.1f);
        Play(1, KeyCode.E);
        Play(1);
        Assert.Equal(Upgrade.UpgradeGun.Shotgun, Player.inventoryArray[0].gun);
        // Four bullets: three from the shotgun and one from the other option.
        Assert.Equal(4, Shoot().Length);

        WalkTo(3, -2.1f);
        Play(1, KeyCode.E);
        Play(12);
        var shots = Shoot();
        var missile = Assert.Single(shots, b => b.isMissile);
        Assert.Equal(4, shots.Length);

        Engine.mouse = new Vector3(640, 720, 0);
        float before = missile.transform.right.y;
        Play(5);
        // Within five steps the missile's heading turns more than half a unit toward the mouse
        // above.
        Assert.True(missile.transform.right.y > before + 0.5f);
    }
}
