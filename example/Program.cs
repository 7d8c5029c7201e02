// The start: does the engine's part, and no more. Scenes are not written, so it builds the title
// scene and, when the loader asks for it, a small "playing" scene; it types a name, taps the buttons
// and runs frames, printing what the game's scripts compute.
using System;
using UnityEngine;

static class Program
{
    static Npc_tank_1 enemy;

    static void Main(string[] args)
    {
        // Only a scene named "playing" gets objects built here; any other name the loader asks for
        // builds nothing.
        Host.SceneBuilder = name => { if (name == "playing") BuildPlaying(); };
        // A fresh install: no save from an earlier run.
        PlayerPrefs.DeleteAll();
        // The first argument seeds Unity's random generator so runs repeat, and it falls back to 1
        // with no argument. For example, passing "42" seeds 42, while a non-numeric argument makes
        // int.Parse throw before anything is built.
        UnityEngine.Random.InitState(args.Length > 0 ? int.Parse(args[0]) : 1);

        // The title scene.
        new GameObject("UI_Start").AddComponent<UI_Start>();
        var confirm = Button("Button_Name", 1);
        var start = Button("Button_Start", 0);
        start.gameObject.AddComponent<TweenPosition>();
        // This lookup depends on the object having been named "UI_Start" just above.
        GameObject.Find("UI_Start").GetComponent<UI_Start>().Button_Start = start.GetComponent<UIButton>();
        var loading = new GameObject("UI_loading").AddComponent<UI_loading>();
        // The name must match the one the scene builder tests for, or the later wait for "playing"
        // never ends.
        loading.Name = "playing";
        Host.Frames(10);

        confirm.Input_name.value = "Wolf";
        Host.Frames(1);
        UICamera.Click(confirm.gameObject);
        // After DeleteAll, GetString returns "" for a missing key, so an empty name here means the
        // confirm tap saved nothing.
        Console.WriteLine("name saved: " + PlayerPrefs.GetString("Name"));
        Host.Frames(30);
        UICamera.Click(start.gameObject);
        Host.RunUntil(() => Host.SceneName == "playing");

        // The fight: auto-fire on, as the secondary gun's auto button does.
        UICamera.Click(GameObject.Find("Button_Auto"));
        // The -1 values mark "not read yet", so the first pass prints both health values. gold and
        // exp are baselines taken before the fight.
        int playerHp = -1, enemyHp = -1, gold = Game.Gold, exp = Player_1.Hunter_exp;
        Host.RunUntil(() =>
        {
            // This prints only when health falls, or on the first pass. For example, 100 then 60
            // prints 60, but a rise from 60 to 80 updates silently.
            if (Player.Hp < playerHp || playerHp < 0) Console.WriteLine("player Hp: " + Player.Hp);
            playerHp = Player.Hp;
            // enemyHp is reassigned inside the print, so it only changes when a line is written.
            // Nothing prints until the HUD has a target name.
            if (UI_fire.Npc_Hp_bar_Hp != enemyHp && UI_fire.Npc_Name != null) Console.WriteLine(UI_fire.Npc_Name + " Hp: " + (enemyHp = UI_fire.Npc_Hp_bar_Hp));
            if (Game.Gold != gold)
            {
                // EXP is measured against the value taken before the fight, not the previous kill.
                Console.WriteLine("kill: EXP +" + (Player_1.Hunter_exp - exp) + ", gold +" + (Game.Gold - gold));
                gold = Game.Gold;
            }
            // Unity's == reports a destroyed component as null, so the loop stops once the enemy
            // is destroyed or the limit passed as the second argument is reached.
            return enemy == null;
        }, 20000);
        Console.WriteLine(enemy == null ? "enemy destroyed" : "enemy still standing");
        Console.WriteLine("totals: gold " + Game.Gold + ", EXP " + Player_1.Hunter_exp + ", kills " + Player.Kill_Num
            + ", Kill_tank_1 " + Game.Kill_tank_1 + ", play time " + Game.Game_timer.ToString("0.0") + " s");
        Application.Quit();
        PlayerPrefs.Save();
    }

    static UI_Start_button Button(string name, int num)
    {
        var go = new GameObject(name);
        go.AddComponent<UIButton>();
        var b = go.AddComponent<UI_Start_button>();
        b.Num = num;
        return b;
    }

