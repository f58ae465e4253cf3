// The host's part that Unity's scene and prefab files would hold: lays out each scene as it loads,
// with plain values for the scripts' inspector fields.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Layout
{
    /// <summary>
    /// Layer number that Wall puts walls on. The bullet templates build their solid mask from the
    /// layer name "Environment" instead, through LayerMask.GetMask.
    /// </summary>
    public const int Environment = 8;
    readonly string style;
    /// <summary>
    /// Templates made once in the constructor and handed out to every scene's layout. Enemies,
    /// breakables and weapons receive references to these objects.
    /// </summary>
    readonly GameObject playerBullet, playerMissile, enemyBullet, enemyBulletLarge, enemyBulletSniper, goldCoin, silverCoin, debris;
    readonly GameObject[] shopItems;

    /// <summary>
    /// Builds every template before subscribing to sceneLoaded, so any scene laid out later can
    /// hand them out. The shell is made first because both player bullet templates take it. The
    /// style argument is read only when "Style A Start" loads.
    /// </summary>
    public Layout(string style = "Style A")
    {
        this.style = style;
        var shell = Debris("Shell", 2, 10);
        playerBullet = PlayerBullet("Player Bullet", shell, false);
        playerMissile = PlayerBullet("Player Missile", shell, true);
        enemyBullet = EnemyBullet("Enemy Bullet", 6, 1, false);
        enemyBulletLarge = EnemyBullet("Enemy Bullet Large", 4, 3, true);
        enemyBulletSniper = EnemyBullet("Enemy Bullet Sniper", 15, 2, false);
        goldCoin = Coin("Gold Coin", 10);
        silverCoin = Coin("Silver Coin", 5);
        debris = Debris("Debris", 5, 5);
        shopItems = new[] { Item("DMG UP", Upgrade.UpgradeType.Damage), Item("HP UP", Upgrade.UpgradeType.Health), Item("SPD UP", Upgrade.UpgradeType.Speed), Heal() };
        // Every scene load, in any mode, runs Lay with that scene's name. A scene loaded twice
        // gets a fresh set of objects each time.
        SceneManager.sceneLoaded += (scene, mode) => Lay(scene.name);
    }

    /// <summary>
    /// Scene names not tested here build nothing. The player, camera and HUD are made only on
    /// "Style A Start"; Next scenes call Level alone. Example: "Style B Next" loses " Next" and
    /// gives Level("Style B").
    /// </summary>
    void Lay(string scene)
    {
        if (scene == "Main Menu")
        {
            var play = Make("Play", 0, 0);
            // The object's own Button is given to MenuButtonScript as self. Program's click
            // command finds this object by the name "Play".
            play.AddComponent<MenuButtonScript>().self = play.AddComponent<Button>();
        }
        if (scene == "Style A Start")
        {
            PlayerSet();
            Level(style);
        }
        if (scene == "Style A Next" || scene == "Style B Next")
            Level(scene.Replace(" Next", ""));
    }

    /// <summary>
    /// The world position is the parent's world position plus (x, y, 0), and the parent's rotation
    /// is ignored. Example: Weapon at (0.5, 0) under Player Sprite at the origin puts Shot Start,
    /// offset 0.5, at (1, 0, 0).
    /// </summary>
    public static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        // Parenting happens before the position is written, so the value assigned next is a world
        // position on an object that is already parented.
        go.transform.parent = parent?.transform;
        go.transform.position = (parent == null ? Vector3.zero : parent.transform.position) + new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// With body set, the Rigidbody2D is added before the collider. Enemy and Debris read it back
    /// with GetComponent, so they depend on passing true. The collider is always square; Wall
    /// resizes it afterwards.
    /// </summary>
    static BoxCollider2D Box(GameObject go, float size, bool trigger, bool body)
    {
        if (body)
            go.AddComponent<Rigidbody2D>();
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(size, size);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// The text sits one unit above its parent. The shown flag sets the renderer's enabled flag,
    /// which Program's status line reports as on or off.
    /// </summary>
    static TextMesh Text(GameObject parent, string name, string text, bool shown)
    {
        var go = Make(name, 0, 1, parent);
        go.AddComponent<MeshRenderer>().enabled = shown;
        var mesh = go.AddComponent<TextMesh>();
        mesh.text = text;
        return mesh;
    }

    /// <summary>
    /// Player Mask is tagged Player and carries the collider, Rigidbody2D and PlayerScript. Player
    /// Sprite is a separate root that holds the weapon, and its PlayerSpriteScript receives the
    /// mask and the reticle.
    /// </summary>
    void PlayerSet()
    {
        var mask = Make("Player Mask", 0, 0, null, "Player");
        Box(mask, 1, false, true);
        var player = mask.AddComponent<PlayerScript>();
        player.playerAnim = mask.AddComponent<Animator>();
        player.eText = Text(mask, "E Text", "E", false);
        player.eText2 = Text(mask, "E Text 2", "E", false);
        player.gameEndText = Text(mask, "Game End Text", "GAME OVER - press E", false);
        player.MaxPlayerHealth = 10;
        player.PlayerMoveSpeed = 5;
        player.PlayerRollMulti = 3;

        var sprite = Make("Player Sprite", 0, 0);
        sprite.AddComponent<DontDestroyOnLoad>();
        var weapon = Make("Weapon", 0.5f, 0, sprite);
        var shotStart = Make("Shot Start", 0.5f, 0, weapon).transform;
        player.weaponScript = weapon.AddComponent<WeaponScript>();
        player.weaponScript.shotStart = shotStart;
        player.weaponScript.PlayerBullet = playerBullet;
        // Slot indexes 0, 1 and 2 pair with left, center and right. All three options share one
        // Shot Start and start with UseBullet set to the plain player bullet; the missile template
        // is stored beside it.
        string[] options = { "left", "center", "right" };
        for (int slot = 0; slot < 3; slot++)
        {
            var option = Make("Option " + options[slot], 0, 0, weapon);
            var gun = option.AddComponent<SpecificWeaponScript>();
            gun.optionName = options[slot];
            gun.checkSlot = slot;
            gun.UseBullet = gun.PlayerBullet = playerBullet;
            gun.PlayerMissile = playerMissile;
            gun.shotStart = shotStart;
            gun.self = option;
            gun.waitTime = 10;
        }

        var camera = Make("Main Camera", 0, 0, null, "MainCamera");
        // The camera sits 10 units back on z from the layout's objects, which all lie at z = 0.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraScript>();
        camera.AddComponent<CameraShakeScript>();
        camera.AddComponent<DontDestroyOnLoad>();
        var reticle = Make("Reticle", 0, 0, camera);
        reticle.AddComponent<ReticleScript>();
        var spriteScript = sprite.AddComponent<PlayerSpriteScript>();
        spriteScript.playerMask = mask;
        spriteScript.playerReticle = reticle;

        var miniMap = Make("MiniMapCam", 0, 0);
        miniMap.AddComponent<Camera>();
        miniMap.AddComponent<MiniMapCamScript>();
        miniMap.AddComponent<DontDestroyOnLoad>();

        var canvas = Make("UI Canvas", 0, 0);
        var ui = canvas.AddComponent<UIScript>();
        ui.coinTextDisplay = Make("Coin Text", 0, 0, canvas).AddComponent<Text>();
        ui.floorNumberDisplay = Make("Floor Text", 0, 0, canvas).AddComponent<Text>();
        ui.healthBarText = Make("HP Text", 0, 0, canvas).AddComponent<Text>();
        ui.HPMaxColor = new Color(0, 1, 0);
        ui.HPMinColor = new Color(1, 0, 0);
        // The arrays keep each UI slot, its text and its discard button at one index. The tuple
        // assignments below spread indexes 0 to 2 over SLOT1 to SLOT3 and over DISCARD0 to
        // DISCARD2.
        var slots = new GameObject[3];
        var texts = new Text[3];
        var discards = new Button[3];
        for (int i = 0; i < 3; i++)
        {
            slots[i] = Make("Slot " + (i + 1), 0, 0, canvas);
            slots[i].AddComponent<Image>();
            texts[i] = Make("Slot " + (i + 1) + " Text", 0, 0, canvas).AddComponent<Text>();
            discards[i] = Make("Discard " + (i + 1), 0, 0, canvas).AddComponent<Button>();
        }
        (ui.SLOT1UI, ui.SLOT2UI, ui.SLOT3UI) = (slots[0], slots[1], slots[2]);
        (ui.SLOT1TEXT, ui.SLOT2TEXT, ui.SLOT3TEXT) = (texts[0], texts[1], texts[2]);
        (ui.DISCARD0, ui.DISCARD1, ui.DISCARD2) = (discards[0], discards[1], discards[2]);
        // The Animator goes on the canvas itself and is handed to UIPositionControl.
        canvas.AddComponent<UIPositionControl>().UICONTROLLER = canvas.AddComponent<Animator>();
        canvas.AddComponent<HPBARScript>();
        Make("HPPAR", 0, 0, canvas);
        Make("Colored Healthbar", 0, 0, canvas).AddComponent<Image>();
        Make("Fade Transition", 0, 0, canvas).AddComponent<Animator>();

        // The sprite, camera, mini-map camera and EventSystem get a DontDestroyOnLoad component
        // here; the mask and the canvas get none.
        Make("EventSystem", 0, 0).AddComponent<DontDestroyOnLoad>();
    }

    /// <summary>
    /// The walls enclose the room. North and South span x from -13.5 to 13.5 at y = ±9, and West
    /// and East span y from -9.5 to 9.5 at x = ±13. That leaves an inside of x -12.5 to 12.5 and y
    /// -8.5 to 8.5. The Game Manager and the exit both receive genStyle.
    /// </summary>
    void Level(string genStyle)
    {
        Make("Game Manager", 0, 0).AddComponent<GameManager>().genStyle = genStyle;
        Wall("Wall North", 0, 9, 27, 1);
        Wall("Wall South", 0, -9, 27, 1);
        Wall("Wall West", -13, 0, 1, 19);
        Wall("Wall East", 13, 0, 1, 19);
        // Both breakables start at 3 HP; only the crate has instaBreak set.
        Breakable("Breakable Wall", -3, -6, false);
        Breakable("Crate", 3, -6, true);

        // Speed and check distance for each type: basic 1.5 and 6, tank 0.8 and 6, sniper 1 and
        // 12, jumper 3 and 5.
        Enemy("Basic Enemy", 9, 5, EnemyScript.EnemyType.basic, 1.5f, 6);
        Enemy("Tank Enemy", -9, 5, EnemyScript.EnemyType.tank, 0.8f, 6);
        Enemy("Sniper Enemy", 9, -6, EnemyScript.EnemyType.sniper, 1, 12);
        Enemy("Jumper Enemy", -9, -6, EnemyScript.EnemyType.jumper, 3, 5);

        var keeper = Make("Shop Keeper", 0, 6);
        var shop = keeper.AddComponent<ShopKeeperScript>();
        // The bubble sits 1.5 above the keeper, at (0, 7.5), the same place as Info Text. Its four
        // sprites are blank new Sprite objects.
        shop.speechBubble = Make("Speech Bubble", 0, 1.5f, keeper);
        shop.speechBubble.AddComponent<SpriteRenderer>();
        shop.speechBubble.AddComponent<FixRotation>();
        (shop.bubble1, shop.bubble2, shop.bubble3, shop.bubble4) = (new Sprite(), new Sprite(), new Sprite(), new Sprite());
        foreach (var x in new[] { -2f, 2f })
        {
            // Two spawners, at (-2, 4) and (2, 4), get the same four shop templates, in the order
            // DMG UP, HP UP, SPD UP, HEAL.
            var spawner = Make("Shop Spawner", x, 4).AddComponent<ShopSpawnerScript>();
            (spawner.DMGUP, spawner.HPUP, spawner.SPDUP, spawner.HEAL) = (shopItems[0], shopItems[1], shopItems[2], shopItems[3]);
        }
        var info = Make("Info Text", 0, 7.5f);
        info.AddComponent<InfoTextScript>().infoRend = info.AddComponent<TextMesh>();
        info.GetComponent<TextMesh>().text = "SHOP";

        // Unlike the shop templates, these two are scene objects made with Make. Their type is
        // Empty, and the gun kind is set on the returned UpgradeItemScript.
        Item(Make("Shotgun", -3, -3), Upgrade.UpgradeType.Empty).upgradeGun = Upgrade.UpgradeGun.Shotgun;
        Item(Make("Missile", 3, -3), Upgrade.UpgradeType.Empty).upgradeGun = Upgrade.UpgradeGun.Missile;

        var exit = Make("Exit", 6, 0);
        // A trigger collider with no Rigidbody2D.
        Box(exit, 1, true, false);
        exit.AddComponent<NextLevelScript>().genStyle = genStyle;
    }

    public static GameObject Wall(string name, float x, float y, float width, float height)
    {
        var wall = Make(name, x, y, null, "Wall");
        wall.layer = Environment;
        wall.AddComponent<SpriteRenderer>();
        wall.AddComponent<BuildWallScript>();
        // The square collider from Box is stretched to width by height, for example 27 by 1 for
        // Wall North.
        Box(wall, 1, false, false).size = new Vector2(width, height);
        return wall;
    }

    void Breakable(string name, float x, float y, bool instaBreak)
    {
        // The object is tagged "Breakable Wall" whether it is the wall or the crate. Its collider
        // is solid and has no Rigidbody2D.
        var wall = Make(name, x, y, null, "Breakable Wall");
        Box(wall, 1, false, false);
        var breakable = wall.AddComponent<BreakableScript>();
        breakable.HP = 3;
        breakable.debris = debris;
        breakable.spriteRenderer = wall.AddComponent<SpriteRenderer>();
        breakable.instaBreak = instaBreak;
    }

    void Enemy(string name, float x, float y, EnemyScript.EnemyType type, float speed, float checkDistance)
    {
        var go = Make(name, x, y, null, "Enemy");
        // A trigger collider with a Rigidbody2D, which EnemyRigidbody then picks up.
        Box(go, 1, true, true);
        var enemy = go.AddComponent<EnemyScript>();
        enemy.enemyType = type;
        enemy.movementSpeed = speed;
        enemy.checkDistance = checkDistance;
        enemy.EnemyRigidbody = go.GetComponent<Rigidbody2D>();
        (enemy.EnemyBullet, enemy.EnemyBulletLarge, enemy.EnemyBulletSniper) = (enemyBullet, enemyBulletLarge, enemyBulletSniper);
        (enemy.GoldCoin, enemy.SilverCoin) = (goldCoin, silverCoin);
        // The HP text starts empty and shown, with FixRotation added to its object.
        enemy.HPTEXT = Text(go, "HP Text", "", true);
        enemy.HPTEXT.gameObject.AddComponent<FixRotation>();
        enemy.sniperSightRender = go.AddComponent<LineRenderer>();
        enemy.maxLineWidth = 0.1f;
        Make(name + " Sprite", 0, 0, go).AddComponent<BasicEnemySpriteScript>();
    }

    /// <summary>
    /// Used for both the scene items and the shop templates. The TextMesh goes on the item itself,
    /// not on a child as in Text.
    /// </summary>
    static UpgradeItemScript Item(GameObject item, Upgrade.UpgradeType type)
    {
        Box(item, 1, false, false);
        var upgrade = item.AddComponent<UpgradeItemScript>();
        upgrade.upgradeType = type;
        upgrade.itemInfo = item.AddComponent<TextMesh>();
        return upgrade;
    }

    /// <summary>
    /// Shop templates come from Engine.Prefab rather than from Make.
    /// </summary>
    static GameObject Item(string name, Upgrade.UpgradeType type) => Item(Engine.Prefab(name), type).gameObject;

    /// <summary>
    /// Built like an upgrade item, but with an HpPickupScript marked as a shop item.
    /// </summary>
    static GameObject Heal()
    {
        var heal = Engine.Prefab("HEAL");
        Box(heal, 1, false, false);
        var pickup = heal.AddComponent<HpPickupScript>();
        pickup.shopItem = true;
        pickup.itemInfo = heal.AddComponent<TextMesh>();
        return heal;
    }

    /// <summary>
    /// The bullet and missile templates differ only in name and isMissile. Both share the given
    /// shell and have a 0.3 trigger collider with a Rigidbody2D.
    /// </summary>
    static GameObject PlayerBullet(string name, GameObject shell, bool isMissile)
    {
        var bullet = Engine.Prefab(name);
        Box(bullet, 0.3f, true, true);
        var script = bullet.AddComponent<PlayerBulletScript>();
        script.LifeTime = 1;
        script.Distance = 0.2f;
        script.whatIsSolid = LayerMask.GetMask("Environment");
        script.camShake = 0.02f;
        script.bulletShell = shell;
        script.isMissile = isMissile;
        return bullet;
    }

    /// <summary>
    /// Large bullets get a 0.6 collider, the others 0.3. From the constructor: normal speed 6 and
    /// damage 1, large 4 and 3, sniper 15 and 2. Every one is tagged Bullet and has a LifeTime of
    /// 3, against the player bullets' 1.
    /// </summary>
    static GameObject EnemyBullet(string name, float speed, int damage, bool isLarge)
    {
        var bullet = Engine.Prefab(name);
        bullet.tag = "Bullet";
        Box(bullet, isLarge ? 0.6f : 0.3f, true, true);
        var script = bullet.AddComponent<EnemyBulletScript>();
        script.BulletSpeed = speed;
        script.damage = damage;
        script.LifeTime = 3;
        script.Distance = 0.2f;
        script.whatIsSolid = LayerMask.GetMask("Environment");
        script.isLarge = isLarge;
        return bullet;
    }

    /// <summary>
    /// Gold is worth 10 and silver 5.
    /// </summary>
    static GameObject Coin(string name, float value)
    {
        var coin = Engine.Prefab(name);
        Box(coin, 0.5f, true, true);
        coin.AddComponent<CoinScript>().CoinValue = value;
        return coin;
    }

    /// <summary>
    /// The collider is solid and gets a Rigidbody2D, which rb2D reads back. Shell uses force 2 and
    /// rotation speed 10; Debris uses 5 and 5.
    /// </summary>
    static GameObject Debris(string name, float force, float rotationSpeed)
    {
        var piece = Engine.Prefab(name);
        var debri = piece.AddComponent<DebriScript>();
        debri.col2D = Box(piece, 0.2f, false, true);
        debri.rb2D = piece.GetComponent<Rigidbody2D>();
        debri.force = force;
        debri.rotationSpeed = rotationSpeed;
        return piece;
    }
}
