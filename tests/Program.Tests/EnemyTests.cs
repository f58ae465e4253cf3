/*
 * Checks enemy behaviour in a freshly started game: hit points by type, which bullet each type
 * fires and at what range, the sniper's sight line and a wall that blocks it, the jumper's one
 * hit, damage in both directions, camera shake and coin drops. Each test calls KeepEnemy to
 * destroy every enemy but the one it needs and set it on the x axis, then steps frames with Play
 * and reads the results through Find and All.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// enemies, combat and loot
public class EnemyTests : Game
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from Engine.Reset and the
    /// default style and seed.
    /// </summary>
    public EnemyTests() => Start();

    // the enemy bullets seen over those frames
    static HashSet<string> BulletsFor(int frames)
    {
        // Names are gathered every frame because a bullet can be fired and destroyed between two
        // checks; the set keeps each name once, so one kind of bullet gives one entry.
        var seen = new HashSet<string>();
        for (int i = 0; i < frames; i++)
        {
            Play(1);
            seen.UnionWith(All<EnemyBulletScript>().Select(b => b.gameObject.name));
        }
        return seen;
    }

    [Fact]
    public void HpScalesWithTheFloorByTypeAndItsTextShowsIt()
    {
        // ToDictionary throws on a repeated key, so this also requires that at most one enemy of
        // each type is alive at the start.
        var hp = All<EnemyScript>().ToDictionary(e => e.enemyType, e => e.MAXHP);

        Assert.Equal(new[] { 3, 10, 2, 4 }, new[] { EnemyScript.EnemyType.basic, EnemyScript.EnemyType.tank, EnemyScript.EnemyType.sniper, EnemyScript.EnemyType.jumper }.Select(t => hp[t]));
        var tank = Find<EnemyScript>("Tank Enemy");
        Assert.Equal("HP: 10 / 10", tank.HPTEXT.text);
        // the HP Text stays upright while its enemy turns to the player
        Assert.Equal((true, 0.0), (tank.transform.eulerAngles.z > 1, System.Math.Round(tank.HPTEXT.transform.eulerAngles.z) % 360));
    }

    [Theory]
    [InlineData("Basic Enemy", "Enemy Bullet(Clone)")]
    [InlineData("Tank Enemy", "Enemy Bullet Large(Clone)")]
    public void BasicAndTankShootAtAClosePlayerOnly(string enemy, string bullet)
    {
        // At x 12 the enemy is out of range, so 120 frames give no bullets; moved to x 3 it must
        // fire only its own kind of bullet within 150 frames.
        KeepEnemy(enemy, 12, 0);
        Assert.Empty(BulletsFor(120));

        GameObject.Find(enemy).transform.position = new Vector3(3, 0, 0);
        Assert.Equal(new[] { bullet }, BulletsFor(150));
        Assert.True(Player.PlayerHealth < 10);
    }

    [Fact]
    public void TheSniperShootsAndDrawsItsSightLineToAPlayerInSight()
    {
        KeepEnemy("Sniper Enemy", 8, 0);
        Play(150);
        var sniper = Find<EnemyScript>("Sniper Enemy");

        Assert.True(sniper.isPlayerVis);
        // The sight line runs from the sniper to the player while the player is visible.
        Assert.Equal(sniper.transform.position, sniper.sniperSightRender.GetPosition(0));
        Assert.Equal(Player.transform.position, sniper.sniperSightRender.GetPosition(1));
        Assert.True(Player.PlayerHealth <= 8);
    }

    [Fact]
    public void AWallOnTheEnvironmentLayerHidesThePlayer()
    {
        KeepEnemy("Sniper Enemy", 8, 0);
        // The wall at x 4 stands between the sniper at x 8 and the player, so the line's far end
        // falls back onto the sniper itself.
        Layout.Wall("Wall", 4, 0, 1, 6);
        Play(2);
        var sniper = Find<EnemyScript>("Sniper Enemy");

        Assert.False(sniper.isPlayerVis);
        Assert.Equal(sniper.transform.position, sniper.sniperSightRender.GetPosition(1));
        // nor does the sniper shoot through it
        Assert.Empty(BulletsFor(150));
    }

    [Fact]
    public void TheJumperRushesAClosePlayerHitsForFiveAndDies()
    {
        KeepEnemy("Jumper Enemy", 2, 0);
        // Steps one frame at a time, up to 600, and stops as soon as no enemy is left.
        for (int i = 0; i < 600 && All<EnemyScript>().Length > 0; i++)
            Play(1);

        Assert.Empty(All<EnemyScript>());
        // The jumper dies by its own hit and leaves no coin; the player ends at 10 - 5 = 5.
        Assert.Empty(All<CoinScript>());
        Assert.Equal(5, Player.PlayerHealth);
    }

    [Fact]
    public void APlayerBulletLowersAnEnemysHealthByBulletDamage()
    {
        KeepEnemy("Tank Enemy", 4, 0);
        Player.bulletDamage = 3;
        AimEast();
        Play(20);
        Play(2, KeyCode.Mouse0);
        // Health ends at 7, which is 10 less one hit of 3, so the two frames with Mouse0 held must
        // land exactly one bullet, and it must be gone afterwards.
        Play(20);

        Assert.Equal(7, Find<EnemyScript>("Tank Enemy").health);
        Assert.Empty(All<PlayerBulletScript>());
    }

    [Fact]
    public void AnEnemyBulletLowersThePlayersHpByItsDamageAndShakesTheCamera()
    {
        KeepEnemy("Basic Enemy", 3, 0);
        // Waits for the first hit, at most 300 frames; a basic bullet takes 10 down to 9.
        for (int i = 0; i < 300 && Player.PlayerHealth == 10; i++)
            Play(1);
        var shake = Find<CameraShakeScript>("Main Camera");

        Assert.Equal(9, Player.PlayerHealth);
        Assert.True(shake.shakeDuration > 0);
        // Adding 1 and then stepping one frame must leave exactly 0.25, so the test expects the
        // duration to be set again rather than counted down from the raised value.
        shake.shakeDuration += 1;
        Play(1);
        Assert.Equal(0.25f, shake.shakeDuration);
    }

    [Fact]
    public void ADeadEnemyDropsACoinThatFliesToThePlayerAndAddsItsValue()
    {
        KeepEnemy("Sniper Enemy", 5, 0);
        // Two damage kills the sniper; its coin exists one frame later.
        Find<EnemyScript>("Sniper Enemy").TakeDamage(2);
        Play(1);
        var coin = Assert.Single(All<CoinScript>());
        // The value is read before the coin flies to the player and is destroyed.
        float value = coin.CoinValue;
        Play(120);

        Assert.Empty(All<EnemyScript>());
        Assert.True(coin == null);
        Assert.Equal(value, Player.coinAmount);
        Assert.Equal("Coins Collected: " + value, Find<UnityEngine.UI.Text>("Coin Text").text);
    }
}
