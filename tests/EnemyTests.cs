// Enemies see the player, chase, fire, take the player's shells, die and pay out once;
// bosses pay out, start their respawn timer and mark the bounty that the board then pays once.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Base for the field tests. Field builds the scene and the player's tank. Enemy places an
/// "Npc"-tagged trigger circle with a rigidbody. Shell and ShootDown deliver the player's main-gun
/// shells, and Live lists what is still tagged "Npc".
/// </summary>
public abstract class FieldTest : SceneTest
{
    /// <summary>
    /// The player's tank object made by Field; MovePlayer moves it.
    /// </summary>
    protected GameObject player;

    /// <summary>The field scene: Game, the item keeper and the HUD (whose templates the tips clone), and the player's tank.</summary>
    protected void Field(float px = 108, float py = 100)
    {
        Add<Game>();
        Add<Game_Items>();
        SceneHud();
        player = Obj("Player", typeof(CircleCollider2D));
        player.tag = "Player";
        MovePlayer(px, py);
        // Fixed here so every test shoots with the same Player.Atk_Zhupao_bullet; shell counts
        // that tests allow, such as 2 to 20 for the first tank, are measured with it.
        Player.Atk_Zhupao_bullet = 1000;
    }

    /// <summary>
    /// Both writes are needed: colliders overlap by the transform, while MainCamera.LateUpdate
    /// follows Game.Player_V3, so moving only the object would leave the static at the old place.
    /// </summary>
    protected void MovePlayer(float x, float y)
    {
        player.transform.position = new Vector3(x, y);
        Game.Player_V3 = player.transform.position;
    }

    protected static T Enemy<T>(float x = 100, float y = 100) where T : MonoBehaviour { return (T)Enemy(typeof(T), x, y); }
    protected static MonoBehaviour Enemy(Type t, float x = 100, float y = 100)
    {
        // The collider is made a trigger, and the tag is "Npc" because ShootDown and Live
        // recognise a living enemy only by that tag.
        GameObject go = Obj(t.Name, typeof(CircleCollider2D), typeof(Rigidbody2D));
        go.tag = "Npc";
        go.GetComponent<CircleCollider2D>().isTrigger = true;
        go.transform.position = new Vector3(x, y);
        // The script is added last, after tag, trigger and position are set, so its own setup
        // finds them in place.
        return (MonoBehaviour)go.AddComponent(t);
    }

    /// <summary>One of the player's main-gun shells (the real Bullet_Track) bursting on the target.</summary>
    protected static void Shell(Component target, string tag = "Player_Zhupao_Hit")
    {
        // The shell sits exactly on the target's position so the two circles overlap. The tag
        // picks the shell kind: the default main-gun tag, or "Player_Sky_Hit" as the UFO test
        // uses.
        GameObject s = Obj("Shell", typeof(CircleCollider2D), typeof(Bullet_Track));
        s.tag = tag;
        s.GetComponent<CircleCollider2D>().isTrigger = true;
        var b = s.GetComponent<Bullet_Track>();
        b.Name = "Player"; b.Pao_Type = "Zhupao"; b.Dead_timer = 5;
        s.transform.position = target.transform.position;
        Frames(3);
    }

    /// <summary>Shoots until the target is no longer an "Npc"; the number of shells it took.</summary>
    protected static int ShootDown(Component target, int max = 300)
    {
        int n = 0;
        // Stops when the target is destroyed (the Unity object tests false), once it is retagged
        // away from "Npc" (dead enemies become "Scene"), or after max shells.
        while (target && target.tag == "Npc" && n < max) { Shell(target); n++; }
        Frames(2);
        return n;
    }

    protected static T[] Live<T>() where T : class
    {
        // An enemy that died and was retagged no longer counts; with none left the result is an
        // empty array.
        return Array.ConvertAll(Array.FindAll(GameObject.FindGameObjectsWithTag("Npc"), g => g.GetComponent<T>() != null), g => g.GetComponent<T>());
    }
}

