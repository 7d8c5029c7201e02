// Jobs 27-35: frog race, reward video, purchase screen, death and revival, lifts and doors, dungeon
// traps, world motion, map and settings, overload.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>The HUD as the "playing" scene holds it (its arrays wired).</summary>
    static UI_fire Hud()
    {
        var hud = Obj("UI_fire", typeof(AudioSource), typeof(UI_fire)).GetComponent<UI_fire>();
        hud.Tip_sprite = new[] { Add<UISprite>(), Add<UISprite>(), Add<UISprite>() };
        hud.Panel_UI_for_SetFalse = new[] { Add<UIPanel>(), Add<UIPanel>(), Add<UIPanel>(), Add<UIPanel>() };
        return hud;
    }

    static T Button<T>(string name, Action<T> set) where T : MonoBehaviour
    {
        var b = Obj(name, typeof(UIButton), typeof(TweenPosition), typeof(T)).GetComponent<T>();
        set(b);
        return b;
    }

    static GameObject At(string name, float x, float y, params Type[] parts)
    {
        var go = Obj(name, parts);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static GameObject PlayerBody(float x, float y)
    {
        var p = At("PlayerBody", x, y, typeof(CircleCollider2D));
        p.tag = "Player";
        return p;
    }

    // ---------------------------------------------------------------- 27 frog race

    PlayGame_FrogRace race;
    UI_PlayGame_FrogRace_button startButton;
    UI_PlayGame_FrogRace_button[] betButtons;
    UI_PlayGame_FrogRace board;

    void BuildFrogRace()
    {
        Add<Game>();
        UI_fire hud = Hud();
        Add<UI_open>();
        var sceneRoot = new GameObject("GameFrogRace_Scene");
        hud.GameFrogRace_Scene = sceneRoot;
        race = Obj("PlayGame_FrogRace", typeof(PlayGame_FrogRace)).GetComponent<PlayGame_FrogRace>();
        race.transform.SetParent(sceneRoot.transform);
        var racer = Prefab("FrogRace_Apc", typeof(CircleCollider2D), typeof(FrogRace_Apc));
        var anims = new Animator[7];
        for (int i = 0; i < 7; i++)
        {
            var a = Prefab("an" + i, typeof(Animator));
            a.transform.SetParent(racer.transform);
            a.SetActive(false);
            anims[i] = a.GetComponent<Animator>();
        }
        racer.GetComponent<FrogRace_Apc>().Apc_an = anims;
        racer.tag = "FrogRacer";
        race.Apc_obj = racer;
        race.Csys1 = At("Csys1", -11.03f, 0); race.Csys2 = At("Csys2", -11.03f, 2);
        race.Csys3 = At("Csys3", -11.03f, 4); race.Csys4 = At("Csys4", -11.03f, 6);
        var end = At("End", 13.5f, 3, typeof(BoxCollider2D));
        end.tag = "Game_FrogRace_End";
        end.GetComponent<BoxCollider2D>().isTrigger = true;
        end.GetComponent<BoxCollider2D>().size = new Vector2(1, 20);
        board = Add<UI_PlayGame_FrogRace>();
        startButton = Button<UI_PlayGame_FrogRace_button>("Start", b => b.Num = 0);
        betButtons = new UI_PlayGame_FrogRace_button[5];
        for (int i = 1; i <= 4; i++) { int n = i; betButtons[i] = Button<UI_PlayGame_FrogRace_button>("Bet" + i, b => b.Num = n); }
        Frames(2);
        UI_open.OpenGame_FrogRace_on = true;     // the frog keeper's dialogue (UI_NpcSay) asks for the race
        Frames(5);
    }

    static int Racers() { return GameObject.FindGameObjectsWithTag("FrogRacer").Length; }

    [Fact]
    public void FrogRace_BetRaceAndPayTheWinner()
    {
        Game_Items.Items_GameCoin = 3;
        BuildFrogRace();
        Assert.True(Game.PlayGame_on);
        Assert.True(Host.RunUntil(() => Racers() == 4, 200));
        Frames(2);
        Assert.Equal(1, PlayGame_FrogRace.Round);
        Assert.StartsWith("1号：", board.label_name1.text);
        Assert.NotEqual("1号：", board.label_name4.text);
        Assert.False(startButton.GetComponent<UIButton>().isEnabled);   // no bet yet

        Assert.True(Click(betButtons[WinnerForSeed]));
        Frames(1);
        Assert.True(Click(startButton));
        Assert.Equal(2, Game_Items.Items_GameCoin);
        Assert.True(Host.RunUntil(() => PlayGame_FrogRace.Over_on, 20000));
        Frames(2);
        Assert.Equal(WinnerForSeed, PlayGame_FrogRace.WinnerID);
        Assert.Equal(1, Game_Items.Items_GameExchange);
        Assert.Equal(1, PlayerPrefs.GetInt("Win_Round_FrogRace"));
        Assert.Equal(1, PlayerPrefs.GetInt("Round_Max_FrogRace"));
        Frames(200);                                                     // settling takes 3 s
        Assert.Equal(1, Game_Items.Items_GameExchange);                 // paid once
        Assert.Equal("继续", startButton.Label_text.text);
        Assert.True(Click(startButton));
        Assert.True(Host.RunUntil(() => PlayGame_FrogRace.Round == 2 && Racers() == 4, 400));
        Assert.False(PlayGame_FrogRace.Over_on);
        NoErrors();
    }

    const int WinnerForSeed = 4;   // the lane that wins under the harness seed (Random.InitState(7))

    [Fact]
    public void FrogRace_TooFewCoinsRefuseTheStart()
    {
        Game_Items.Items_GameCoin = 0;
        BuildFrogRace();
        Assert.True(Host.RunUntil(() => Racers() == 4, 200));
        Assert.True(Click(betButtons[2]));
        Frames(1);
        Assert.False(Click(startButton));
        Assert.Equal("硬币不足", startButton.Label_text.text);
        Assert.False(PlayGame_FrogRace.Start_on);
        Assert.False(Click(betButtons[2]));                                // already chosen
        NoErrors();
    }
    // ---------------------------------------------------------------- 28 reward video

    UI_button_ads adsPanel, watch;

    void BuildAds()
    {
        Add<Game>();
        Add<Game_Items>();
        Add<UI_2Jdk_Items>().Items_button_obj = Prefab("Items_button", typeof(UIButton), typeof(UI_2Jdk_Items_button));
        Add<UnityAdsExample>();
        Add<TGSDK_obj>();
        adsPanel = Button<UI_button_ads>("Panel_ads", b => b.Num = 0);
        watch = Button<UI_button_ads>("Button_watch", b => b.Num = 1);
        Frames(2);
        UI_fire.UI_open = true;
        UI_button_ads.on = true;                 // the prompt, as entering a town raises it
        Frames(1);
    }

    [Fact]
    public void RewardVideo_WatchShowsTheAdPaysOnceAndUnpauses()
    {
        BuildAds();
        int shown = Advertisement.shown;
        Assert.True(Click(watch));
        Frames(1);
        Assert.Equal(shown + 1, Advertisement.shown);
        Assert.True(Game.Stop);                                  // paused while the ad plays
        Assert.False(watch.GetComponent<UIButton>().isEnabled);
        Frames(3);
        Assert.Equal(1, Game_Items.Ad_videoScore);
        Assert.Equal(1, PlayerPrefs.GetInt("GetReWard_temp"));
        Assert.True(UI_3Jdk_Tip.on);
        Assert.StartsWith("获得 ", UI_3Jdk_Tip.Label_text);
        Assert.False(Game.Stop);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(UI_button_ads.on);
        Assert.True(watch.GetComponent<UIButton>().isEnabled);
        Frames(50);
        Assert.Equal(1, Game_Items.Ad_videoScore);               // paid once

        Assert.True(Click(watch));                               // a second ad plays too
        Frames(4);
        Assert.Equal(2, Game_Items.Ad_videoScore);
        NoErrors();
    }

    [Fact]
    public void RewardVideo_BusyProviderBlocksWatchAndTheSixthAdGivesTheCrate()
    {
        PlayerPrefs.SetInt("GetReWard_temp", 5);
        BuildAds();
        Assert.Contains("下次将获得零件箱奖励", adsPanel.label_tip2.text);
        TGSDK_obj.on = true;
        Frames(1);
        Assert.False(Click(watch));
        Game.Game_OpenADS();
        Frames(2);
        Assert.False(UnityAdsExample.on);
        TGSDK_obj.on = false;
        Frames(1);
        Assert.True(Click(watch));
        Frames(4);
        Assert.Equal(1, Game_Items.Items_SparePartsKit);
        Assert.Equal(0, Game_Items.GetReWard_temp);
        Assert.Contains(Game_Items.Items_SparePartsKit_name, UI_3Jdk_Tip.Label_text);
        NoErrors();
    }

    // ---------------------------------------------------------------- 29 purchase screen

    [Theory]
    [InlineData(1, 100000, 0, 10)]
    [InlineData(4, 0, 100, 10)]
    [InlineData(7, 0, 0, 110)]
    public void Purchase_ButtonsLockWhileBuyingAndAGrantedResultPaysOnce(int id, int gold, int coins, int goods)
    {
        Add<Game>();
        Add<Game_Items>();
        var store = Add<AppStore_obj>();
        Frames(2);
        UI_fire.UI_open = true;
        AppStore_obj.iOS_Buy_on = true;
        AppStore.buying = true;
        Frames(100);
        Assert.True(store.Panel_iOS_Buy.gameObject.activeSelf);
        Assert.False(Click(store.button_Buy3));
        Assert.Equal(0, Game.Gold);                               // the billing stand-in never pays
        Assert.Equal(0, Game_Items.Items_GameCoin);
        Assert.Equal(10, Game_Items.Items_Goods);

        AppStore.buying = false;                                  // a result as the billing service would report it
        AppStore.BuyID = id;
        AppStore.BuySuccess = true;
        Frames(20);
        Assert.Equal(gold, Game.Gold);
        Assert.Equal(coins, Game_Items.Items_GameCoin);
        Assert.Equal(goods, Game_Items.Items_Goods);
        Assert.True(UI_3Jdk_Tip.on);
        Assert.False(AppStore.BuySuccess);
        Assert.True(Click(store.button_Buy3));
        NoErrors();
    }

    [Fact]
    public void Purchase_FailuresShowTheirTipAndAnUnknownIdGrantsNothing()
    {
        Add<Game>();
        Add<Game_Items>();
        Add<AppStore_obj>();
        Frames(2);
        AppStore.CheckNet_on = true;
        Frames(1);
        Assert.Equal("购买失败,网络异常", UI_3Jdk_Tip.Label_text);
        AppStore.GoOnFail_on = true;
        Frames(1);
        Assert.Equal("购买失败,请重试", UI_3Jdk_Tip.Label_text);
        AppStore.BuyID = 9;
        AppStore.BuySuccess = true;
        Frames(2);
        Assert.False(AppStore.BuySuccess);
        Assert.Equal(0, Game.Gold);
        Assert.Equal(10, Game_Items.Items_Goods);
        NoErrors();
    }

    // ---------------------------------------------------------------- 30 death and revival

    GameObject tomb;

    Player BuildPlaying()
    {
        Add<Game>();
        Hud();
        var player = Obj("Player", typeof(Rigidbody2D), typeof(AudioSource), typeof(Player)).GetComponent<Player>();
        tomb = new GameObject("Tombstone_FeederTask_00006");
        Add<SpecificObject_all>().Tombstone_FeederTask_00006 = tomb;
        return player;
    }

    [Fact]
    public void Death_SavesItAndTheRevivalSceneLoadsPlayingAgain()
    {
        PlayerPrefs.SetInt("Town_Save_Lado", 1);                  // a game under way
        Game.UI_Town_Num = 3;                                     // the map the tank is on
        FeederTask_00006.FeederTask_00006_Save = 9999;            // the hunter was buried here earlier
        PlayerPrefs.SetInt("Tombstone_FeederTask_00006_MapID", 3);
        PlayerPrefs.SetFloat("Tombstone_FeederTask_00006_X", 5);
        PlayerPrefs.SetFloat("Tombstone_FeederTask_00006_Y", 6);
        UI_Relift relift = null;
        Host.SceneBuilder = name =>
        {
            if (name == "relift") { relift = Add<UI_Relift>(); Add<UI_loading>().Name = "relift"; }
            if (name == "playing") BuildPlaying();
        };
        BuildPlaying();
        Frames(3);
        Player.Hp = 0;                                            // a fatal hit
        Frames(2);
        Assert.True(Player.Dead);
        Assert.True(Game.Dead);
        Assert.Equal(1, PlayerPrefs.GetInt("Dead_save"));
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver_save"));
        Assert.Equal(0.3f, Time.timeScale, 3);                    // bullet time at the death
        Assert.True(tomb.activeSelf);
        Assert.Equal(new Vector3(5, 6, 0), tomb.transform.position);

        Assert.True(Host.RunUntil(() => Host.SceneName == "relift", 1200));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Host.RunUntil(() => Host.SceneName == "playing", 3000));
        Assert.True(PlayerPrefs.GetInt("HitMax") >= 1);           // shocks were given
        Frames(2);
        Assert.False(Player.Dead);
        Assert.Equal(0, Player.Sp);                               // armour is lost
        Assert.Equal(0, PlayerPrefs.GetInt("Dead_save"));
        Assert.True(tomb.activeSelf);
        NoErrors();
    }
    // ---------------------------------------------------------------- 31 lifts and doors

    [Fact]
    public void Lift_FloorButtonRunsTheLiftAndExitTakesThePlayerThere()
    {
        Add<Game>();
        var panel = Button<UI_Scene_Lift>("Lift", b => b.Num = 0);
        var f1 = Button<UI_Scene_Lift>("F1", b => b.Num = 1);
        var f3 = Button<UI_Scene_Lift>("F3", b => b.Num = 3);
        var exit = Button<UI_Scene_Lift>("Exit", b => b.Num = 100);
        var lift = Obj("Map_NewGrey_Lift", typeof(AudioSource), typeof(Map_NewGrey_Lift)).GetComponent<Map_NewGrey_Lift>();
        Frames(1);
        Game.UI_Town_Num = 30;                   // the player stands in the lift of map 30 (the map sets these)
        Game.InLift_on = true;
        Frames(1);
        Assert.True(panel.UI_inlift.gameObject.activeSelf);
        Assert.False(f1.GetComponent<UIButton>().isEnabled);      // the floor it is on
        Assert.Equal("-2F", f3.label_text.text);
        Assert.True(Click(f3));
        Frames(1);
        Assert.Equal("NewGrey_lift_lightbian_on", lift.lightbian1.state);
        Assert.False(lift.GetComponent<AudioSource>().mute);
        Assert.False(Click(exit));
        Assert.False(Click(f1));
        Frames(150);
        Assert.False(UI_Scene_Lift.Running);
        Assert.Equal("NewGrey_lift_lightbian_off", lift.lightbian1.state);
        Assert.False(f3.GetComponent<UIButton>().isEnabled);
        Assert.True(f1.GetComponent<UIButton>().isEnabled);
        Assert.True(Click(exit));
        Assert.Equal(32, Game.UI_Town_Num);
        Assert.Equal(72, Game.OutDian_Num);
        Assert.Equal(32, Game.Town_Num_tank);
        Assert.True(Game.InTown);
        Assert.True(UI_fire.To_on);
        Frames(1);
        Assert.False(panel.UI_inlift.gameObject.activeSelf);
        NoErrors();
    }

    Scene_door Door(int need)
    {
        var door = At("door", 0, 0, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Scene_door)).GetComponent<Scene_door>();
        door.GetComponent<BoxCollider2D>().isTrigger = true;
        door.GetComponent<BoxCollider2D>().size = new Vector2(2, 2);
        door.door_obj = At("door_body", 0, 3, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
        door.Need_Num = need;
        return door;
    }

    [Fact]
    public void Door_OpensForThePlayerAndShutsTwoSecondsAfterItLeaves()
    {
        var door = Door(0);
        var player = PlayerBody(10, 0);
        Frames(2);
        Assert.False(door.door_obj.isTrigger);
        player.transform.position = Vector3.zero;
        Frames(2);
        Assert.True(door.door_obj.isTrigger);
        Assert.Equal(0f, door.GetComponent<SpriteRenderer>().color.a);
        Assert.True(UI_fire.Say_opendoor_on);
        Frames(200);
        Assert.True(door.door_obj.isTrigger);                     // held open while it stays
        player.transform.position = new Vector3(10, 0, 0);
        Frames(90);
        Assert.True(door.door_obj.isTrigger);
        Frames(30);
        Assert.False(door.door_obj.isTrigger);
        Assert.Equal(1f, door.GetComponent<SpriteRenderer>().color.a);
        Assert.True(UI_fire.Say_closedoor_on);
        NoErrors();
    }

    [Fact]
    public void Door_LockedRailingNoExitRoofAndTelescopicFollowThePlayer()
    {
        var locked = Door(1);
        var ally = At("Apc", 0, 0, typeof(CircleCollider2D));
        ally.tag = "Apc";
        Frames(2);
        Assert.False(locked.door_obj.isTrigger);
        Assert.False(UI_3Jdk_Tip.on);                             // an ally gets no tip
        ally.transform.position = new Vector3(50, 0, 0);
        Frames(150);
        var noExit = At("exit", 20, 0, typeof(BoxCollider2D), typeof(Scene_door_close));
        noExit.GetComponent<BoxCollider2D>().isTrigger = true;
        var player = PlayerBody(0, 0);
        Frames(2);
        Assert.False(locked.door_obj.isTrigger);
        Assert.Equal("门锁住了", UI_3Jdk_Tip.Label_text);
        player.transform.position = new Vector3(20, 0, 0);
        Frames(2);
        Assert.Equal("无法脱离", UI_3Jdk_Tip.Label_text);

        var rail = Obj("langan", typeof(BoxCollider2D), typeof(Scene_langan));
        Game.User_Num = 1;
        Frames(1);
        Assert.True(rail.GetComponent<BoxCollider2D>().isTrigger);   // on foot it can be passed
        Game.User_Num = 0;
        Frames(1);
        Assert.False(rail.GetComponent<BoxCollider2D>().isTrigger);

        var roof = At("top", 40, 0, typeof(BoxCollider2D), typeof(Scene_Top)).GetComponent<Scene_Top>();
        roof.GetComponent<BoxCollider2D>().isTrigger = true;
        roof.obj = new[] { Obj("tile1", typeof(SpriteRenderer)), Obj("tile2", typeof(SpriteRenderer)) };
        Frames(2);
        player.transform.position = new Vector3(40, 0, 0);
        Frames(60);
        Assert.Equal(0f, roof.obj[1].GetComponent<SpriteRenderer>().color.a);
        player.transform.position = new Vector3(60, 0, 0);
        Frames(60);
        Assert.Equal(1f, roof.obj[0].GetComponent<SpriteRenderer>().color.a);

        var tele = Add<Scene_Telescopic>();
        tele.Telescopic_Obj.transform.SetParent(tele.transform);
        tele.Telescopic_Obj.transform.localEulerAngles = new Vector3(0, 0, 90);
        tele.Telescopic_max = 2; tele.on_Speed = tele.off_Speed = 4; tele.on_WaitTimer = 1; tele.Timer_on = 2;
        tele.HitBox_obj.SetActive(false);
        Game.Player_V3 = new Vector3(1, 0, 0);
        Assert.True(Host.RunUntil(() => tele.HitBox_obj.activeSelf, 100));
        Assert.True(Host.RunUntil(() => tele.Telescopic_Obj.transform.localPosition.y >= 2, 50));
        Assert.True(Host.RunUntil(() => !tele.HitBox_obj.activeSelf, 60));
        Assert.True(Host.RunUntil(() => tele.Telescopic_Obj.transform.localPosition.y <= 0, 30));
        NoErrors();
    }

    // ---------------------------------------------------------------- 32 dungeon traps

    static int Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    static GameObject TaggedPrefab(string tag, params Type[] parts)
    {
        var p = Prefab(tag, parts);
        p.tag = tag;
        return p;
    }

    [Fact]
    public void Tunnel_WarnsItsLanesThenFiresAllButTheSafeOne()
    {
        Game.OutDian_Num = 39;
        var tunnel = Add<Map_MonsterTunnel>();
        tunnel.Bullet_obj = TaggedPrefab("TunnelBullet", typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Map_MonsterTunnel_Bullet));
        var lanes = new[] { tunnel.Hitdian_UpToDown_1, tunnel.Hitdian_UpToDown_2, tunnel.Hitdian_UpToDown_3 };
        var tips = new Map_MonsterTunnel_RedTip[4];
        for (int i = 1; i <= 3; i++)
        {
            lanes[i - 1].transform.position = new Vector3(i * 10, 0, 0);
            lanes[i - 1].transform.localEulerAngles = new Vector3(0, 0, 180);
            int n = i;
            tips[i] = Add<Map_MonsterTunnel_RedTip>();
            tips[i].Num = n;
        }
        Assert.False(Host.RunUntil(() => Map_MonsterTunnel.red_on, 390));      // the first warning waits 8 s
        Assert.True(Host.RunUntil(() => Map_MonsterTunnel.red_on, 20));
        Frames(1);
        int safe = Map_MonsterTunnel.red_temp;
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i == safe ? "MonsterTunnel_redtip_off" : "MonsterTunnel_redtip_off_to_on", tips[i].an_RedTip.state);
        Assert.Equal(0, Tagged("TunnelBullet"));                    // a second of warning first
        Frames(75);
        var shots = GameObject.FindGameObjectsWithTag("TunnelBullet");
        Assert.NotEmpty(shots);
        foreach (var b in shots)
        {
            Assert.NotEqual(safe * 10f, b.transform.position.x);
            Assert.True(b.transform.position.y <= 0);
        }
        Assert.Contains(shots, b => b.transform.position.y < -5);  // flying down their lanes
        Assert.True(Host.RunUntil(() => !Map_MonsterTunnel.red_on, 300));
        Assert.Equal("MonsterTunnel_redtip_off", tips[1].an_RedTip.state);
        Assert.True(Host.RunUntil(() => Tagged("TunnelBullet") == 0, 200));
        NoErrors();
    }

    Map_MonsterTunnel2_door Tunnel2Part(int obj, float x, float y)
    {
        var part = At("part" + obj, x, y, typeof(BoxCollider2D), typeof(Map_MonsterTunnel2_door)).GetComponent<Map_MonsterTunnel2_door>();
        part.GetComponent<BoxCollider2D>().isTrigger = true;
        part.ID_Num = 1; part.Obj_Num = obj; part.Colse_Num = 2;
        return part;
    }

    [Fact]
    public void Tunnel2_AWrongTileShutsTheDoorsAndTurretsFireUntilTheSetOpens()
    {
        Game.OutDian_Num = 58;
        Add<Map_MonsterTunnel2>();
        var tiles = new[] { Tunnel2Part(1, 0, 0), Tunnel2Part(2, 3, 0), Tunnel2Part(3, 6, 0) };
        var doors = new[] { Tunnel2Part(5, 20, 0), Tunnel2Part(6, 22, 0), Tunnel2Part(7, 24, 0), Tunnel2Part(8, 26, 0) };
        var turret = Add<Map_MonsterTunnel2_paotai>();
        turret.Bullet_obj = TaggedPrefab("TurretShot");
        var player = PlayerBody(-20, 0);
        Frames(2);
        Assert.Equal(-57f, turret.transform.position.x, 0);
        Assert.Equal(new[] { 7f, -7f, 2.52f, -2.52f }, Array.ConvertAll(doors, d => d.transform.position.y));
        Assert.Equal(0, Tagged("TurretShot"));

        player.transform.position = Vector3.zero;               // onto the wrong tile
        Frames(30);
        Assert.True(Map_MonsterTunnel2.ID_1_on);
        Assert.True(UI_fire.Say_error_on);
        Assert.Equal("MonsterTunnel2_land_red", tiles[2].door_an.state);
        Assert.Equal(new[] { 2.52f, -2.52f, 2.52f, -2.52f }, Array.ConvertAll(doors, d => d.transform.position.y));
        Assert.True(Tagged("TurretShot") > 0);
        Assert.Equal("fire", turret.fire_an.state);

        Assert.True(Host.RunUntil(() => Map_MonsterTunnel2.ID_1_out, 500));     // the set opens after 10 s
        int shots = Tagged("TurretShot");
        Frames(100);
        Assert.Equal(shots, Tagged("TurretShot"));
        Assert.Equal("MonsterTunnel2_land_green", tiles[0].door_an.state);
        Assert.Equal(new[] { 7f, -7f, 7f, -7f }, Array.ConvertAll(doors, d => d.transform.position.y));
        NoErrors();
    }

    [Fact]
    public void Tunnel2_TheRightTileOpensAtOnceFromEitherSide()
    {
        Game.OutDian_Num = 57;
        Map_MonsterTunnel3.Open = true;
        Map_MonsterTunnel3.Answer = "x";
        Add<Map_MonsterTunnel3>();
        Add<Map_MonsterTunnel2>();
        var tiles = new[] { Tunnel2Part(1, 0, 0), Tunnel2Part(2, 3, 0) };
        var doors = new[] { Tunnel2Part(5, 20, 0), Tunnel2Part(7, 24, 0) };
        var turret = Add<Map_MonsterTunnel2_paotai>();
        var player = PlayerBody(-20, 0);
        Frames(2);
        Assert.False(Map_MonsterTunnel3.Open);                  // a fresh scene resets its statics
        Assert.Equal("", Map_MonsterTunnel3.Answer);
        Assert.Equal(57f, turret.transform.position.x, 0);
        Assert.Equal(new[] { 2.52f, 7f }, Array.ConvertAll(doors, d => d.transform.position.y));
        player.transform.position = new Vector3(3, 0, 0);
        Frames(2);
        player.transform.position = Vector3.zero;              // a later step on a wrong tile counts no more
        Frames(100);
        Assert.True(Map_MonsterTunnel2.ID_1_out);
        Assert.False(Map_MonsterTunnel2.ID_1_on);
        Assert.Equal("MonsterTunnel2_land_green", tiles[0].door_an.state);
        Assert.Equal(new[] { 7f, 7f }, Array.ConvertAll(doors, d => d.transform.position.y));
        NoErrors();
    }
    // ---------------------------------------------------------------- 33 world motion and effects

    static Vector3 Pos(Component c) { return c.transform.position; }

    [Theory]
    [InlineData("cloud_move")] [InlineData("sea_shadow_move")] [InlineData("ufo_move")] [InlineData("Scene_Seaside")]
    [InlineData("Map_MeteoriteCrater")] [InlineData("Map_tanzhaodeng")] [InlineData("ShakeCamera")] [InlineData("RotAte")]
    [InlineData("RotZero")] [InlineData("V3_Rot_toTag")] [InlineData("DestroyAdd")] [InlineData("DestroyAdd2")]
    [InlineData("DestroyTimer")] [InlineData("DestroyByInTown")] [InlineData("Effect_Chongji")] [InlineData("BeHit_Num_move")]
    [InlineData("BeHit_FYtip")] [InlineData("Map_MonsterTunnel_Hit")]
    public void Motion_EachScriptMovesTurnsFadesOrRemovesItsObject(string script)
    {
        switch (script)
        {
            case "cloud_move":
            {
                var c = Add<cloud_move>();
                c.Direction_Num = 2; c.X_min = -5; c.X_max = 5; c.Speed = 10;
                Assert.True(Host.RunUntil(() => Pos(c).x < 0, 30));
                Assert.Equal(-5f, Pos(c).x, 3);                   // reached X_max and wrapped
                break;
            }
            case "sea_shadow_move":
            {
                var far = Add<sea_shadow_move>();
                far.transform.position = new Vector3(100, 0, 0);
                var near = Add<sea_shadow_move>();
                near.X_min = near.Y_min = 10; near.X_max = near.Y_max = 11; near.Speed = 2;
                Frames(150);
                Assert.Equal(new Vector3(100, 0, 0), Pos(far));   // out of the player's sight it rests
                Assert.True(Vector3.Distance(Pos(near), new Vector3(10, 10, 0)) < 14.1f - 3);
                break;
            }
            case "ufo_move":
            {
                var u = Add<ufo_move>();
                u.X_min = u.Y_min = 10; u.X_max = u.Y_max = 11; u.Speed = 3; u.FlySpeed = 6;
                u.Obj.transform.position = new Vector3(0, 0, 7);
                Frames(100);
                Assert.True(Vector3.Distance(Pos(u), new Vector3(10, 10, 0)) < 14.1f - 3);
                Assert.Equal(new Vector3(Pos(u).x, Pos(u).y, 7), u.Obj.transform.position);
                Game.Boss_Ufo_Timer = 100;                        // the UFO boss was shot down
                Frames(1);
                Assert.True(u == null);
                break;
            }
            case "Scene_Seaside":
            {
                Game.OutDian_Num = 110;
                var calm = Add<Scene_Seaside>();
                var stormy = Add<Scene_Seaside>();
                stormy.Num = 1;
                Frames(1);
                Assert.True(calm == null);
                Assert.False(stormy == null);
                break;
            }
            case "Map_MeteoriteCrater":
            {
                var m = Add<Map_MeteoriteCrater>();
                Game.InNight_on = true;
                Frames(2);
                Assert.Equal("MeteoriteCrater_on", m.MeteoriteCrater_red.state);
                Game.InNight_on = false;
                Frames(52);
                Assert.Equal("MeteoriteCrater_off", m.MeteoriteCrater_red.state);
                break;
            }
            case "Map_tanzhaodeng":
            {
                var t = Add<Map_tanzhaodeng>();
                Game.Player_V3 = new Vector3(-10, 0, 0);          // on its left: its up turns toward 90
                Frames(100);
                Assert.Equal(2f, t.Rot_obj.transform.eulerAngles.z, 2);
                break;
            }
            case "ShakeCamera":
            {
                var cam = Add<ShakeCamera>();
                cam.Power_heidi.AddComponent<SpriteRenderer>();
                cam.transform.localPosition = new Vector3(1, 2, -10);
                UI_fire.ZhenDong_Open = 1;
                int buzz = Handheld.vibrations;
                Frames(1);
                ShakeCamera.Zhendong = true;
                Frames(1);
                Assert.NotEqual(new Vector3(1, 2, -10), cam.transform.localPosition);
                Assert.Equal(0.5f, cam.Power_heidi.GetComponent<SpriteRenderer>().color.a);
                Assert.Equal(buzz + 1, Handheld.vibrations);
                Frames(60);
                Assert.False(ShakeCamera.Zhendong);
                Assert.Equal(new Vector3(1, 2, -10), cam.transform.localPosition);   // back at rest
                Assert.Equal(0f, cam.Power_heidi.GetComponent<SpriteRenderer>().color.a);
                break;
            }
            case "RotAte":
            {
                var r = Add<RotAte>();
                r.Speed = 90;
                Frames(50);
                Assert.Equal(90f, r.transform.eulerAngles.z, 2);
                break;
            }
            case "RotZero":
            {
                var parent = new GameObject("parent");
                parent.transform.localEulerAngles = new Vector3(0, 0, 45);
                var r = Add<RotZero>();
                r.transform.SetParent(parent.transform);
                Frames(1);
                Assert.True(r.transform.rotation == Quaternion.identity);
                break;
            }
            case "V3_Rot_toTag":
            {
                var follow = Add<V3_Rot_toTag>();
                var turnOnly = Add<V3_Rot_toTag>();
                turnOnly.Num = 1;
                turnOnly.Tag = follow.Tag;
                follow.Tag.transform.position = new Vector3(3, 4, 0);
                follow.Tag.transform.localEulerAngles = new Vector3(0, 0, 30);
                Frames(1);
                Assert.Equal(new Vector3(3, 4, 0), Pos(follow));
                Assert.Equal(Vector3.zero, Pos(turnOnly));
                Assert.Equal(30f, turnOnly.transform.eulerAngles.z, 2);
                break;
            }
            case "DestroyAdd":
            {
                var d = Add<DestroyAdd>();
                d.timer = 1;
                d.Add_obj = TaggedPrefab("Spawned");
                var inTown = Add<DestroyAdd>();
                inTown.timer = 100;
                inTown.Add_obj = d.Add_obj;
                Frames(1);
                Assert.Equal(2, Tagged("Spawned"));
                Game.InTown = true;
                Frames(1);
                Assert.True(inTown == null);
                Assert.True(d == null);
                break;
            }
            case "DestroyAdd2":
            {
                var d = Add<DestroyAdd2>();
                d.timer = 1;
                d.Add_obj = TaggedPrefab("Spawned");
                d.transform.position = new Vector3(2, 0, 0);
                Frames(48);
                Assert.Equal(0, Tagged("Spawned"));
                Frames(3);
                Assert.True(d == null);
                Assert.Equal(new Vector3(2, 0, 0), GameObject.FindWithTag("Spawned").transform.position);
                break;
            }
            case "DestroyTimer":
            {
                var d = Add<DestroyTimer>();
                d.timer = 100;
                var keeps = Add<DestroyTimer>();
                keeps.timer = 1; keeps.Num = 1;
                Frames(2);
                Game.InTown = true;
                Frames(1);
                Assert.True(d == null);
                Assert.False(keeps == null);                       // Num 1 survives going to town
                Frames(50);
                Assert.True(keeps == null);
                break;
            }
            case "DestroyByInTown":
            {
                var d = Add<DestroyByInTown>();
                Frames(2);
                Game.PlayGame_on = true;
                Frames(1);
                Assert.True(d == null);
                break;
            }
            case "Effect_Chongji":
            {
                var e = Add<Effect_Chongji>();
                Frames(20);
                Assert.Equal(1f + 20 * 0.02f * 15, e.transform.localScale.x, 2);
                Frames(32);
                Assert.True(e == null);
                break;
            }
            case "BeHit_Num_move":
            {
                var n = Obj("num", typeof(TextMesh), typeof(BeHit_Num_move)).GetComponent<BeHit_Num_move>();
                n.Num = 1;
                Frames(25);
                Assert.Equal(0.5f, Pos(n).y, 2);
                Assert.Equal(0.5f, n.GetComponent<TextMesh>().color.a, 2);
                Frames(30);
                Assert.Equal(1f, Pos(n).y, 2);
                Assert.True(n.GetComponent<TextMesh>().color.a <= 0);
                break;
            }
            case "BeHit_FYtip":
            {
                var npc = At("npc", 0, 0, typeof(CircleCollider2D), typeof(BeHit_FYtip)).GetComponent<BeHit_FYtip>();
                npc.GetComponent<CircleCollider2D>().isTrigger = true;
                npc.Name = "Npc";
                npc.Say = TaggedPrefab("Spawned");
                var own = At("own shell", 0, 0, typeof(CircleCollider2D));
                own.tag = "Npc_Zhupao_Hit";
                Frames(2);
                Assert.Equal(0, Tagged("Spawned"));
                var shell = At("shell", 0, 0, typeof(CircleCollider2D));
                shell.tag = "Player_Zhupao_Hit";
                Frames(2);
                Assert.Equal("On", npc.tip_an.state);
                Assert.Equal(1, Tagged("Spawned"));
                break;
            }
            case "Map_MonsterTunnel_Hit":
            {
                var h = Add<Map_MonsterTunnel_Hit>();
                h.Move_min = 0; h.Move_max = 1;
                Frames(50);
                Assert.Equal(1f, Pos(h).y, 3);
                Assert.Equal(20f, h.Hit_obj.transform.eulerAngles.z, 1);
                Frames(25);
                Assert.Equal(0.5f, Pos(h).y, 3);                  // and back down
                break;
            }
        }
        NoErrors();
    }
    // ---------------------------------------------------------------- 34 map and settings

    [Fact]
    public void MapButton_SlidesOutWithAMapAndOpensTheMapPage()
    {
        PlayerPrefs.SetInt("Items_Map", 1);
        Add<Game_Items>();
        var map = Button<UI_button_map>("Button_map", b => { });
        Frames(60);
        Assert.Equal(1f, map.GetComponent<TweenPosition>().tweenFactor);
        Assert.True(Click(map));
        Assert.True(UI_2Jdk.on);
        Assert.Equal(5, UI_2Jdk.UI_2jdk_Num);
        UI_fire.UI_open = true;
        Frames(60);
        Assert.Equal(0f, map.GetComponent<TweenPosition>().tweenFactor);
        NoErrors();
    }

    [Fact]
    public void MapButton_StaysInWithoutAMapAndIndoorsTheSatelliteIsLost()
    {
        Add<Game_Items>();
        var map = Button<UI_button_map>("Button_map", b => { });
        Frames(60);
        Assert.Equal(0f, map.GetComponent<TweenPosition>().tweenFactor);
        Click(map);
        Assert.False(UI_2Jdk.on);
        Game_Items.Items_Map = 1;
        Game.InSide_on = true;
        Click(map);
        Assert.False(UI_2Jdk.on);
        Assert.Equal("卫星连接丢失", UI_3Jdk_Tip.Label_text);
        NoErrors();
    }

    UI_2Jdk_AboutApp About(int num) { return Button<UI_2Jdk_AboutApp>("About" + num, b => b.Num = num); }

    [Fact]
    public void Settings_ShowPlayAndSaveTimeAndTheSoundToggleIsSaved()
    {
        PlayerPrefs.SetFloat("Game_timer", 3725);
        PlayerPrefs.SetFloat("Save_timer", 60);
        Add<Game>();
        UI_fire hud = Hud();
        var info = About(99);
        UI_2Jdk_AboutApp bgmOff = About(7), bgmOn = About(8), save = About(2);
        Frames(2);
        UI_fire.UI_open = true;                  // the settings page of the menu
        UI_2Jdk.UI_2jdk_Num = 99;
        Frames(60);
        Assert.Contains("游戏时间：01:02:05", info.label_text1.text);
        Assert.Contains("手动存档时间：00:01:00", info.label_text1.text);
        Assert.Equal(1f, bgmOff.GetComponent<TweenPosition>().tweenFactor);
        Assert.Equal(0f, bgmOn.GetComponent<TweenPosition>().tweenFactor);

        Assert.True(Click(bgmOff));
        Frames(60);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Open"));
        Assert.True(hud.GetComponent<AudioSource>().mute);
        Assert.Equal(0f, bgmOff.GetComponent<TweenPosition>().tweenFactor);
        Assert.Equal(1f, bgmOn.GetComponent<TweenPosition>().tweenFactor);

        Assert.True(Click(save));
        Frames(1);
        Assert.Equal(Game.Game_timer, PlayerPrefs.GetFloat("Save_timer"), 2);
        Assert.Contains("手动存档时间：01:02:05", info.label_text1.text);
        NoErrors();
    }

    [Fact]
    public void Settings_VibrationIsSavedControlModeIsNotAndTheShopStaysClosed()
    {
        UI_2Jdk_AboutApp joystick = About(5), buzzOn = About(10), shop = About(3);
        Frames(1);
        UI_fire.UI_open = true;
        UI_2Jdk.UI_2jdk_Num = 99;
        Frames(1);
        Assert.True(Click(joystick));
        Assert.Equal(1, Game.KeyCode_Num);
        Assert.False(PlayerPrefs.HasKey("KeyCode_Num"));
        Assert.True(Click(buzzOn));
        Assert.Equal(1, UI_fire.ZhenDong_Open);
        Assert.Equal(1, PlayerPrefs.GetInt("ZhenDong_Open"));
        Assert.False(Click(shop));
        Assert.False(AppStore_obj.iOS_Buy_on);
        NoErrors();
    }

    // ---------------------------------------------------------------- 35 overload

    UI_button_slow slowTip, removePlates;

    void BuildOverload(int chassisWeight, bool engineOk = true)
    {
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        PlayerPrefs.SetInt("Sp", 500);
        Game.Player_power_OK = engineOk;          // as the fitted parts publish them
        Game.Player_power_Max = 1000;
        Game.Player_chassis_Weight = chassisWeight;
        Add<Game>();
        Obj("Player", typeof(Rigidbody2D), typeof(AudioSource), typeof(Player));
        slowTip = Button<UI_button_slow>("Button_slow", b => b.Num = 0);
        removePlates = Button<UI_button_slow>("Button_remove", b => b.Num = 1);
        Frames(2);
    }

    [Fact]
    public void Overload_WarnsAndRemovingArmourPlatesLightensTheTank()
    {
        BuildOverload(800);
        Assert.Equal(-300, Game.Player_Di);
        Assert.Equal("超过最大载重，可尝试拆卸装甲片", slowTip.Label_tip.text);
        Assert.False(slowTip.Button_sniper.isEnabled);
        Assert.True(Click(slowTip));
        Assert.True(UI_button_slow.on);
        Assert.True(slowTip.Panel_3Jdk_Tip_Slow.gameObject.activeSelf);

        Assert.True(Click(removePlates));
        Frames(1);
        Assert.Equal(200, Player.Sp);
        Assert.Equal(200, PlayerPrefs.GetInt("Sp"));
        Assert.Equal(0, Game.Player_Di);
        Assert.False(UI_button_slow.on);
        Assert.Equal("战车行驶速度正常", slowTip.Label_tip.text);
        Assert.False(slowTip.Panel_3Jdk_Tip_Slow.gameObject.activeSelf);
        Assert.True(slowTip.Button_sniper.isEnabled);
        Assert.False(Click(removePlates));
        NoErrors();
    }

    [Theory]
    [InlineData(1200, true, "超过最大载重，请更换装备配置")]
    [InlineData(800, false, "引擎损坏，请尽快回城镇维修")]
    public void Overload_NoArmourRoomOrABrokenEngineCannotBeFixedByRemovingPlates(int chassis, bool engine, string tip)
    {
        BuildOverload(chassis, engine);
        Assert.Equal(tip, slowTip.Label_tip.text);
        Assert.False(Click(removePlates));
        Assert.Equal("无法操作", removePlates.Label_text.text);
        Assert.Equal(500, Player.Sp);
        NoErrors();
    }
}