    /// <summary>
    /// SetParent with worldPositionStays false, then localPosition, makes x and y offsets in the
    /// parent's space. For example, Hitdian_fupao1 sits at (-0.3, 1.2) from the turret.
    /// </summary>
    static GameObject Child(GameObject parent, string name, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    // The player's shells fly straight along the turret (Bullet_Fly); the enemy's track the player (Bullet_Track).
    static GameObject Shell(string name, string tag, string owner, string type, int atk)
    {
        // Only the exact owner "Player" gets Bullet_Fly; any other owner gets Bullet_Track.
        bool fly = owner == "Player";
        GameObject shell = Host.Prefab(name, fly ? typeof(Bullet_Fly) : typeof(Bullet_Track), typeof(CircleCollider2D), typeof(Rigidbody2D));
        shell.tag = tag;
        shell.GetComponent<CircleCollider2D>().isTrigger = true;
        shell.GetComponent<CircleCollider2D>().radius = 0.3f;
        if (fly)
        {
            var f = shell.GetComponent<Bullet_Fly>();
            // Atk_Num is never set on Bullet_Fly, so atk has no effect on player shells.
            f.Name = owner; f.Pao_Type = type; f.speed = 20; f.Dead_timer = 1.5f;
            return shell;
        }
        var t = shell.GetComponent<Bullet_Track>();
        t.Name = owner; t.Pao_Type = type; t.speed = 20; t.Dead_timer = 3; t.Atk_Num = atk;
        return shell;
    }

    static void BuildPlaying()
    {
        // Adding Game first runs its Awake at once, which loads the saves and resets the shared
        // state before the later components are added.
        new GameObject("Game").AddComponent<Game>();
        GameObject.Find("Game").AddComponent<Game_Task>();
        GameObject.Find("Game").AddComponent<Game_Items>();
        var parts = new GameObject("Parts");
        foreach (Type t in new[] { typeof(Player_Zhupao), typeof(Player_Fupao), typeof(Player_SE), typeof(Player_Chassis), typeof(Player_Power), typeof(Player_Cpu), typeof(ZB_All) })
            parts.AddComponent(t);

        var rig = new GameObject("MC");
        var cam = Child(rig, "Main Camera");
        cam.tag = "MainCamera";
        rig.AddComponent<MainCamera>().MC_camera = cam.AddComponent<Camera>();
        cam.AddComponent<ShakeCamera>();

        var tank = new GameObject("Player");
        // Game.Update finds the object to move to an exit point by this tag.
        tank.tag = "Player";
        tank.AddComponent<Rigidbody2D>();
        tank.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
        tank.AddComponent<AudioSource>();
        var player = tank.AddComponent<Player>();
        player.Paotai_rot = Child(tank, "Paotai");
        player.Hitdian_fupao1 = Child(player.Paotai_rot, "Hitdian_fupao1", -0.3f, 1.2f);
        player.Hitdian_fupao2 = Child(player.Paotai_rot, "Hitdian_fupao2", 0.3f, 1.2f);
        player.Bullet_fupao_1 = Shell("Bullet_fupao_1", "Player_Fupao_Hit", "Player", "Fupao", 0);

        var hud = new GameObject("UI_fire").AddComponent<UI_fire>();
        hud.gameObject.AddComponent<AudioSource>();
        // Main clicks this button by looking up its name, so the name must stay "Button_Auto".
        var auto = new GameObject("Button_Auto");
        auto.AddComponent<UIButton>();
        auto.AddComponent<UI_button_skill>().Num = 3;

        var npc = new GameObject("Npc_tank_1");
        npc.tag = "Npc";
        npc.transform.position = new Vector3(0, 12, 0);
        npc.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
        npc.AddComponent<Rigidbody2D>();
        // The static field keeps the reference so Main's loop can tell when the enemy is
        // destroyed.
        enemy = npc.AddComponent<Npc_tank_1>();
        enemy.Paotai_rot = Child(npc, "Paotai");
        enemy.Hitdian = Child(enemy.Paotai_rot, "Hitdian", 0, 1.2f);
        enemy.Bullet = Shell("Bullet_Npc", "Npc_Zhupao_Hit", "Npc", "Zhupao", 40);
    }
}
