using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// the shop, the inventory and the HUD
public class ShopTests : Game
{
    // seed 7 stocks HP UP +3 for 30 at (-2, 4) and DMG UP +2 for 20 at (2, 4); seed 1 a HEAL +3 for 19 at (2, 4)
    void Open(int seed = 7)
    {
        Start(seed: seed);
        KeepEnemy();
    }

    /// <summary>
    /// Stops at y 3.1, below the stock at y 4, then presses E for one frame and waits two more.
    /// </summary>
    void BuyAt(float x)
    {
        WalkTo(x, 3.1f);
        Play(1, KeyCode.E);
        Play(2);
    }

    [Fact]
    public void EachSpawnerStocksOneItem()
    {
        Open();
        var stock = All<GameObject>().Where(o => o.name.EndsWith("UP(Clone)") || o.name == "HEAL(Clone)");

        Assert.Equal(new[] { -2f, 2f }, stock.Select(o => o.transform.position.x).OrderBy(x => x));
    }

    [Fact]
    public void BuyingAnUpgradeWithEnoughCoinsPaysFillsASlotAndRaisesTheStat()
    {
        Open();
        Player.CoinGain(25);
        WalkTo(2, 3.1f);
        Assert.True(Find<Renderer>("E Text").enabled);
        Play(1, KeyCode.E);
        Play(1);

        // 25 coins less the price of 20 leaves 5, and the damage rises from 1 by 2 to 3.
        Assert.Equal(5, Player.coinAmount);
        Assert.Equal(Upgrade.UpgradeType.Damage, Player.inventoryArray[0].type);
        Assert.Equal(3, Player.bulletDamage);
        Assert.True(GameObject.Find("DMG UP(Clone)") == null);
    }

    [Fact]
    public void TooFewCoinsOrAFullInventoryBuyNothing()
    {
        Open();
        Player.CoinGain(19);
        // 19 coins are one short of the 20 the DMG UP costs.
        BuyAt(2);
        Assert.Equal(19, Player.coinAmount);
        Assert.Null(Player.inventoryArray[0]);

        Player.CoinGain(100);
        // Three pickups fill every slot; the player is still by the DMG UP, so E now fails for
        // lack of room and the coins stay at 19 + 100 = 119.
        for (int i = 0; i < 3; i++)
            Player.PickupItem(new Upgrade());
        Play(1, KeyCode.E);
        Play(1);
        Assert.Equal(119, Player.coinAmount);
        Assert.Equal(1, Player.bulletDamage);
        Assert.NotNull(GameObject.Find("DMG UP(Clone)"));
    }

    [Fact]
    public void AHealPaysAndRestoresHpUpToTheMax()
    {
        Open(1);
        Player.CoinGain(40);
        Player.TakeDamage(2);
        BuyAt(2);

        // 40 less 19 leaves 21, and 8 HP plus 3 stops at the maximum of 10.
        Assert.Equal(21, Player.coinAmount);
        Assert.Equal(10, Player.PlayerHealth);
    }

    [Fact]
    public void CloseToTheShopkeeperTheEPromptShowsAndEShowsAndFadesHisBubble()
    {
        Open();
        var bubble = Find<SpriteRenderer>("Speech Bubble");
        Assert.False(Find<Renderer>("E Text 2").enabled);
        WalkTo(0, 4.5f);
        Assert.True(Find<Renderer>("E Text 2").enabled);

        // The first E fades the bubble in, and the second fades it out.
        Play(1, KeyCode.E);
        Play(30);
        Assert.True(bubble.color.a >= 0.99f);
        Assert.NotNull(bubble.sprite);
        Play(1, KeyCode.E);
        Play(30);
        Assert.True(bubble.color.a <= 0.01f);
    }

    [Fact]
    public void TheHudShowsCoinsFloorHpAndSlots()
    {
        Open();
        Player.CoinGain(25);
        Player.TakeDamage(5);
        BuyAt(2);
        var bar = Find<Image>("Colored Healthbar");

        var texts = new[] { "Coin Text", "Floor Text", "HP Text", "Slot 1 Text", "Slot 2 Text" }.Select(n => Find<Text>(n).text);
        // 25 - 20 = 5 coins and 10 - 5 = 5 HP, so the bar is half full and its colour sits halfway
        // between red and green.
        Assert.Equal(new[] { "Coins Collected: 5", "Floor 1", "HP: 5 / 10", "DMG +2", "EMPTY" }, texts);
        Assert.Equal(0.5f, bar.fillAmount);
        Assert.Equal(0.5f, bar.color.r, 3);
        Assert.Equal(0.5f, bar.color.g, 3);
        Assert.Equal(new Color(1, 0, 0), Find<Image>("Slot 1").color);
        Assert.Equal(new Color(1, 1, 1), Find<Image>("Slot 2").color);
    }

    [Fact]
    public void ADiscardButtonEmptiesItsSlotAndTakesTheStatBack()
    {
        Open();
        Player.CoinGain(20);
        BuyAt(2);
        // The discard takes the 2 damage back, so 3 returns to 1.
        Click("Discard 1");
        Play(1);

        Assert.Null(Player.inventoryArray[0]);
        Assert.Equal(1, Player.bulletDamage);
        Assert.Equal("EMPTY", Find<Text>("Slot 1 Text").text);
    }

    [Fact]
    public void ISlidesThePanelOutAndIn()
    {
        Open();
        var panel = Find<Animator>("UI Canvas");
        Play(1, KeyCode.I);
        Assert.Equal("UIMOVEOUT", panel.state);
        Assert.False(Find<UIPositionControl>("UI Canvas").isOnScreen);

        Play(1);
        Play(1, KeyCode.I);
        Assert.Equal("UIMOVEIN", panel.state);
    }
}
