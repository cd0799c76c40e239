/*
 * Drives the menu scenes through the Play helpers and checks what the scripts leave behind: saved
 * PlayerPrefs values, the static selections on the shop and menu scripts, and which named objects
 * can be found. Each test starts with Play.Fresh or Play.Menu, so the engine and every static
 * field are back at their first values before anything is saved. Time moves only through
 * EngineHost.Step in frames of Play.Frame, so each delay is checked by counting frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Looks the handler up again on every read, so after Play.Menu it finds the instance in the
    /// scene just loaded.
    /// </summary>
    static Shope_Car_Handler Shop { get { return Play.Script<Shope_Car_Handler>("MainManue"); } }

    [Fact]
    public void Splash_loads_the_main_menu_after_a_short_delay()
    {
        // Play.Seconds(1) steps 60 frames and the splash is still current; 90 more frames reach
        // 2.5 s in total, by which time the menu has loaded.
        Play.Fresh();
        SceneManager.LoadScene("Splash");
        Play.Seconds(1);
        Assert.Equal("Splash", EngineHost.Scene);
        Play.Seconds(1.5f);
        Assert.Equal("Main_Manue", EngineHost.Scene);
    }

    [Fact]
    public void Menu_shows_the_coins_and_dots_and_Play_opens_the_unlocked_levels()
    {
        // The saved action runs after Fresh and before the scene loads, so the menu's scripts find
        // 1234 coins and num_lock 3 when they start.
        Play.Menu(() => { PlayerPrefs.SetInt("coin", 1234); PlayerPrefs.SetInt("num_lock", 3); });
        Assert.Equal("1234", Play.Script<Text>("Coins").text);
        // Passes if at least one of Dot_1 to Dot_6 has its Image enabled.
        Assert.Contains(Enumerable.Range(1, 6), i => Play.Script<Image>("Dot_" + i).enabled);

        Play.Script<MainManue>("MainManue").PlayBtns();
        Assert.False(Play.Shows("Main_Panel"));
        // With num_lock at 3, level 3 is open (button enabled, lock hidden) and level 4's Text
        // stays disabled.
        Assert.True(Play.Script<Button>("Level_3").enabled);
        Assert.False(Play.Script<Image>("Lock_3").enabled);
        Assert.False(Play.Script<Text>("Level_4").enabled);
    }

    [Fact]
    public void Level_select_shows_the_loading_bar_and_loads_the_gameplay_keeping_the_sounds()
    {
        Play.Menu();
        Play.Script<MainManue>("MainManue").Level_Sellected(6);
        Assert.True(Play.Shows("loadingScreen"));
        Assert.True(Play.Shows("Two_Bullt"));
        var fill = Play.Script<Image>("Fill");
        // Steps at most 40 frames until the fill is exactly 0.9; the scene is still the menu at
        // that point, so the bar holds at 0.9 until the load completes.
        for (int i = 0; i < 40 && fill.fillAmount != 0.9f; i++) EngineHost.Step(Play.Frame);
        Assert.Equal(0.9f, fill.fillAmount);
        Assert.Equal("Main_Manue", EngineHost.Scene);
        // Until steps up to 600 frames and then one more, so the gameplay scripts have started.
        Play.Until("Game_Play_kit");
        // Sellected_Level is static, so the level chosen on the menu is still there after the
        // scene change.
        Assert.Equal(6, MainManue.Sellected_Level);
        Assert.True(Play.Shows("btn_click_1"));

        // A hand-built Coroutine_class with its own inactive loading object, so the test chooses
        // the target scene and can see On_click activate the screen.
        var loader = new GameObject("Home_btn").AddComponent<Coroutine_class>();
        loader.Level = "Main_Manue";
        loader.loadScreen = new GameObject("Loading");
        loader.fill = loader.loadScreen.AddComponent<Image>();
        loader.loadScreen.SetActive(false);
        loader.On_click();
        Assert.True(loader.loadScreen.activeSelf);
        Play.Until("Main_Manue");
        Assert.Equal("Main_Manue", EngineHost.Scene);
    }

    [Fact]
    public void Settings_open_and_close_and_switch_the_music_and_the_sound()
    {
        Play.Menu();
        var settings = Play.Script<Soundes_Handller>("MainManue");
        var music = Play.Script<AudioSource>("BG_Sounds");
        settings.Settings_btn();
        Assert.True(Play.Shows("Settings_panel"));
        // Passing true stops the background music and shows the off image; passing false plays it
        // again and hides that image.
        settings.Music_Handel(true);
        Assert.False(music.isPlaying);
        Assert.True(Play.Script<Image>("msc_btns_off").enabled);
        settings.Music_Handel(false);
        Assert.True(music.isPlaying);
        Assert.False(Play.Script<Image>("msc_btns_off").enabled);
        // The sound switch has no AudioSource check, only its on and off images swapping.
        settings.Sounds_Handel(true);
        Assert.False(Play.Script<Image>("snds_btns_on").enabled);
        Assert.True(Play.Script<Image>("snds_btns_off").enabled);
        settings.Home_btn();
        Assert.False(Play.Shows("Settings_panel"));
        Assert.True(Play.Shows("Main_Panel"));
    }

    [Fact]
    public void A_car_is_bought_with_coins_and_selected()
    {
        Play.Menu(() => PlayerPrefs.SetInt("coin", 20000));
        // 20000 minus the 15000 price leaves 5000; CAR_2 is saved as owned and becomes the
        // selected car.
        Shop.Coin_Compaire(15000);
        Assert.Equal(5000, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("CAR_2"));
        Assert.Equal(2, Shope_Car_Handler.Sellected_car);
        Assert.True(Play.Shows("Sellected_panel"));
    }

    [Fact]
    public void Owned_items_are_selected_free_and_too_few_coins_open_the_coin_shop()
    {
        // CAR_2 and CAR_1_B_2_1 are already saved as 1, so these purchases select without charging
        // and the 30000 stays.
        Play.Menu(() => { PlayerPrefs.SetInt("coin", 30000); PlayerPrefs.SetInt("CAR_2", 1); PlayerPrefs.SetInt("CAR_1_B_2_1", 1); });
        Shop.Coin_Compaire(15000);
        Shop.Bullts_Upgradation_with_car(5000);
        Assert.Equal(30000, PlayerPrefs.GetInt("coin"));
        Assert.Equal(2, Shope_Car_Handler.Sellected_car);
        Assert.Equal(1, Shope_Car_Handler.Sellected_two_bullt_with_car);

        // Both 35000 and 45000 exceed the 30000 held, so nothing is bought, the coin shop opens
        // and the selections stay as they were.
        Shop.Coin_Compaire(35000);
        Shop.Coin_For_Three_Bullts(45000);
        Assert.True(Play.Shows("Shop_panel"));
        Assert.Equal(30000, PlayerPrefs.GetInt("coin"));
        Assert.Equal(0, PlayerPrefs.GetInt("CAR_3"));
        Assert.Equal(2, Shope_Car_Handler.Sellected_car);
        Assert.Equal(0, Shope_Car_Handler.Sellected_three_bullt_with_car);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void A_bought_bullet_upgrade_fires_that_many_bullets_in_the_next_level(int bullets)
    {
        Play.Menu(() => PlayerPrefs.SetInt("coin", 10000));
        // Two bullets cost 5000 of the 10000, leaving 5000; three cost all 10000, leaving 0.
        if (bullets == 2) Shop.Bullts_Upgradation_with_car(5000);
        else Shop.Coin_For_Three_Bullts(10000);
        Assert.Equal(bullets == 2 ? 5000 : 0, PlayerPrefs.GetInt("coin"));
        Play.Script<MainManue>("MainManue").Level_Sellected(1);
        Play.Until("Game_Play_kit");
        // Waits 66 frames, presses at Player_1's screen point, then after one frame counts the
        // objects tagged bullt1.
        Play.Seconds(1.1f);
        Play.Press();
        EngineHost.Step(Play.Frame);
        Assert.Equal(bullets, Play.Count("bullt1"));
    }

    [Fact]
    public void Shop_buttons_switch_the_panels()
    {
        Play.Menu();
        var shop = Shop;
        // Each entry is a button method, the panel it must show and the panel it must hide; every
        // click starts from the panels the previous one left, so order matters.
        var clicks = new (Action click, string shows, string hides)[]
        {
            (shop.buy_Car_method, "Buy_Car_Panel", "Main_Panel"),
            (shop.Upgrade_Two_Bulllt, "Two_Bullt", "Buy_Car_Panel"),
            (shop.ReversBuy_panel, "Buy_Car_Panel", "Two_Bullt"),
            (shop.ReversMain_panel, "Main_Panel", "Buy_Car_Panel"),
            (shop.Upgrade_Three_Bullt, "Three_Bulllt", "Main_Panel"),
            (shop.ReversBuy_frm_bullt_three_panel, "Buy_Car_Panel", "Three_Bulllt"),
            (() => shop.Shop_mini_btn("call_shope_2"), "Shop_panel", "Buy_Car_Panel"),
            (shop.Back_btn_shop, "Main_Panel", "Shop_panel"),
            (shop.Upgrade_Bulllts, "Two_Bullt", "Main_Panel"),
            (shop.Back_to_home, "Main_Panel", "Two_Bullt"),
            (shop.Gift_btn, "Rewarded_panel", "Main_Panel"),
            (shop.Cancel_rewarded_panel, "Main_Panel", "Rewarded_panel"),
        };
        foreach (var (click, shows, hides) in clicks)
        {
            click();
            // The panel name is the failure message, which identifies the entry that failed.
            Assert.True(Play.Shows(shows), shows);
            Assert.False(Play.Shows(hides), hides);
        }
    }

    [Fact]
    public void Coin_packs_add_their_coins()
    {
        Play.Menu();
        var packs = Play.Script<Shope>("MainManue");
        foreach (var pack in new[] { "coins_1", "coins_2", "coins_3", "coins_4", "coins_5", "coins_6" }) packs.Coin_purchase__method(pack);
        // All six packs are bought; the amounts sum to 242600, which the price box also shows as
        // text.
        Assert.Equal(100 + 15000 + 30000 + 82500 + 115000, PlayerPrefs.GetInt("coin"));
        Assert.Equal("242600", packs.Shop_Panel_price_bx.text);
    }

    [Fact]
    public void A_day_later_a_reward_box_opens_spills_coins_and_the_claim_pays()
    {
        // Time saved exactly 86400 s before now, one full day, so starting the menu moves
        // countreward from nothing to 1.
        Play.Menu(() => PlayerPrefs.SetInt("Time", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 86400));
        Assert.Equal(1, PlayerPrefs.GetInt("countreward"));
        Assert.True(Play.Script<Image>("reward_on_1").enabled);
        Assert.False(Play.Script<Image>("reward_off_1").enabled);
        // 120 frames later 49 coin_prefab clones exist and the box particles are playing.
        Play.Seconds(2);
        Assert.Equal(49, EngineHost.Objects.Count(o => o.name == "coin_prefab(Clone)"));
        Assert.True(Play.Script<ParticleSystem>("box_particle_1").isPlaying);
        Assert.False(Play.Script<rewarded_star>("Canvas").enabled);
        // The day 1 claim pays 3000 onto a coin count Fresh left unsaved.
        Shop.Rewarded_Claim();
        Assert.Equal(3000, PlayerPrefs.GetInt("coin"));
    }

    [Fact]
    public void The_daily_reward_counts_whole_days_and_starts_again_after_day_4()
    {
        // 86000 s is under a day, so the saved count of 3 does not advance.
        Play.Menu(() => { PlayerPrefs.SetInt("Time", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 86000); PlayerPrefs.SetInt("countreward", 3); });
        Assert.Equal(3, PlayerPrefs.GetInt("countreward"));

        // A full day back again, and one frame is enough for the menu to move the count to 4; that
        // claim pays 9000.
        PlayerPrefs.SetInt("Time", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 86400);
        EngineHost.Step(Play.Frame);
        Assert.Equal(4, PlayerPrefs.GetInt("countreward"));
        Assert.True(Play.Script<Image>("reward_on_4").enabled);
        Shop.Rewarded_Claim();
        Assert.Equal(9000, PlayerPrefs.GetInt("coin"));

        Play.Seconds(2);
        // After day 4 another whole day wraps the count to 1, turning day 4 off and day 1 on.
        PlayerPrefs.SetInt("Time", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 86400);
        EngineHost.Step(Play.Frame);
        Assert.Equal(1, PlayerPrefs.GetInt("countreward"));
        Assert.False(Play.Script<Image>("reward_on_4").enabled);
        Assert.True(Play.Script<Image>("reward_off_4").enabled);
        Assert.True(Play.Script<Image>("reward_on_1").enabled);
    }
}
