// Stands in for the engine's scene files, which are not written: builds the game's three scenes and
// its prefabs in code, with the objects, names, tags, components and links that the scripts look up.
// Art is left out; art-only prefabs are blank placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register has to run before the first scene load: it gives EngineHost the three scene builders
/// and the prefabs, and it fills the static fields below, which Game_Play_kit later hands to its
/// scripts as prefab links.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Objects made through New all start at this depth. Player sets its own position again with
    /// the same Z.
    /// </summary>
    const float Z = 88.6f;
    /// <summary>
    /// These are the same objects that were registered with AddPrefab, so they stay detached from
    /// the scene while the scripts hold them as templates.
    /// </summary>
    static GameObject bullet;
    static GameObject[] enemyCars, scenery, hurdles;

    public static void Register()
    {
        // A builder runs every time EngineHost loads its scene, after the previous scene's root
        // objects are destroyed, so each load makes fresh objects.
        EngineHost.AddScene("Splash", () => New("Splash", null).AddComponent<Splash_Script>());
        EngineHost.AddScene("Main_Manue", Main_Manue);
        EngineHost.AddScene("Game_Play_kit", Game_Play_kit);

        // Player() runs here for the prefab and again in Game_Play_kit for the car in the scene.
        // These are two separate objects with the same name and tag.
        EngineHost.AddPrefab("Player_1", Player());
        // Unlike the bosses made by Boss<T>, this one keeps the tag Big_Boss_1 and an enabled
        // Randmly_mov. Once it is in the scene, Program's loop picks it as a bullet target.
        var boss = Body("enm_car_boos", "Big_Boss_1");
        boss.AddComponent<Randmly_mov>();
        boss.AddComponent<gnrt_laser_fir>();
        boss.AddComponent<Collision_Handler>();
        EngineHost.AddPrefab("enm_car_boos", boss);
        Boss<Boss_Car_five_fire>("enm_car5");
        Boss<Boss_Car_six_fire>("enm_car6");
        Boss<Boss_Car_Seven_fire>("enm_car7");
        Boss<Boss_Car_Eight_fire>("enm_car8");
        Boss<Boss_Car_Nine_handel>("enm_car9");
        Boss<Boss_car_name_changer>("enm_car10");
        EngineHost.AddPrefab("coin_award", Pickup("coin_award", "Coin_Collect"));
        EngineHost.AddPrefab("magnate", Pickup("magnate", "Magnete_coin"));
        EngineHost.AddPrefab("bomb", Pickup("bomb", "Big_Bomb"));
        // The Rigidbody lets EngineHost.Step move the fire by its velocity each frame while it is
        // active.
        var fire = Body("Enim_fire_8", "Enim_Boss_Fire");
        fire.AddComponent<Rigidbody>();
        fire.AddComponent<FireVelocity>();
        fire.AddComponent<Collision_Handler>();
        EngineHost.AddPrefab("Enim_fire_8", fire);
        foreach (var art in new[] { "Explosion", "Enim_Blast", "enim_blst_new", "BaseSmoke", "player_strik", "Player_bllast", "boss_partcl_blst", "coin_prefab" })
        {
            EngineHost.AddPrefab(art, New(art, null));
        }

        // It is tagged bullt1, the tag Program gathers bullets by. Its Rigidbody lets Step move it
        // by whatever velocity it is given.
        bullet = Body("Player_Bullet", "bullt1");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Player_Bullt_Force>();
        EngineHost.AddPrefab("Player_Bullet", bullet);
        enemyCars = new GameObject[10];
        for (int i = 0; i < enemyCars.Length; i++)
        {
            // All ten cars share the tag enim_car_1, while the names count up from 1, e.g. i = 2
            // gives enm_car_3. Program's loop therefore treats any of them as a target.
            var car = Body("enm_car_" + (i + 1), "enim_car_1");
            car.AddComponent<Collision_Handler>();
            // The health bar is a child, so Detach in AddPrefab removes it from the scene together
            // with the car.
            var bar = New("HealthBar", car);
            var health = bar.AddComponent<HealthBar>();
            health.health = 100;
            health.Health_enim = bar.AddComponent<Image>();
            EngineHost.AddPrefab(car.name, enemyCars[i] = car);
        }
        // Mover both registers these as prefabs and returns them, so scenery and hurdles hold the
        // registered objects that Road_Eroow is given.
        scenery = new[] { Mover<Errow_move>("Building", "Untagged"), Mover<Errow_move>("Tree", "Untagged") };
        hurdles = new[] { Mover<Hurdels_Move>("Hurdle", "Road_hurdels"), Mover<Hurdels_Move>("Oil", "Road_Oil") };
    }

    /// <summary>
    /// The menu scene has one Canvas holding its panels. Only Main_Panel starts active, and the
    /// scripts on MainManue get their panel and text links set directly.
    /// </summary>
    static void Main_Manue()
    {
        MainCamera();
        var canvas = New("Canvas", null);
        canvas.AddComponent<rewarded_star>().enabled = false;
        var coins = New("Coins", canvas).AddComponent<Text>();
        var main = Panel("Main_Panel", canvas, true);
        var dots = new GameObject[6];
        for (int i = 0; i < dots.Length; i++) dots[i] = Img("Dot_" + (i + 1), main, false).gameObject;
        var levels = Panel("Sellect_Level_Panel", canvas, false);
        // Level 1 gets no entry. For i from 2 to 50, Level_i gets a disabled Text and Button, and
        // its shown Lock_i image is made under the panel beside it, not inside it.
        for (int i = 2; i <= 50; i++)
        {
            var level = New("Level_" + i, levels);
            level.AddComponent<Text>().enabled = false;
            level.AddComponent<Button>().enabled = false;
            Img("Lock_" + i, levels, true);
        }
        var loading = Panel("loadingScreen", canvas, false);
        var settings = Panel("Settings_panel", canvas, false);
        // The on images start enabled and the off images disabled, so music and sound begin in the
        // on state.
        Img("msc_btns_on", settings, true);
        Img("msc_btns_off", settings, false);
        Img("snds_btns_on", settings, true);
        Img("snds_btns_off", settings, false);
        var daily = New("Daily_Reward", canvas);
        // For rewards 1 to 4, the off image shows and the on image is hidden.
        for (int i = 1; i <= 4; i++)
        {
            Img("reward_on_" + i, daily, false);
            Img("reward_off_" + i, daily, true);
            New("coin_pos_" + i, daily);
            New("box_particle_" + i, daily).AddComponent<ParticleSystem>();
        }
        New("Claim_btn", daily).AddComponent<Button>();

        // It is named MainManue because Program finds it by this name with GameObject.Find to
        // press the menu's buttons.
        var menu = New("MainManue", null);
        var manue = menu.AddComponent<MainManue>();
        manue.txt_ref = coins;
        manue.Doted_Effects = dots;
        manue.loadingScreen = loading;
        manue.Fill = Img("Fill", loading, true);
        manue.Sellect_Level_Panel = levels;
        manue.Main_Panel = main;
        var shop = menu.AddComponent<Shope_Car_Handler>();
        // MainManue and Shope_Car_Handler share the one Coins text.
        shop.txt_ref = coins;
        shop.Main_Panel = main;
        shop.Two_Bullt = Panel("Two_Bullt", canvas, false);
        shop.Three_Bulllt = Panel("Three_Bulllt", canvas, false);
        shop.Buy_Car_Panel = Panel("Buy_Car_Panel", canvas, false);
        shop.Shop_panel = Panel("Shop_panel", canvas, false);
        shop.Sellected_panel = Panel("Sellected_panel", canvas, false);
        shop.Rewarded_panel = Panel("Rewarded_panel", canvas, false);
        var packs = menu.AddComponent<Shope>();
        // This is the same panel object as Shope_Car_Handler's, not a second one.
        packs.Shop_panel = shop.Shop_panel;
        packs.Shop_Panel_price_bx = New("Shop_Panel_price_bx", shop.Shop_panel).AddComponent<Text>();
        var sounds = menu.AddComponent<Soundes_Handller>();
        sounds.Settings_panel = settings;
        sounds.Main_panel = main;
        menu.AddComponent<Reward_handler>();

        New("timer", null).AddComponent<Daily_Base_Reward>();
        var clicks = New("Sound Itms", null);
        for (int i = 1; i <= 3; i++) New("btn_click_" + i, clicks).AddComponent<AudioSource>();
        var music = New("BG_Sounds", null);
        music.AddComponent<BG_Sounds>();
        music.AddComponent<AudioSource>().Play();
    }

    /// <summary>
    /// The play scene relies on Register having filled bullet, enemyCars, scenery and hurdles;
    /// before that they are null.
    /// </summary>
    static void Game_Play_kit()
    {
        MainCamera();
        var canvas = New("Canvas", null);
        canvas.AddComponent<Boss_Life_Bar>();
        canvas.AddComponent<Magnet_coint_get>().enabled = false;
        var bossBar = Panel("Boss_Life_Bar_Panel", canvas, false);
        // Fillar is the image that Boss_Life_Bar looks up by name to draw the boss's remaining
        // life.
        Img("Fillar", bossBar, true);

        // Program finds this object by the name GameManager to press Next_level or Home.
        var manager = New("GameManager", null, 0, -3).AddComponent<GameManager>();
        // Level_Comp and Level_Failed start inactive. Program's loop watches for either one to be
        // found, and that ends the level.
        manager.Level_Comp = Panel("Level_Comp", canvas, false);
        manager.Level_Failed = Panel("Level_Failed", canvas, false);
        manager.Fire_Panel = Panel("Fire_Panel", canvas, true);
        manager.Health_Bar_Panel = Panel("Health_Bar_Panel", canvas, true);
        manager.Score_Panel = Panel("Score_Panel", canvas, true);
        manager.Pause_Panel = Panel("Pause_Panel", canvas, false);
        manager.Resume_btn = Panel("Resume_btn", canvas, true);
        manager.Boos_Car_panel = Panel("Boos_Car_panel", canvas, false);
        New("score_count", manager.Score_Panel).AddComponent<Text>();
        var levelBar = New("level_crcl", New("Level_bar", canvas));
        var bar = levelBar.AddComponent<LevelBar>();
        bar.Level_life = levelBar.AddComponent<Image>();
        bar.Fill_Speed = 100;
        bar.Boss_Life_Bar_Panel = bossBar;
        var lives = New("Life_Palyer_items", canvas);
        // Three life markers, Life_1 to Life_3, go to Player_life_handler in that order.
        lives.AddComponent<Player_life_handler>().Life_payer = new[] { New("Life_1", lives), New("Life_2", lives), New("Life_3", lives) };

        var drag = New("test_drag", null).AddComponent<test_drag>();
        drag.prefab_fire = bullet;
        // The middle muzzle point is at x 0 and the side points are 0.3 to either side, all at y
        // -2.2.
        drag.bullt_point = New("bullt_point", drag.gameObject, 0, -2.2f).transform;
        drag.bullt_point2 = New("bullt_point2", drag.gameObject, -0.3f, -2.2f).transform;
        drag.bullt_point3 = New("bullt_point3", drag.gameObject, 0.3f, -2.2f).transform;
        // The returned car is not passed to AddPrefab, so it stays in the scene. Program finds it
        // by the name Player_1 and drags it.
        Player();

        var traffic = New("enimeys_Car_items", null).AddComponent<Enmiys_Car>();
        // The enemy cars use four lane points at y 4.5, and the hurdles use another four at y 5.5.
        traffic.car = Points(traffic.gameObject, "lane_", 4.5f);
        traffic.Enim_car_list = enemyCars;
        traffic.delay = 1;
        traffic.count = 2;
        var road = New("Road_errow", null).AddComponent<Road_Eroow>();
        road.sideBuildings = scenery;
        road.Errow_pos = new[] { New("errow_left", road.gameObject, -1.7f, 5.5f).transform, New("errow_right", road.gameObject, 1.7f, 5.5f).transform };
        road.Hurdels_pos = Points(road.gameObject, "hurdle_", 5.5f);
        road.Hurdels_Items = hurdles;
        var ground = New("Road", null);
        ground.AddComponent<Renderer>();
        // MaterialMove fetches the Renderer on its own object in Start and scrolls that material's
        // offset, so both must sit on Road.
        ground.AddComponent<MaterialMove>();
        New("Coin_Collect", null).AddComponent<AudioSource>();
        New("gam_over", null).AddComponent<AudioSource>();
        // With the ads stub, the interstitial load reports failure at once, and Start only prints
        // it.
        New("AdsManager", null).AddComponent<AdsManager>();
    }

    /// <summary>
    /// The position is set before the parent is attached, so x and y are given as a world position
    /// at depth Z.
    /// </summary>
    static GameObject New(string name, GameObject parent, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, Z);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Children added later still sit under the panel, so an inactive panel keeps them inactive in
    /// hierarchy until it is shown.
    /// </summary>
    static GameObject Panel(string name, GameObject parent, bool active)
    {
        var go = New(name, parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Disabling the Image hides it, but its object stays active.
    /// </summary>
    static Image Img(string name, GameObject parent, bool enabled)
    {
        var image = New(name, parent).AddComponent<Image>();
        image.enabled = enabled;
        return image;
    }

    /// <summary>
    /// Every body gets a BoxCollider. EngineHost.Touch reads it with GetComponent&lt;Collider&gt;
    /// to pass to OnTriggerEnter.
    /// </summary>
    static GameObject Body(string name, string tag)
    {
        var go = New(name, null);
        go.tag = tag;
        go.AddComponent<BoxCollider>();
        return go;
    }

    /// <summary>
    /// The MainCamera tag is what Camera.main looks up, and Program converts world positions to
    /// screen points through it.
    /// </summary>
    static void MainCamera()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
    }

    /// <summary>
    /// Four points 0.8 apart around x 0: i from 0 to 3 gives -1.2, -0.4, 0.4 and 1.2.
    /// </summary>
    static Transform[] Points(GameObject parent, string name, float y)
    {
        var points = new Transform[4];
        for (int i = 0; i < points.Length; i++) points[i] = New(name + (i + 1), parent, -1.2f + 0.8f * i, y).transform;
        return points;
    }

    static GameObject Player()
    {
        // Body puts the car at y 0, so the next line moves it to y -3, level with GameManager and
        // the shield child.
        var player = Body("Player_1", "Player");
        player.transform.position = new Vector3(0, -3, Z);
        player.AddComponent<Hurdells_Colllision>();
        New("sheld_p", player, 0, -3).AddComponent<ParticleSystem>().Play();
        return player;
    }

    /// <summary>
    /// These boss prefabs stay Untagged with Randmly_mov disabled, so Program's tag lookup never
    /// picks them as targets.
    /// </summary>
    static void Boss<T>(string name) where T : MonoBehaviour, new()
    {
        var boss = Body(name, "Untagged");
        boss.AddComponent<Randmly_mov>().enabled = false;
        boss.AddComponent<T>();
        boss.AddComponent<Collision_Handler>();
        EngineHost.AddPrefab(name, boss);
    }

    /// <summary>
    /// The caller registers the pickup; unlike Mover, this helper only builds it.
    /// </summary>
    static GameObject Pickup(string name, string tag)
    {
        var pickup = Body(name, tag);
        pickup.AddComponent<RotationsActive>();
        return pickup;
    }

    static GameObject Mover<T>(string name, string tag) where T : MonoBehaviour, new()
    {
        var mover = Body(name, tag);
        mover.AddComponent<Rigidbody>();
        mover.AddComponent<T>();
        EngineHost.AddPrefab(name, mover);
        return mover;
    }
}
