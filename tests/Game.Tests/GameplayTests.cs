/*
 * Plays whole levels of the game through the Play helpers and EngineHost. A test starts the menu
 * or a level, moves time on by single frames with Step or by Play.Seconds, presses and drags the
 * mouse, and makes collisions or engine messages happen by hand. It then checks positions, counts
 * of tagged objects, the static counters Collision_Handler.player_bult_limt and
 * Boss_Life_Bar.life, saved PlayerPrefs, UI fills and texts, and printed output. Objects removed
 * during a frame are tested with == null, which the stub Object operator makes true once their
 * destruction has been carried out at the frame's end.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
    /// <summary>
    /// Looked up again on every use, so a test can reach the manager after a reload instead of
    /// holding one the reload took out.
    /// </summary>
    static GameManager Manager { get { return Play.Script<GameManager>("GameManager"); } }

    /// <summary>
    /// The first active object with the enemy car tag, or null when none is on screen, since the
    /// stub's tag find keeps active objects only.
    /// </summary>
    static GameObject Car { get { return GameObject.FindWithTag("enim_car_1"); } }

    /// <summary>
    /// One frame, run with Play.Frame handed to EngineHost.
    /// </summary>
    static void Step() { EngineHost.Step(Play.Frame); }

    /// <summary>
    /// Straight-line distance over all three axes, used to check that a rocket closes in on its
    /// target.
    /// </summary>
    static float Distance(GameObject a, GameObject b)
    {
        var d = a.transform.position - b.transform.position;
        return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    [Fact]
    public void A_level_starts_with_no_deaths_num_lock_seeded_no_fire_panel_and_a_7_second_shield()
    {
        Play.Menu();
        // Set to a non-zero death count first, so the 0 asserted after loading shows that starting
        // a level resets it.
        Collision_Handler.player_bult_limt = 2;
        Play.Script<MainManue>("MainManue").Level_Sellected(1);
        Play.Until("Game_Play_kit");
        Assert.Equal(0, Collision_Handler.player_bult_limt);
        Assert.Equal(1, PlayerPrefs.GetInt("num_lock"));
        Assert.False(Play.Shows("Fire_Panel"));
        Assert.True(Manager.isHealthEnable);
        // The shield is on when play starts and off after 7 seconds, with its particle system
        // stopped as well.
        Play.Seconds(7);
        Assert.False(Manager.isHealthEnable);
        Assert.False(Play.Script<ParticleSystem>("sheld_p").isPlaying);
    }

    [Fact]
    public void Dragging_the_car_moves_it_inside_its_bounds_and_fires_while_dragging()
    {
        Play.Level(1);
        var player = GameObject.Find("Player_1");
        // Press returns the pressed screen point, so the drags below are measured from it.
        var at = Play.Press();
        Step();
        // 50 pixels right is 0.5 units at the stub camera's 100 pixels a unit, so the car follows
        // the finger exactly.
        EngineHost.MouseMove(at + new Vector3(50, 0, 0));
        Step();
        Assert.Equal(0.5f, player.transform.position.x, 3);
        // A 500-pixel drag would be 5 units, yet x stays at 0.5: the car goes no further than its
        // bound on that side.
        EngineHost.MouseMove(at + new Vector3(500, 0, 0));
        Step();
        Assert.Equal(0.5f, player.transform.position.x, 3);

        // Still held, the car fires for a second: 9 to 12 bullets is about one each tenth of a
        // second, each flying up at 16 units a second.
        Play.Seconds(1);
        Assert.InRange(Play.Count("bullt1"), 9, 12);
        Assert.Equal(16f, GameObject.FindWithTag("bullt1").GetComponent<Rigidbody>().velocity.y, 3);
        EngineHost.MouseUp();
        Step();
        // After the release no new bullet appears in half a second, so firing stops with the drag.
        int fired = Play.Count("bullt1");
        Play.Seconds(0.5f);
        Assert.Equal(fired, Play.Count("bullt1"));
    }

    [Fact]
    public void Level_bands_set_the_fire_panel_spawn_interval_level_bar_step_and_fire_rate()
    {
        // Each row gives the level, whether the fire panel shows, the traffic's spawn interval,
        // the level bar's step and the bullets in one second. Level 4 has no fire panel and a
        // 2-second interval, from level 12 the interval is 1, and level 40 fires about 20 shots a
        // second against 10.
        foreach (var (level, firePanel, interval, step, shots) in new[] { (4, false, 2f, 5f, 10), (7, true, 2f, 4f, 10), (12, true, 1f, 3f, 10), (40, true, 1f, 3f, 20) })
        {
            Play.Level(level);
            Assert.Equal(firePanel, Play.Shows("Fire_Panel"));
            Assert.Equal(interval, Play.Script<Enmiys_Car>("enimeys_Car_items").count);
            var bar = Play.Script<LevelBar>("level_crcl");
            // One controller call takes the level's step off 100, so level 4 expects 95 and level
            // 12 expects 97.
            bar.Level_Bar_Controller();
            Assert.Equal(100 - step, bar.Fill_Speed);
            Play.Press();
            Play.Seconds(1);
            Assert.InRange(Play.Count("bullt1"), shots - 2, shots + 1);
        }
    }

    [Fact]
    public void Traffic_spawns_cars_and_pushes_scenery_and_hurdles_down_until_they_leave_the_screen()
    {
        Play.Level(1);
        // After 5.1 seconds at level 1, three enemy cars are on the road.
        Play.Seconds(5.1f);
        Assert.Equal(3, Play.Count("enim_car_1"));
        // Scenery and hurdles are found by their scripts and must be moving down the screen, that
        // is with negative y velocity.
        var scenery = EngineHost.Objects.First(o => o.GetComponent<Errow_move>() != null);
        var hurdle = EngineHost.Objects.First(o => o.GetComponent<Hurdels_Move>() != null);
        Assert.True(scenery.GetComponent<Rigidbody>().velocity.y < 0);
        Assert.True(hurdle.GetComponent<Rigidbody>().velocity.y < 0);
        // OnBecameInvisible is sent by hand for leaving the screen and must destroy both by the
        // end of the next frame.
        EngineHost.Send(scenery, "OnBecameInvisible");
        EngineHost.Send(hurdle, "OnBecameInvisible");
        Step();
        Assert.True(scenery == null && hurdle == null);
    }

    [Fact]
    public void A_hurdle_slows_the_road_oil_speeds_it_and_both_burst_the_traffic_for_5_seconds()
    {
        Play.Level(1);
        var road = Play.Script<MaterialMove>("Road");
        var traffic = Play.Script<Enmiys_Car>("enimeys_Car_items");
        // The road scrolls by raising its texture's y offset each frame.
        var offset = road.GetComponent<Renderer>().material.mainTextureOffset.y;
        Step();
        Assert.True(road.GetComponent<Renderer>().material.mainTextureOffset.y > offset);

        // A hurdle slows the road below 0.5 and cuts the spawn interval from 2 to 1 second; 5.1
        // seconds later the interval is back at 2.
        EngineHost.Touch(GameObject.Find("Player_1"), Play.Thing("Road_hurdels", 0, -3));
        Assert.True(road.speed < 0.5f);
        Assert.Equal(1f, traffic.count);
        Play.Seconds(5.1f);
        Assert.Equal(2f, traffic.count);
        // Oil raises the road above 0.5 and starts the same 1-second burst.
        EngineHost.Touch(GameObject.Find("Player_1"), Play.Thing("Road_Oil", 0, -3));
        Assert.True(road.speed > 0.5f);
        Assert.Equal(1f, traffic.count);

        // From level 11 on the burst ends at the level's own interval.
        Play.Level(12);
        // Looked up again, since loading the level replaces the traffic script.
        traffic = Play.Script<Enmiys_Car>("enimeys_Car_items");
        EngineHost.Touch(GameObject.Find("Player_1"), Play.Thing("Road_hurdels", 0, -3));
        // At level 12 the interval is already 1, so it still reads 1 after the burst.
        Play.Seconds(5.1f);
        Assert.Equal(1f, traffic.count);
    }

    [Fact]
    public void Three_bullets_kill_a_car_which_leaves_an_explosion_and_a_coin_scores_and_advances_the_level_bar()
    {
        Play.Level(1);
        // After 1.1 seconds an enemy car is on the road to shoot at.
        Play.Seconds(1.1f);
        var car = Car;
        var health = car.GetComponentInChildren<HealthBar>();
        for (int i = 0; i < 3; i++) EngineHost.Touch(Play.Shot(), car);
        // Three hits leave the car's health bar at 0.1.
        Assert.Equal(0.1f, health.Health_enim.fillAmount, 3);
        // The car goes at the frame's end, leaving an explosion and a coin; the score of 3 is
        // saved and shown, and the level bar drops to 0.95.
        Step();
        Assert.True(car == null);
        Assert.True(Play.Shows("Explosion(Clone)"));
        Assert.True(Play.Shows("coin_award(Clone)"));
        Assert.Equal(3, PlayerPrefs.GetInt("score"));
        Assert.Equal("3", Play.Script<Text>("score_count").text);
        Assert.Equal(0.95f, Play.Script<Image>("level_crcl").fillAmount, 3);
    }

    [Fact]
    public void An_unshielded_hit_costs_a_life_and_respawns_a_shielded_car()
    {
        Play.Level(1);
        // 7.1 seconds is past the 7-second shield, so the car's touch costs a life.
        Play.Seconds(7.1f);
        var player = GameObject.Find("Player_1");
        var car = Car;
        EngineHost.Touch(car, player);
        Step();
        Assert.True(player == null && car == null);
        Assert.Equal(1, Collision_Handler.player_bult_limt);
        // One death leaves two of the three life icons shown.
        Assert.Equal(2, Enumerable.Range(1, 3).Count(i => Play.Shows("Life_" + i)));
        // Two seconds later a new car is in place, shielded again.
        Play.Seconds(2);
        Assert.True(Play.Shows("Player_1"));
        Assert.True(Manager.isHealthEnable);

        // An enemy laser fails the level at once: no life is counted and no car comes back.
        Play.Seconds(7.1f);
        // The test gives the laser Collision_Handler, so the touch is handled from its side.
        var laser = Play.Thing("Enim_Laser_fire", 0, 0);
        laser.AddComponent<Collision_Handler>();
        EngineHost.Touch(laser, GameObject.Find("Player_1"));
        Play.Seconds(3.1f);
        Assert.True(Play.Shows("Level_Failed"));
        Assert.Equal(1, Collision_Handler.player_bult_limt);
        Assert.False(Play.Shows("Player_1"));
    }

    [Fact]
    public void A_shielded_hit_only_removes_the_enemy_and_the_third_death_fails_the_level()
    {
        Play.Level(1);
        Play.Seconds(1.1f);
        var player = GameObject.Find("Player_1");
        // Still inside the 7-second shield, the touch removes only the enemy car; the player's car
        // stays and no death is counted.
        EngineHost.Touch(Car, player);
        Step();
        Assert.True(player != null);
        Assert.Equal(0, Play.Count("enim_car_1"));
        Assert.Equal(0, Collision_Handler.player_bult_limt);

        for (int death = 1; death <= 3; death++)
        {
            // 9.1 seconds covers the 2-second respawn and the 7-second shield of the returned car,
            // so each of the three touches lands unshielded.
            Play.Seconds(9.1f);
            EngineHost.Touch(Car, GameObject.Find("Player_1"));
            Step();
        }
        // The failed panel appears only after a delay, here within 3.1 seconds, and then the death
        // count reads 0 again.
        Assert.False(Play.Shows("Level_Failed"));
        Play.Seconds(3.1f);
        Assert.True(Play.Shows("Level_Failed"));
        Assert.Equal(0, Collision_Handler.player_bult_limt);
    }

    [Fact]
    public void An_empty_level_bar_wins_unlocks_the_next_level_and_Next_level_opens_the_levels()
    {
        Play.Level(1);
        var bar = Play.Script<LevelBar>("level_crcl");
        // Nearly empty, so the single controller call below finishes the bar.
        bar.Fill_Speed = 5;
        bar.Level_Bar_Controller();
        // Splitting the printed text by the marker counts it: one printing over two frames shows
        // the win is acted on once, not each frame.
        Assert.Equal(1, Play.Printed(() => { Step(); Step(); }).Split("delleted data").Length - 1);
        Assert.True(Play.Shows("Level_Comp"));
        Assert.Equal(2, PlayerPrefs.GetInt("num_lock"));
        Manager.Next_level();
        Play.Until("Main_Manue");
        Assert.True(Play.Shows("Sellect_Level_Panel"));
        Assert.Equal(2, PlayerPrefs.GetInt("num_lock"));
        Assert.True(Play.Script<Button>("Level_2").enabled);
    }

    [Fact]
    public void Retry_replays_the_level_and_Home_from_the_win_panel_unlocks_and_returns_to_the_main_panel()
    {
        Play.Level(2);
        var first = Manager;
        // Retry reloads the scene: after one frame the old manager is gone and the scene is
        // Game_Play_kit again.
        first.Retry();
        Step();
        Assert.True(first == null);
        Assert.Equal("Game_Play_kit", EngineHost.Scene);
        Step();
        // From the win panel, Home keeps num_lock at 2 and opens the main panel, not the level
        // list that Next_level opens.
        Manager.Home_frome_win_panel();
        Play.Until("Main_Manue");
        Assert.True(Play.Shows("Main_Panel"));
        Assert.Equal(2, PlayerPrefs.GetInt("num_lock"));
    }

    [Fact]
    public void On_a_boss_level_an_empty_bar_warns_then_spawns_the_boss_and_20_hits_win()
    {
        Play.Level(3);
        // With a bar speed of 0, the next frame shows the boss warning and hides the level bar.
        Play.Script<LevelBar>("level_crcl").Fill_Speed = 0;
        Step();
        Assert.True(Play.Shows("Boos_Car_panel"));
        Assert.False(Play.Shows("Level_bar"));
        // 2.6 seconds later the boss car is spawned, the warning is gone and the boss bar is full.
        Play.Seconds(2.6f);
        var boss = GameObject.FindWithTag("Big_Boss_1");
        Assert.Equal("enm_car_boos(Clone)", boss.name);
        Assert.False(Play.Shows("Boos_Car_panel"));
        Assert.Equal(1f, Play.Script<Image>("Fillar").fillAmount);

        for (int i = 0; i < 19; i++) EngineHost.Touch(Play.Shot(), boss);
        // Each hit takes 0.02 off the boss bar: 1 − 19 × 0.02 = 0.62. The bar is far from empty
        // when the 20th hit wins, so the win follows the count of hits.
        Assert.Equal(0.62f, Play.Script<Image>("Fillar").fillAmount, 3);
        Assert.False(Play.Shows("Level_Comp"));
        Play.Seconds(0.6f);
        EngineHost.Touch(Play.Shot(), boss);
        Assert.True(Play.Shows("Level_Comp"));
        Step();
        Assert.True(boss == null);
    }

    [Fact]
    public void The_level_35_boss_has_no_hit_cap_and_rockets_and_lasers_take_its_life()
    {
        Play.Level(35);
        Play.Script<LevelBar>("level_crcl").Fill_Speed = 0;
        Play.Seconds(2.7f);
        var boss = GameObject.FindWithTag("Big_Boss_2");
        // Twenty shots take the boss's life down to 80 without a win, and a rocket then takes 2
        // more.
        for (int i = 0; i < 20; i++) EngineHost.Touch(Play.Shot(), boss);
        Assert.Equal(80f, Boss_Life_Bar.life);
        EngineHost.Touch(Play.Thing("Rocket_Lanch", 0, 0), boss);
        Assert.Equal(78f, Boss_Life_Bar.life);
        var laser = Play.Thing("Laser_Lanch", 0, 0);
        // Seven laser touches don't finish the boss; the eighth does.
        for (int i = 0; i < 7; i++) EngineHost.Touch(laser, boss);
        Assert.False(Play.Shows("Level_Comp"));
        EngineHost.Touch(laser, boss);
        Assert.True(Play.Shows("Level_Comp"));
    }

    [Fact]
    public void Pickups_spin_and_fall_a_bomb_clears_the_cars_and_a_magnet_pulls_coins_for_15_seconds()
    {
        Play.Level(1);
        Play.Seconds(3.1f);
        var player = GameObject.Find("Player_1");
        // Pickups are spawned by name at given points: the bomb at y 2, a coin at y 4.
        var bomb = Play.Spawn("bomb", 0, 2);
        var coin = Play.Spawn("coin_award", 1, 4);
        Step();
        Assert.True(bomb.transform.position.y < 2);
        // One frame later the bomb has fallen and turned; a w other than 1 means its rotation is
        // no longer the identity.
        Assert.NotEqual(1f, bomb.transform.rotation.w);
        // Picking up the bomb clears every enemy car and leaves a blast.
        EngineHost.Touch(bomb, player);
        Step();
        Assert.True(bomb == null);
        Assert.Equal(0, Play.Count("enim_car_1"));
        Assert.True(Play.Shows("Enim_Blast(Clone)"));

        // A magnet pickup enables the pulling script on the Canvas for 15 seconds; in half a
        // second it draws the coin from y 4 to below 0.
        EngineHost.Touch(Play.Spawn("magnate", 0, -3), player);
        var magnet = Play.Script<Magnet_coint_get>("Canvas");
        Assert.True(magnet.enabled);
        Play.Seconds(0.5f);
        Assert.True(coin.transform.position.y < 0);
        Play.Seconds(15);
        Assert.False(magnet.enabled);
    }

    [Fact]
    public void Resume_Btn_pauses_the_game_and_Pause_Btn_resumes_it()
    {
        Play.Level(1);
        // Resume_Btn pauses: it sets the time scale to 0 and swaps the score panel for the pause
        // panel.
        Manager.Resume_Btn();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Play.Shows("Pause_Panel"));
        Assert.False(Play.Shows("Score_Panel"));
        // At a time scale of 0, Time.time stays put for a whole second, so anything timed by
        // scaled time waits too.
        float now = Time.time;
        Play.Seconds(1);
        Assert.Equal(now, Time.time);
        Manager.Pause_Btn();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Play.Shows("Pause_Panel"));
        Assert.True(Play.Shows("Score_Panel"));
    }

    [Fact]
    public void A_rocket_steers_to_an_enemy_car_and_a_rocket_or_a_laser_destroys_cars()
    {
        Play.Level(1);
        Play.Seconds(3.1f);
        var car = Car;
        var rocket = Play.Thing("Rocket_Lanch", 0, -2);
        // With the steering script, the rocket gets 5 units closer in half a second, which is 10
        // units a second toward the car.
        rocket.AddComponent<Movtoword_fir>();
        float far = Distance(rocket, car);
        Play.Seconds(0.5f);
        Assert.Equal(far - 5, Distance(rocket, car), 2);

        EngineHost.Touch(rocket, car);
        Step();
        Assert.True(car == null && rocket == null);
        // The rocket kill takes the level bar to 0.95 and the laser kill after it to 0.9, so each
        // car is worth 0.05.
        Assert.Equal(0.95f, Play.Script<Image>("level_crcl").fillAmount, 3);
        car = Car;
        EngineHost.Touch(Play.Thing("Laser_Lanch", 0, 0), car);
        Step();
        Assert.True(car == null);
        Assert.Equal(0.9f, Play.Script<Image>("level_crcl").fillAmount, 3);
    }

    [Fact]
    public void Rockets_climb_with_no_target_Multiple_Rocket_steers_two_DestroyRocket_removes_them_and_the_charge_bar_empties()
    {
        Play.Level(1);
        // With no target, the lone rocket climbs 0.4 over two frames.
        var lone = Play.Thing("Rocket_Lanch", 0, -2);
        lone.AddComponent<Movtoword_fir>();
        Step();
        Step();
        Assert.Equal(-1.6f, lone.transform.position.y, 3);
        UnityEngine.Object.Destroy(lone);

        Play.Seconds(3.1f);
        var cars = GameObject.FindGameObjectsWithTag("enim_car_1");
        var rockets = new[] { Play.Thing("Rocket_Lanch", -1, -2), Play.Thing("Rocket_Lanch", 1, -2) };
        float[] far = { Distance(rockets[0], cars[0]), Distance(rockets[1], cars[1]) };
        // The launcher pairs the two rockets with the two cars in order, and both get closer in
        // half a second.
        new GameObject("Launcher").AddComponent<Multiple_Rocket>();
        Play.Seconds(0.5f);
        Assert.True(Distance(rockets[0], cars[0]) < far[0] && Distance(rockets[1], cars[1]) < far[1]);

        // The first rocket and the second target gone: the second rocket climbs, and a launcher
        // that finds one rocket steers it, all without an error.
        var wall = Play.Thing("Wall", 0, 0);
        wall.AddComponent<DestroyRocket>();
        Vector3 at = default;
        Assert.DoesNotContain("Exception", Play.Printed(() =>
        {
            EngineHost.Touch(wall, rockets[0]);
            UnityEngine.Object.Destroy(cars[1]);
            Step();
            Assert.True(rockets[0] == null);
            at = rockets[1].transform.position;
            Step();
        }));
        // Left without a target, the second rocket keeps its x and climbs 4 units a second.
        Assert.Equal(at.x, rockets[1].transform.position.x);
        Assert.Equal(at.y + 4 * Play.Frame, rockets[1].transform.position.y, 4);
        new GameObject("Launcher").AddComponent<Multiple_Rocket>();
        Assert.DoesNotContain("Exception", Play.Printed(Step));

        // A newly added charge bar reads 0 after one frame.
        var charge = new GameObject("Rocket_btn").AddComponent<Rocket_Lazer_delay_enable>();
        charge.filling_rocket = charge.gameObject.AddComponent<Image>();
        Step();
        Assert.Equal(0f, charge.filling_rocket.fillAmount);
    }

    [Fact]
    public void Bosses_fire_every_half_second_and_their_shots_fly_drop_off_screen_and_cost_an_unshielded_player_a_life()
    {
        Play.Level(1);
        var gun = Play.Thing("Gun", 0, 3);
        gun.AddComponent<gnrt_laser_fir>();
        Step();
        Play.Seconds(0.9f);
        // One frame and 0.9 seconds give two shots, one each half second, each with an upward
        // speed of 6.
        var shots = EngineHost.Objects.Where(o => o.name == "Enim_fire_8(Clone)").ToList();
        Assert.Equal(2, shots.Count);
        Assert.Equal(88.61f, shots[0].transform.position.z, 3);
        Assert.Equal(6f, shots[0].GetComponent<Rigidbody>().velocity.y, 3);
        // Leaving the screen destroys a shot by the next frame.
        EngineHost.Send(shots[0], "OnBecameInvisible");
        Step();
        Assert.True(shots[0] == null);

        var bullet = Play.Thing("Enim_Bult_1", 0, -3);
        bullet.AddComponent<Enimy_Bulllt_Collsion>();
        // The enemy bullet's collision script prints enter when it touches the player.
        Assert.Contains("enter", Play.Printed(() => EngineHost.Touch(bullet, GameObject.Find("Player_1"))));

        // With the 0.9 seconds and the frames before it, more than 7 seconds have passed, so the
        // 7-second shield is off and a shot costs a life.
        Play.Seconds(6.2f);
        var shot = EngineHost.Objects.Last(o => o.name == "Enim_fire_8(Clone)");
        EngineHost.Touch(shot, GameObject.Find("Player_1"));
        Step();
        Assert.True(shot == null && GameObject.Find("Player_1") == null);
        Assert.Equal(1, Collision_Handler.player_bult_limt);
    }

    [Fact]
    public void Effects_cycle_smoke_wander_the_boss_pulse_shrink_Top_and_step_the_damage_look()
    {
        Play.Level(1);
        var smoke = new GameObject("Enim_Rocket").AddComponent<Enim_Rocket>();
        smoke.rocket_smoke = new[] { new GameObject("s1"), new GameObject("s2") };
        foreach (var s in smoke.rocket_smoke) s.AddComponent<SpriteRenderer>();
        var boss = Play.Spawn("enm_car_boos", 0, 3);
        var pulse = new GameObject("Pulse").AddComponent<Zoom_In_Out>();
        var top = new GameObject("Top");
        var scaler = new GameObject("Scaler").AddComponent<EnimyScalller_Handler>();
        var damage = new GameObject("Damage").AddComponent<DamageUiHandler>();
        damage.currCarUI = new[] { new GameObject("d1"), new GameObject("d2"), new GameObject("d3") };
        Step();
        Assert.True(smoke.rocket_smoke[0].GetComponent<SpriteRenderer>().enabled);
        Assert.False(smoke.rocket_smoke[1].GetComponent<SpriteRenderer>().enabled);
        Assert.True(damage.currCarUI[0].activeSelf && !damage.currCarUI[1].activeSelf);
        // After 0.35 seconds the other smoke sprite is the one shown, and the boss has moved from
        // y 3 while staying between 2.52 and 4.
        Play.Seconds(0.35f);
        Assert.True(smoke.rocket_smoke[1].GetComponent<SpriteRenderer>().enabled);
        Assert.False(smoke.rocket_smoke[0].GetComponent<SpriteRenderer>().enabled);
        Assert.NotEqual(3f, boss.transform.position.y);
        Assert.InRange(boss.transform.position.y, 2.52f, 4f);
        // The pulse scale follows Mathf.PingPong of the time with a length of 2.
        Assert.Equal(Mathf.PingPong(Time.time, 2), pulse.transform.localScale.x, 3);

        // The first call shrinks Top to half size and sets vlaue false; the second call sets it
        // true.
        scaler.Scaller_Handl();
        Assert.Equal(0.5f, top.transform.localScale.x, 3);
        Assert.False(scaler.vlaue);
        scaler.Scaller_Handl();
        Assert.True(scaler.vlaue);
        // UpdateDamage moves the shown look from the first to the second.
        damage.UpdateDamage();
        Assert.True(damage.currCarUI[1].activeSelf && !damage.currCarUI[0].activeSelf);
    }
}