public class EnemyTests : FieldTest
{
    [Fact]
    public void TankSeesChasesFiresAndPaysOnceWhenShotDown()
    {
        // Player at x 115 and tank at the default x 100, so they start 15 apart.
        Field(115, 100);
        var tank = Enemy<Npc_tank_1>();
        tank.Bullet = Prefab("Bullet", typeof(Bullet_Track));
        Frames(250);
        // After 250 frames the tank has closed to 10 to 13 units rather than ramming the player.
        Assert.InRange(Vector3.Distance(tank.transform.position, player.transform.position), 10, 13);
        Assert.True(Host.RunUntil(() => GameObject.Find("Bullet(Clone)") != null, 400));
        // The firing tank is the one named by Game.Tag_npcTrack_ID, which is cleared to 0 after
        // the kill.
        Assert.Equal(tank.gameObject.name, "Npc_" + Game.Tag_npcTrack_ID);

        Assert.InRange(ShootDown(tank), 2, 20);
        Assert.Equal("Scene", tank.tag);
        Assert.Equal(250, Game.Gold);
        Assert.Equal(1, Player.Kill_Num);
        Assert.Equal(1, PlayerPrefs.GetInt("Kill_tank_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("TaskKill_tank_1"));
        Assert.Equal(1200, Player_1.Hunter_exp);
        Assert.Equal(1, Player_1.Hunter_KillNum);
        Assert.Equal(0, Game.Tag_npcTrack_ID);
        NoErrors();
    }

    [Fact]
    public void AntRunsUpToThePlayerAndBites()
    {
        Field();
        var ant = Enemy<Npc_ant_1>();
        ant.Hit_obj = Prefab("Bite");
        Assert.True(Host.RunUntil(() => GameObject.Find("Bite(Clone)") != null, 600));
        // The ant starts 8 units away at (100,100) against the player's (108,100) and ends within
        // 1.1.
        Assert.True(Vector3.Distance(ant.transform.position, player.transform.position) < 1.1f);
    }

    /// <summary>
    /// Each row gives the type, its gold, hunter exp and the suffix of its "Kill_" and "TaskKill_"
    /// keys.
    /// </summary>
    [Theory]
    [InlineData(typeof(Npc_tank_2), 220, 1350, "tank_2")]
    [InlineData(typeof(Npc_tank_3), 250, 1200, "tank_3")]
    [InlineData(typeof(Npc_tank_4), 220, 1050, "tank_4")]
    [InlineData(typeof(Npc_tank_5), 200, 1000, "tank_5")]
    [InlineData(typeof(Npc_ant_1), 5, 30, "ant_1")]
    [InlineData(typeof(Npc_ant_2), 30, 150, "ant_2")]
    [InlineData(typeof(Npc_ant_3), 125, 200, "ant_3")]
    [InlineData(typeof(Npc_cow), 120, 60, "cow")]
    [InlineData(typeof(Npc_paotai_1), 350, 1500, "paotai_1")]
    [InlineData(typeof(Npc_Predator1), 125, 300, "Predator_1")]
    [InlineData(typeof(Npc_Rover_1), 50, 660, "Rover_1")]
    [InlineData(typeof(Npc_WarDog), 350, 600, "WarDog")]
    [InlineData(typeof(Npc_LittleCrab), 10, 50, "LittleCrab")]
    [InlineData(typeof(Npc_MarauderTank), 1000, 4200, "MarauderTank")]
    [InlineData(typeof(Npc_AlarmRobot), 120, 200, "AlarmRobot")]
    [InlineData(typeof(Npc_gemasixiao), 150, 500, "gemasixiao")]
    [InlineData(typeof(Npc_DesertCrocodile), 500, 1200, "DesertCrocodile")]
    public void EnemyShotDownPaysOnceAndASecondHitPaysNothing(Type type, int gold, int exp, string kill)
    {
        Field();
        MonoBehaviour npc = Enemy(type);
        Frames(10);
        ShootDown(npc);
        Assert.NotEqual("Npc", npc.tag);
        Assert.Equal(gold, Game.Gold);
        Assert.Equal(exp, Player_1.Hunter_exp);
        Assert.Equal(1, PlayerPrefs.GetInt("Kill_" + kill));
        Assert.Equal(1, PlayerPrefs.GetInt("TaskKill_" + kill));

        // The second shell is fired only if the object still exists; gold and Player.Kill_Num must
        // not move.
        if (npc) Shell(npc);
        Assert.Equal(gold, Game.Gold);
        Assert.Equal(1, Player.Kill_Num);
        NoErrors();
    }

    [Fact]
    public void SomeKillsDropAnItemThatIsKept()
    {
        Field();
        Func<string, int> saved = k => PlayerPrefs.GetInt(k);
        int kills = 0;
        // Keeps killing fresh tanks until one of the three item keys is saved, with a cap of 80
        // kills.
        while (saved("Items_Screw") + saved("Items_Scrap") + saved("Items_Gasoline") == 0 && kills < 80)
        {
            var tank = Enemy<Npc_tank_1>();
            Frames(1);
            ShootDown(tank);
            kills++;
        }
        Assert.InRange(kills, 2, 79);
        Assert.Equal(1, Game_Items.Items_Screw + Game_Items.Items_Scrap + Game_Items.Items_Gasoline);
        // Each tank pays 250, so for example three kills must leave 750 gold.
        Assert.Equal(250 * kills, Game.Gold);
        Assert.StartsWith("获得 ", Game_Items.Behit_Get.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void KillExpPastTheRuleRaisesTheHuntersLevel()
    {
        // Saved before Field so the game loads it. The 1200 from the tank makes 1600, past 1500,
        // so the level becomes 2 and 100 exp remain.
        PlayerPrefs.SetInt("Hunter_exp", 400);
        Field();
        Obj("Player_1", typeof(Rigidbody2D), typeof(Player_1));
        var tank = Enemy<Npc_tank_1>();
        Frames(5);
        Assert.Equal(1, Player_1.Hunter_Lv);
        ShootDown(tank);
        Frames(2);
        Assert.Equal(2, Player_1.Hunter_Lv);
        Assert.Equal(400 + 1200 - 1500, Player_1.Hunter_exp);
        Assert.Equal(2, PlayerPrefs.GetInt("Hunter_Lv"));
        Assert.Equal(1, PlayerPrefs.GetInt("Hunter_KillNum"));
    }

    [Fact]
    public void KillFreesTheLockedTargetSlot()
    {
        Field();
        var ant = Enemy<Npc_ant_1>();
        Frames(2);
        // The lock flag must be on before the click for OnMouseDown to take the ant as the locked
        // target.
        Player.Lock_Tag_UI_on = true;
        ant.SendMessage("OnMouseDown");
        Frames(1);
        Assert.Equal(ant.name, "Npc_" + Game.Tag_npcTag_ID);
        Assert.Equal(ant.transform.position, Game.TagID_v3);

        ShootDown(ant);
        Assert.Equal(0, Game.Tag_npcTag_ID);
        Assert.Equal(0, Game.Tag_npcTrack_ID);
        // After the kill both target IDs return to 0 and both positions to Game.Null_V3.
        Assert.Equal(Game.Null_V3, Game.TagID_v3);
        Assert.Equal(Game.Null_V3, Game.Tag_npc_v3);
    }

    [Fact]
    public void SpawnerMakesItsEnemyWhenThePlayerComesWithin70()
    {
        // Player at x 300 and spawner at x 100 are 200 apart, so nothing spawns in 100 frames.
        Field(300, 100);
        var all = Add<Npc_all>();
        all.Npc_Obj_temp = new GameObject[20];
        // Every slot gets a placeholder, then slot 1, the one Npc_ID selects, holds the real ant.
        for (int i = 0; i < 20; i++) all.Npc_Obj_temp[i] = Prefab("Npc_kind" + i);
        all.Npc_Obj_temp[1] = Prefab("Ant", typeof(CircleCollider2D), typeof(Npc_ant_1));
        all.Npc_Obj_temp[1].tag = "Npc";
        var spawner = Obj("Spawner", typeof(Npc_Instantiate));
        spawner.GetComponent<Npc_Instantiate>().Npc_ID = 1;
        spawner.transform.position = new Vector3(100, 100);
        Frames(100);
        Assert.Empty(Live<Npc_ant_1>());

        // Now 69 units from the spawner, inside 70; the spawner removes itself and its ant appears
        // at the spawner's own position.
        MovePlayer(169, 100);
        Frames(60);
        Assert.False(spawner);
        var ants = Live<Npc_ant_1>();
        Assert.Single(ants);
        Assert.Equal(new Vector3(100, 100), ants[0].transform.position);
    }

    // The crocodile's spawner needs no alarm robot in the list.
    [Fact]
    public void SpawnerMakesTheCrocodileWithNoAlarmRobotListed()
    {
        Field(300, 100);
        var all = Add<Npc_all>();
        all.Npc_Obj_temp = new GameObject[20];
        // Only slot 19 is filled; the SpriteRenderer lets Live find the one spawned crocodile.
        all.Npc_Obj_temp[19] = Prefab("Crocodile", typeof(SpriteRenderer));
        all.Npc_Obj_temp[19].tag = "Npc";
        var spawner = Obj("Spawner", typeof(Npc_Instantiate));
        spawner.GetComponent<Npc_Instantiate>().Npc_ID = 19;
        spawner.transform.position = new Vector3(100, 100);
        MovePlayer(169, 100);
        Frames(60);
        Assert.Single(Live<SpriteRenderer>());
        NoErrors();
    }

    [Fact]
    public void AmoebaSplitsInTwoAndOnlyTheWholeOneCountsAsAKill()
    {
        Field();
        var half = Prefab("Amoeba_half", typeof(CircleCollider2D), typeof(Npc_Amoeba_1));
        // The half prefab carries Amoeba_Num 1 and the whole one 2. Killing the whole one pays 60
        // gold, leaves Game.Kill_Amoeba_1 at 0 and leaves two halves alive.
        half.GetComponent<Npc_Amoeba_1>().Amoeba_Num = 1;
        half.tag = "Npc";
        var amoeba = Enemy<Npc_Amoeba_1>();
        amoeba.Amoeba_Num = 2;
        amoeba.Amoeaba_obj = half;
        Frames(2);
        ShootDown(amoeba);
        Assert.False(amoeba);
        Assert.Equal(60, Game.Gold);
        Assert.Equal(0, Game.Kill_Amoeba_1);
        Assert.Equal(2, Live<Npc_Amoeba_1>().Length);
    }

    [Theory]
    [InlineData(typeof(Npc_BubbleBomb))]
    [InlineData(typeof(Npc_dilei))]
    public void MinesBlowUpAfterTheirFuseWhenThePlayerTouchesThem(Type type)
    {
        // The player starts 30 units away, so the mine must survive 100 frames.
        Field(130, 100);
        var mine = Obj("Mine", typeof(CircleCollider2D), typeof(AudioSource));
        Component c = mine.AddComponent(type);
        mine.GetComponent<CircleCollider2D>().isTrigger = true;
        mine.transform.position = new Vector3(100, 100);
        foreach (string f in new[] { "Effect_baozha", "baozha" })
            type.GetField(f)?.SetValue(c, Prefab("Boom"));
        Frames(100);
        Assert.True(mine);

        // 0.5 apart, within the two default 0.5 radii at unit scale, so the circles overlap.
        MovePlayer(100.5f, 100);
        Assert.True(Host.RunUntil(() => !mine, 100));
        Assert.NotNull(GameObject.Find("Boom(Clone)"));
    }

    [Fact]
    public void BossTurretFiresOnlyWhileTheArtilleryIsUp()
    {
        Field();
        var turret = Enemy<Npc_paotai_2>();
        turret.Bullet = Prefab("Bullet", typeof(Bullet_Track));
        Frames(1);
        // A running artillery respawn timer silences the turret; at 0 it fires again.
        Game.Boss_Artillery_Timer = 100;
        Frames(400);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        Game.Boss_Artillery_Timer = 0;
        Assert.True(Host.RunUntil(() => GameObject.Find("Bullet(Clone)") != null, 300));
    }

    [Fact]
    public void ForkliftIsOnlyStunnedWhileTheDeathTruckLives()
    {
        Field();
        // While the truck lives, 40 shells leave the forklift tagged "Npc" with no gold. Setting
        // Dead lets it fall to "Scene", still paying nothing.
        Npc_Boss_DeathTruck.Dead = false;
        var lift = Enemy<Npc_forklift1>();
        Frames(2);
        for (int i = 0; i < 40; i++) Shell(lift);
        Assert.Equal("Npc", lift.tag);
        Assert.Equal(0, Game.Gold);
        Npc_Boss_DeathTruck.Dead = true;
        Frames(2);
        Assert.Equal("Scene", lift.tag);
        Assert.Equal(0, Game.Gold);
    }

    [Fact]
    public void ArmourHoodFlashesWhenHit()
    {
        Field();
        var hood = Enemy<Npc_Zb_AThood>();
        Frames(1);
        Shell(hood);
        // The hit shows as the animator's last played state.
        Assert.Equal("AThood", hood.AThood_an.state);
    }
}

public class BossTests : FieldTest
{
    UI_2Jdk_Hunter board;
    UI_2Jdk_Hunter_button claim, next;

    /// <summary>
    /// Builds the bounty board with a claim button (default Num) and a next button (Num 2), and
    /// opens UI 1 so the board fills its labels.
    /// </summary>
    void Board()
    {
        board = Add<UI_2Jdk_Hunter>();
        claim = Obj("Button_Claim", typeof(UIButton), typeof(UI_2Jdk_Hunter_button)).GetComponent<UI_2Jdk_Hunter_button>();
        next = Obj("Button_Next", typeof(UIButton), typeof(UI_2Jdk_Hunter_button)).GetComponent<UI_2Jdk_Hunter_button>();
        next.Num = 2;
        UI_fire.UI_open = true;
        UI_fire.UI_Num = 1;
    }

    [Fact]
    public void KilledBossPaysMarksItsBountyAndTheClaimPaysOnce()
    {
        Field();
        var boss = Enemy<Npc_Boss_StarAnt>();
        Frames(5);
        ShootDown(boss);
        Assert.Equal(1500, Game.Gold);
        Assert.Equal(1, PlayerPrefs.GetInt("Boss_StarAnt_Kill"));
        Assert.Equal(1, PlayerPrefs.GetInt("Kill_Boss_All"));
        Assert.Equal(1, Player_Fupao.Fupao3_Have);
        // The respawn timer reads just under 3600 after the few frames since the kill.
        Assert.InRange(Game.Boss_StarAnt_Timer, 3590, 3600);

        Board();
        Frames(1);
        Assert.Equal("已击破", board.label_wanted.text);
        Assert.Equal("领奖金", claim.label_text.text);
        // Click returns true only when the button is active and enabled. After the claim, 40
        // frames later it returns false and the label shows the remaining respawn time.
        Assert.True(Click(claim));
        Assert.Equal(1500 + 8000, Game.Gold);
        Assert.Equal(1, PlayerPrefs.GetInt("Boss_StarAnt_WantedSave"));
        Frames(40);
        Assert.False(Click(claim));
        Assert.StartsWith("重生时间: 59:", claim.label_text.text);
        Assert.Equal(1500 + 8000, Game.Gold);
        NoErrors();
    }

    [Theory]
    [InlineData(typeof(Npc_Boss_StoneRover), "StoneRover", 1500)]
    [InlineData(typeof(Npc_Boss_DesertCrocodile), "DesertCrocodile", 1500)]
    [InlineData(typeof(Npc_Boss_DeathTruck), "DeathTruck", 1500)]
    [InlineData(typeof(Npc_Boss_MachineCrab), "MachineCrab", 1800)]
    [InlineData(typeof(Npc_Boss_RageTank), "RageTank", 1500)]
    [InlineData(typeof(Npc_Boss_gemasiTank), "gemasiTank", 1500)]
    [InlineData(typeof(Npc_Boss_Artillery), "Artillery", 2000)]
    public void BossPaysOnceAndStartsItsRespawnTimer(Type type, string name, int gold)
    {
        Field();
        MonoBehaviour boss = Enemy(type);
        Frames(5);
        // Up to 400 shells for the tougher bosses.
        ShootDown(boss, 400);
        Assert.Equal(gold, Game.Gold);
        Assert.Equal(1, PlayerPrefs.GetInt("Boss_" + name + "_Kill"));
        Assert.Equal(1, PlayerPrefs.GetInt("Kill_Boss_" + name));
        // Read by reflection from Game's "Boss_<name>_Timer" field; the cast requires that field
        // to be a float.
        Assert.True((float)typeof(Game).GetField("Boss_" + name + "_Timer").GetValue(null) > 3500);
        if (boss) Shell(boss);
        Assert.Equal(gold, Game.Gold);
        Assert.Equal(1, Game.Kill_Boss_All);
        NoErrors();
    }

    [Fact]
    public void ArtilleryComesBackWholeWhenItsRepairEnds()
    {
        Field();
        var boss = Enemy<Npc_Boss_Artillery>();
        Frames(5);
        ShootDown(boss, 400);
        Assert.Equal(2000, Game.Gold);
        // Each frame now lasts 60 seconds, so 62 frames are 3720 seconds of game time. The finally
        // puts the usual 0.02 back even if a frame throws.
        Host.FrameTime = 60;
        try { Frames(62); } finally { Host.FrameTime = 0.02f; }
        Frames(2);
        Assert.Equal(0, Game.Boss_Artillery_Timer);
        // The artillery returns tagged "Npc", paying no second reward and adding no kill.
        Assert.Equal("Npc", boss.tag);
        Assert.Equal(2000, Game.Gold);
        Assert.Equal(1, Game.Kill_Boss_Artillery);
    }

    [Fact]
    public void BossStaysAwayWhileItsRespawnTimerRuns()
    {
        // A saved 2-second timer removes the new boss at once. 100 frames at 0.02 s are 2 s, after
        // which the timer reads 0 and a fresh boss stays.
        PlayerPrefs.SetFloat("Boss_StarAnt_Timer", 2);
        Field();
        var boss = Enemy<Npc_Boss_StarAnt>();
        Frames(2);
        Assert.False(boss);
        Frames(100);
        Assert.Equal(0, Game.Boss_StarAnt_Timer);
        var again = Enemy<Npc_Boss_StarAnt>(120, 100);
        Frames(2);
        Assert.True(again);
    }

    [Fact]
    public void GarbageLordTakesNoHitsUntilBothArmsAreDown()
    {
        Field();
        var boss = Enemy<Npc_Boss_GarbageLord>();
        boss.left_rot = new[] { new GameObject("l0"), new GameObject("l1"), new GameObject("l2") };
        boss.right_rot = new[] { new GameObject("r0"), new GameObject("r1"), new GameObject("r2") };
        var left = Enemy<Npc_Boss_GarbageLord_left>(90, 100);
        var right = Enemy<Npc_Boss_GarbageLord_right>(110, 100);
        Frames(5);
        // While either arm stands, 30 shells leave the boss tagged "Npc" and its name out of the
        // health bar.
        for (int i = 0; i < 30; i++) Shell(boss);
        Assert.Equal("Npc", boss.tag);
        Assert.NotEqual("废墟领主", UI_fire.Npc_Name);

        ShootDown(left);
        ShootDown(right);
        Assert.True(Npc_Boss_GarbageLord.Left_dead && Npc_Boss_GarbageLord.Right_dead);
        ShootDown(boss, 400);
        Assert.Equal(1, Game.Kill_Boss_GarbageLord);
        Assert.Equal(1, Game.Boss_GarbageLord_Kill);
    }

    [Fact]
    public void UfoIsHitOnlyByAntiAirShellsAndOnlyOnceLanded()
    {
        // The player starts far from the UFO at (100,100). An early sky shell does not bring up
        // its name.
        Field(500, 500);
        var ufo = Enemy<Npc_Boss_UFO_Aola>();
        Frames(1);
        Shell(ufo, "Player_Sky_Hit");
        Assert.NotEqual("巨大侦查者", UI_fire.Npc_Name);

        // Six units to the right triggers the landing dialogue. After that a main-gun shell leaves
        // the bar at 62000 and a sky shell lowers it.
        MovePlayer(ufo.transform.position.x + 6, ufo.transform.position.y);
        Assert.True(Host.RunUntil(() => UI_NpcSay.NpcSay_on, 300));
        Shell(ufo);
        Assert.Equal(62000, UI_fire.Npc_Hp_bar_Hp);
        Shell(ufo, "Player_Sky_Hit");
        Assert.InRange(UI_fire.Npc_Hp_bar_Hp, 1, 61999);
    }

    [Fact]
    public void ClaimingAnUnkilledBossOnlyShowsTheHint()
    {
        Field();
        Frames(1);
        Board();
        Frames(1);
        // Next moves the board to bounty 1. Claiming an unkilled bounty only opens the hint, with
        // no gold and nothing saved.
        Assert.True(Click(next));
        Frames(1);
        Assert.Equal(1, UI_2Jdk_Hunter.Wanted_Num);
        Assert.Equal("1,2000G", board.label_wanted.text);
        Assert.Equal("听取情报", claim.label_text.text);
        Assert.True(Click(claim));
        Assert.True(UI_3Jdk_Tip.on);
        Assert.Equal("听闻在拉多镇的森林洞穴深处", UI_3Jdk_Tip.Label_text);
        Assert.Equal(0, Game.Gold);
        Assert.Equal(0, PlayerPrefs.GetInt("Boss_StoneRover_WantedSave"));

        // With Wanted_Num at 9 the next button no longer takes the tap, since Click returns false
        // only for an inactive object or a disabled button.
        UI_2Jdk_Hunter.Wanted_Num = 9;
        Frames(1);
        Assert.False(Click(next));
    }
}
