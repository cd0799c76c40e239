// Plays the host's part, as the engine's player would: loads the splash, steps frames of 1/60 s,
// clicks the menu's buttons, and plays one level (the first argument, default 1): it drags the
// player's car so that it fires and reports the contacts that the physics engine would, each
// bullet on an enemy car or boss and, once the 7 s shield is over, one enemy car on the player,
// until the win or the fail panel shows; then it goes back to the menu.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    const float Frame = 1 / 60f;
    static readonly string[] Panels = { "Level_Comp", "Level_Failed", "Pause_Panel", "Boos_Car_panel", "Boss_Life_Bar_Panel", "Level_bar", "loadingScreen", "Sellect_Level_Panel", "Main_Panel", "Splash" };
    static string shown;

    public static int Main(string[] args)
    {
        int level = args.Length > 0 ? int.Parse(args[0]) : 1;
        Scenes.Register();
        SceneManager.LoadScene("Splash");
        Step();
        if (!Until("Main_Manue")) return 1;
        var menu = GameObject.Find("MainManue").GetComponent<MainManue>();
        Click("Play", menu.PlayBtns);
        Click("Level " + level, () => menu.Level_Sellected(level));
        if (!Until("Game_Play_kit")) return 1;
        bool? won = Play();
        if (won == null) return 1;
        var manager = GameObject.Find("GameManager").GetComponent<GameManager>();
        Click(won == true ? "Next_level" : "Home", won == true ? manager.Next_level : manager.Home);
        return Until("Main_Manue") ? 0 : 1;
    }

    // True when the level is won, false when it fails, null when neither comes in ten minutes.
    static bool? Play()
    {
        var touched = new HashSet<GameObject>();
        var gone = new HashSet<GameObject>();
        GameObject player = null;
        bool struck = false;
        for (int i = 0; i < 60 * 600; i++)
        {
            if (GameObject.Find("Level_Comp") != null) return true;
            if (GameObject.Find("Level_Failed") != null) return false;
            // The finger presses each new car, then sways it from side to side.
            var car = GameObject.Find("Player_1");
            if (car != player && car != null) EngineHost.MouseDown(Camera.main.WorldToScreenPoint(car.transform.position));
            else if (car != null) EngineHost.MouseMove(Camera.main.WorldToScreenPoint(new Vector3((float)Math.Sin(Time.time), car.transform.position.y, car.transform.position.z)));
            player = car;

            var targets = Tagged("Big_Boss_1").Concat(Tagged("Big_Boss_2")).Concat(Tagged("enim_car_1")).ToList();
            var bullets = new Queue<GameObject>(Tagged("bullt1").Where(b => !touched.Contains(b)));
            foreach (var target in targets.Where(t => bullets.Count > 0))
            {
                var shot = bullets.Dequeue();
                touched.Add(shot);
                EngineHost.Touch(shot, target);
            }
            if (!struck && Time.time > 8 && player != null && Tagged("enim_car_1").Any())
            {
                struck = true;
                EngineHost.Touch(Tagged("enim_car_1").First(), player);
            }
            // Moving bodies that leave the screen hear so, as from the renderer.
            foreach (var o in EngineHost.Objects.Where(o => o.GetComponent<Rigidbody>() != null && (Math.Abs(o.transform.position.x) > 3 || Math.Abs(o.transform.position.y) > 6.5f)).ToList())
            {
                if (gone.Add(o)) EngineHost.Send(o, "OnBecameInvisible");
            }
            Step();
        }
        return null;
    }

    static GameObject[] Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag); }

    // Steps until the scene has loaded and its scripts have started.
    static bool Until(string scene)
    {
        for (int i = 0; i < 600 && EngineHost.Scene != scene; i++) Step();
        Step();
        return EngineHost.Scene == scene;
    }

    static void Click(string button, Action click)
    {
        click();
        Status(button);
    }

    // One line when the scene or the panel that shows changes.
    static void Step()
    {
        EngineHost.Step(Frame);
        string now = EngineHost.Scene + Panel();
        if (now == shown) return;
        shown = now;
        Status("frame " + Time.time.ToString("0.00"));
    }

    static string Panel() { return Panels.FirstOrDefault(n => GameObject.Find(n) != null) ?? "none"; }

    static void Status(string step)
    {
        Console.WriteLine("== " + step + ": scene " + EngineHost.Scene + ", coins " + PlayerPrefs.GetInt("coin") + ", score " + PlayerPrefs.GetInt("score")
            + ", num_lock " + PlayerPrefs.GetInt("num_lock") + ", panel " + Panel());
    }
}
