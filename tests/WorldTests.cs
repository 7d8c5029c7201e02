// Frog race, reward video, purchase screen, death and revival, lifts and doors, dungeon
// traps, world motion, map and settings, overload.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>
    /// Builds a UI button of component type T, named from the type and its number, with the
    /// UIButton and TweenPosition that Enabled and Slid read later. setNum writes the number into
    /// the component, because each button type keeps it in its own field. Callers that need no
    /// number pass an empty lambda.
    /// </summary>
    static T Button<T>(int num, Action<T, int> setNum) where T : MonoBehaviour
    {
        // The object name combines the type name and the number, so two buttons of one type get
        // distinct names, for example UI_Scene_Lift1 and UI_Scene_Lift2.
        var b = Obj(typeof(T).Name + num, typeof(UIButton), typeof(TweenPosition), typeof(T)).GetComponent<T>();
        setNum(b, num);
        return b;
    }

    /// <summary>
    /// Reports whether the button currently accepts clicks. The tests use it to check buttons that
    /// are locked or already chosen.
    /// </summary>
    static bool Enabled(Component c) { return c.GetComponent<UIButton>().isEnabled; }
    /// <summary>
    /// tweenFactor is 1 when the button has slid out and 0 when it is in, which is how the map and
    /// sound buttons show their state.
    /// </summary>
    static float Slid(Component c) { return c.GetComponent<TweenPosition>().tweenFactor; }
    static Vector3 Pos(Component c) { return c.transform.position; }
    /// <summary>
    /// Unity's FindGameObjectsWithTag returns only active objects, so destroyed or deactivated
    /// racers, bullets and spawns drop out of the count.
    /// </summary>
    static int Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

    /// <summary>
    /// Places a new object at (x, y) on the z = 0 plane. Its name is built from x alone, so two
    /// objects at the same x share a name.
    /// </summary>
    static GameObject At(float x, float y, params Type[] parts)
    {
        var go = Obj("at" + x, parts);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// parts must include a Collider2D; otherwise GetComponent returns null and setting isTrigger
    /// throws.
    /// </summary>
    static GameObject Trigger(float x, float y, params Type[] parts)
    {
        var go = At(x, y, parts);
        go.GetComponent<Collider2D>().isTrigger = true;
        return go;
    }

    /// <summary>
    /// Gives a circle-collider body a tag at (x, y). The tests move it to play the player or a
    /// shell that the scene scripts detect by tag.
    /// </summary>
    static GameObject Body(string tag, float x, float y)
    {
        var go = At(x, y, typeof(CircleCollider2D));
        go.tag = tag;
        return go;
    }

    /// <summary>
    /// Tags the prefab so that every copy spawned from it carries the tag. Tagged then counts them.
    /// The tests expect a count of zero before anything spawns, so the prefab itself is not
    /// counted.
    /// </summary>
    static GameObject TaggedPrefab(string tag, params Type[] parts)
    {
        var p = Prefab(tag, parts);
        p.tag = tag;
        return p;
    }

    // ---------------------------------------------------------------- 27 frog race

    UI_PlayGame_FrogRace_button start;
    /// <summary>
    /// Holds five slots so that lanes index directly as 1 to 4. Slot 0 stays empty because button
    /// number 0 is the start button.
    /// </summary>
    UI_PlayGame_FrogRace_button[] bet = new UI_PlayGame_FrogRace_button[5];
    UI_PlayGame_FrogRace board;

    /// <summary>
    /// Assembles a frog-race scene and waits for the race to spawn its four racers. coins seeds the
    /// player's purse, and the start button charges from it.
    /// </summary>
    void BuildFrogRace(int coins)
    {
        Game_Items.Items_GameCoin = coins;
        Add<Game>();
        UI_fire hud = SceneHud();
        Add<UI_open>();
        // The race object is parented under this scene root, so the HUD's reference and the race
        // live in one hierarchy.
        hud.GameFrogRace_Scene = new GameObject("GameFrogRace_Scene");
        var race = Add<PlayGame_FrogRace>();
        race.transform.SetParent(hud.GameFrogRace_Scene.transform);
        // The racer prefab is tagged so the test can count live racers. It needs a collider to
        // reach the finish trigger.
        race.Apc_obj = TaggedPrefab("FrogRacer", typeof(CircleCollider2D), typeof(FrogRace_Apc));
        // The seven Animators become children of the racer prefab and are handed to FrogRace_Apc,
        // so every spawned racer carries its own set.
        var anims = new Animator[7];
        for (int i = 0; i < 7; i++)
        {
            anims[i] = Prefab("an" + i, typeof(Animator)).GetComponent<Animator>();
            anims[i].transform.SetParent(race.Apc_obj.transform);
        }
        race.Apc_obj.GetComponent<FrogRace_Apc>().Apc_an = anims;
        // These are the four lane start points, 2 units apart on y at a common x.
        race.Csys1 = At(-11.03f, 0); race.Csys2 = At(-11.03f, 2); race.Csys3 = At(-11.03f, 4); race.Csys4 = At(-11.03f, 6);
        // The finish line is a trigger at x 13.5. The scale of 20 on y stretches it across every
        // lane, from y 0 to 6.
        var end = Trigger(13.5f, 3, typeof(BoxCollider2D));
        end.tag = "Game_FrogRace_End";
        end.transform.localScale = new Vector3(1, 20, 1);
        board = Add<UI_PlayGame_FrogRace>();
        // Button 0 is the start button. Buttons 1 to 4 bet on the lane with the same number.
        start = Button<UI_PlayGame_FrogRace_button>(0, (b, n) => b.Num = n);
        for (int i = 1; i <= 4; i++) bet[i] = Button<UI_PlayGame_FrogRace_button>(i, (b, n) => b.Num = n);
        // Two frames let the Start methods run before the race is opened.
        Frames(2);
        UI_open.OpenGame_FrogRace_on = true; // the frog keeper's dialogue (UI_NpcSay) opens the race
        // Allows up to 200 frames for the four racers to appear. A false result fails the build at
        // once instead of failing later assertions.
        Assert.True(Host.RunUntil(() => Tagged("FrogRacer") == 4, 200));
        Frames(2);
    }

    const int WinnerForSeed = 4; // the lane that wins under the harness seed (Random.InitState(7))

    /// <summary>
    /// The full round checks that a bet plus a start costs one coin, that the race runs to its
    /// finish and pays the matching bet once, and that "continue" starts round 2.
    /// </summary>
    [Fact]
    public void FrogRace_BetRaceAndPayTheWinner()
    {
        BuildFrogRace(3);
        Assert.True(Game.PlayGame_on);
        Assert.Equal(1, PlayGame_FrogRace.Round);
        Assert.StartsWith("1号：", board.label_name1.text);
        // Until a lane is bet on, the start button stays disabled.
        Assert.False(Enabled(start)); // no bet yet

        Assert.True(Click(bet[WinnerForSeed]));
        Frames(1);
        Assert.True(Click(start));
        // The start charges one coin: 3 becomes 2.
        Assert.Equal(2, Game_Items.Items_GameCoin);
        // A race may run long, so up to 20000 frames are allowed before Over_on is set.
        Assert.True(Host.RunUntil(() => PlayGame_FrogRace.Over_on, 20000));
        // At the 50-frames-per-second step that the tests assume, 200 frames are 4 s, which covers
        // the 3 s settling time.
        Frames(200); // settling takes 3 s
        Assert.Equal(WinnerForSeed, PlayGame_FrogRace.WinnerID);
        Assert.Equal(1, Game_Items.Items_GameExchange); // paid once
        Assert.Equal(1, PlayerPrefs.GetInt("Win_Round_FrogRace"));
        Assert.Equal("继续", start.Label_text.text);
        Assert.True(Click(start));
        // Clicking "continue" must both advance the round and respawn a full field of four racers.
        Assert.True(Host.RunUntil(() => PlayGame_FrogRace.Round == 2 && Tagged("FrogRacer") == 4, 400));
        NoErrors();
    }

    [Fact]
    public void FrogRace_TooFewCoinsRefuseTheStart()
    {
        // With an empty purse, a bet is still accepted but the start is refused.
        BuildFrogRace(0);
        Assert.True(Click(bet[2]));
        Frames(1);
        // Click returns false here because the start is refused. The label then shows the
        // not-enough-coins tip instead of starting the race.
        Assert.False(Click(start));
        Assert.Equal("硬币不足", start.Label_text.text);
        Assert.False(PlayGame_FrogRace.Start_on);
        // Clicking a lane already chosen is rejected.
        Assert.False(Click(bet[2])); // already chosen
        NoErrors();
    }

    // ---------------------------------------------------------------- 28 reward video

    UI_button_ads adsPanel, watch;

    /// <summary>
    /// Sets up the reward-video prompt. Button 0 is the prompt panel and button 1 is the watch
    /// button. The menu is opened and the prompt raised only after two frames, so every Start has
    /// run first.
    /// </summary>
    void BuildAds()
    {
        Add<Game>();
        Add<Game_Items>();
        // The items page needs its button prefab before it starts.
        Add<UI_2Jdk_Items>().Items_button_obj = Prefab("Items_button", typeof(UIButton), typeof(UI_2Jdk_Items_button));
        Add<UnityAdsExample>();
        adsPanel = Button<UI_button_ads>(0, (b, n) => b.Num = n);
        watch = Button<UI_button_ads>(1, (b, n) => b.Num = n);
        Frames(2);
        UI_fire.UI_open = true;
        UI_button_ads.on = true; // the prompt, as entering a town raises it
        Frames(1);
    }

    [Fact]
    public void RewardVideo_WatchShowsTheAdPaysOnceAndUnpauses()
    {
        BuildAds();
        // The ad counter is read first, so the assertion checks for one new showing and not an
        // absolute number.
        int shown = Advertisement.shown;
        Assert.True(Click(watch));
        Frames(1);
        Assert.Equal(shown + 1, Advertisement.shown);
        // The game stays paused and the watch button stays locked until the ad result arrives.
        Assert.True(Game.Stop); // paused while the ad plays
        Assert.False(Enabled(watch));
        // Within three more frames the reward is paid, a tip is shown, the pause ends and time
        // scale returns to 1.
        Frames(3);
        Assert.Equal(1, Game_Items.Ad_videoScore);
        Assert.StartsWith("获得 ", UI_3Jdk_Tip.Label_text);
        Assert.False(Game.Stop);
        Assert.Equal(1f, Time.timeScale);
        // Fifty idle frames must not pay the same ad twice.
        Frames(50);
        Assert.Equal(1, Game_Items.Ad_videoScore); // paid once
        Assert.True(Click(watch)); // and the next ad plays too
        Frames(4);
        Assert.Equal(2, Game_Items.Ad_videoScore);
        NoErrors();
    }

    [Fact]
    public void RewardVideo_BusyProviderBlocksWatchAndTheSixthAdGivesTheCrate()
    {
        // Five ads have been watched already, so the next one is the sixth, and the prompt
        // announces the crate reward in advance.
        PlayerPrefs.SetInt("GetReWard_temp", 5);
        BuildAds();
        Assert.Contains("下次将获得零件箱奖励", adsPanel.label_tip2.text);
        TGSDK_obj.on = true;
        Frames(1);
        // While the other provider is busy, the watch button refuses clicks, and Game_OpenADS does
        // not start a Unity ad.
        Assert.False(Click(watch));
        Game.Game_OpenADS();
        Assert.False(UnityAdsExample.on);
        TGSDK_obj.on = false;
        Frames(1);
        // Once the provider frees up, the watch succeeds. The sixth ad grants one spare-parts kit
        // and resets the saved counter to 0.
        Assert.True(Click(watch));
        Frames(4);
        Assert.Equal(1, Game_Items.Items_SparePartsKit);
        Assert.Equal(0, Game_Items.GetReWard_temp);
        NoErrors();
    }

    // ---------------------------------------------------------------- 29 purchase screen

    [Theory]
    [InlineData(1, 100000, 0, 10)]
    [InlineData(4, 0, 100, 10)]
    [InlineData(7, 0, 0, 110)]
    [InlineData(9, 0, 0, 10)]
    public void Purchase_ButtonsLockWhileBuyingAndAGrantedResultPaysOnce(int id, int gold, int coins, int goods)
    {
        // Each row gives a product id and the gold, coins and goods expected after one granted
        // purchase. Goods start at 10, so id 7 adds 100 to reach 110, and id 9 leaves all three
        // unchanged.
        Add<Game>();
        Add<Game_Items>();
        var store = Add<AppStore_obj>();
        Frames(2);
        UI_fire.UI_open = true;
        AppStore_obj.iOS_Buy_on = true;
        // While a purchase is pending, the buy panel is shown and its buttons are locked.
        AppStore.buying = true;
        Frames(100);
        Assert.True(store.Panel_iOS_Buy.gameObject.activeSelf);
        Assert.False(Click(store.button_Buy3));
        Assert.Equal(0, Game.Gold); // the billing stand-in never pays
        Assert.Equal(10, Game_Items.Items_Goods);

        // Clearing buying and setting BuyID with BuySuccess is the result the screen polls for on
        // later frames.
        AppStore.buying = false; // a result, as the billing service reports it
        AppStore.BuyID = id;
        AppStore.BuySuccess = true;
        Frames(20);
        Assert.Equal(gold, Game.Gold);
        Assert.Equal(coins, Game_Items.Items_GameCoin);
        Assert.Equal(goods, Game_Items.Items_Goods);
        // The screen clears BuySuccess after paying. That clearing is what stops the same result
        // from paying again on the next frame.
        Assert.False(AppStore.BuySuccess);
        Assert.True(Click(store.button_Buy3));
        // A network failure flag produces the failure tip on the next frame.
        AppStore.CheckNet_on = true;
        Frames(1);
        Assert.Equal("购买失败,网络异常", UI_3Jdk_Tip.Label_text);
        NoErrors();
    }

    // ---------------------------------------------------------------- 30 death and revival

    GameObject tomb;

    /// <summary>
    /// Builds the play scene: Game, HUD, the tank and the registry that points at the hunter's
    /// tombstone object. SceneBuilder calls it again when the "playing" scene loads.
    /// </summary>
    void BuildPlaying()
    {
        Add<Game>();
        SceneHud();
        Tank();
        tomb = new GameObject("Tombstone_FeederTask_00006");
        Add<SpecificObject_all>().Tombstone_FeederTask_00006 = tomb;
    }

    [Fact]
    public void Death_IsSavedAndTheRevivalSceneLoadsPlayingAgain()
    {
        // Saved state makes the death count as a game in progress. It also puts a buried hunter's
        // tombstone on map 3 at x 5, the same map the tank is on.
        PlayerPrefs.SetInt("Town_Save_Lado", 1); // a game under way
        Game.UI_Town_Num = 3; // the map the tank is on
        FeederTask_00006.FeederTask_00006_Save = 9999; // a hunter was buried here
        PlayerPrefs.SetInt("Tombstone_FeederTask_00006_MapID", 3);
        PlayerPrefs.SetFloat("Tombstone_FeederTask_00006_X", 5);
        // Maps scene names to builders, so that loading "relift" and then "playing" produces real
        // scenes for the revival flow to act on.
        Host.SceneBuilder = name =>
        {
            if (name == "relift") { Add<UI_Relift>(); Add<UI_loading>().Name = "relift"; }
            if (name == "playing") BuildPlaying();
        };
        BuildPlaying();
        Frames(3);
        // Zero hit points is enough to trigger death on the next frames.
        Player.Hp = 0; // a fatal hit
        Frames(2);
        Assert.True(Player.Dead && Game.Dead);
        // Both the death flag and the game-over flag are written to PlayerPrefs at death.
        Assert.Equal(1, PlayerPrefs.GetInt("Dead_save"));
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver_save"));
        Assert.Equal(0.3f, Time.timeScale, 3); // Game's bullet time at the death

        // The revival scene must load within 1200 frames, and normal time scale is restored there.
        Assert.True(Host.RunUntil(() => Host.SceneName == "relift", 1200));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Host.RunUntil(() => Host.SceneName == "playing", 3000));
        // HitMax is read after returning to play and must be at least 1.
        Assert.True(PlayerPrefs.GetInt("HitMax") >= 1); // shocks were given
        Frames(2);
        Assert.False(Player.Dead);
        // Revival keeps the tank but sets its armour to 0 and clears the saved death flag.
        Assert.Equal(0, Player.Sp); // armour is lost
        Assert.Equal(0, PlayerPrefs.GetInt("Dead_save"));
        Assert.True(tomb.activeSelf); // the grave marker is back in place
        // The tombstone is placed from the saved X, with y and z at 0.
        Assert.Equal(new Vector3(5, 0, 0), tomb.transform.position);
        NoErrors();
    }

    // ---------------------------------------------------------------- 31 lifts and doors

    [Fact]
    public void Lift_FloorButtonRunsTheLiftAndExitTakesThePlayerThere()
    {
        // The gate sends the tank into the lift scene at point OutDian_69. The lift buttons then
        // move it and exit at floor point OutDian_71 in town 31.
        Add<Game>();
        var tank = Tank();
        var gate = Trigger(10, 0, typeof(BoxCollider2D), typeof(PlayerInTown)).GetComponent<PlayerInTown>();
        // Town 30 and point 69 select the destination. TownOrScene 1 makes the gate a scene change
        // and not a town entry.
        gate.Town_Num = 30; gate.OutDian_Num = 69; gate.TownOrScene = 1;
        At(50, 0).name = "OutDian_69";
        var floor = At(80, -20);
        floor.name = "OutDian_71";
        // Button 0 owns the in-lift panel, buttons 1 and 2 are floors, and 100 is the exit.
        UI_Scene_Lift panel = Button<UI_Scene_Lift>(0, (b, n) => b.Num = n), f1 = Button<UI_Scene_Lift>(1, (b, n) => b.Num = n),
            f2 = Button<UI_Scene_Lift>(2, (b, n) => b.Num = n), exit = Button<UI_Scene_Lift>(100, (b, n) => b.Num = n);
        var lift = Obj("Map_NewGrey_Lift", typeof(AudioSource), typeof(Map_NewGrey_Lift)).GetComponent<Map_NewGrey_Lift>();
        // 160 frames are 3.2 s, just past the gate's 3 s delay. Without the wait, the tank would
        // pass through the gate unnoticed.
        Frames(160); // the gate waits 3 s after the scene starts
        Assert.False(panel.UI_inlift.gameObject.activeSelf);
        tank.transform.position = gate.transform.position; // the tank drives into the gate
        Frames(2);
        // The tank has been moved to OutDian_69's x of 50, and the lift panel is open.
        Assert.Equal(50f, tank.transform.position.x);
        Assert.True(panel.UI_inlift.gameObject.activeSelf);
        // The button for the current floor is disabled, so the lift cannot be sent where it
        // already is.
        Assert.False(Enabled(f1)); // the floor it is on
        Assert.Equal("-1F", f2.label_text.text);
        Assert.True(Click(f2));
        Frames(1);
        Assert.Equal("NewGrey_lift_lightbian_on", lift.lightbian1.state);
        // Exit is refused while the lift is moving.
        Assert.False(Click(exit));
        // After 150 frames, or 3 s, the ride ends. The light turns off, and floor 2 becomes the
        // current floor, so its button is disabled.
        Frames(150);
        Assert.Equal("NewGrey_lift_lightbian_off", lift.lightbian1.state);
        Assert.False(Enabled(f2));
        Assert.True(Click(exit));
        // Leaving sets the target town to 31 and raises the town-change flags. On the next frame
        // the tank stands on OutDian_71.
        Assert.Equal(31, Game.UI_Town_Num);
        Assert.True(Game.InTown && UI_fire.To_on);
        Frames(1);
        Assert.Equal(floor.transform.position, tank.transform.position);
        Assert.False(panel.UI_inlift.gameObject.activeSelf);
        NoErrors();
    }

    /// <summary>
    /// Builds a door trigger at the origin with its solid part 3 units above. need is the door's
    /// Need_Num. The tests pass 0 for a door that opens to the player and 1 for one that stays
    /// locked.
    /// </summary>
    static Scene_door Door(int need)
    {
        var door = Trigger(0, 0, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Scene_door)).GetComponent<Scene_door>();
        door.door_obj = At(0, 3, typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
        door.Need_Num = need;
        return door;
    }

    [Fact]
    public void Door_OpensForThePlayerAndShutsTwoSecondsAfterItLeaves()
    {
        // The player starts 10 units away, outside the trigger, so the door begins shut.
        var door = Door(0);
        var player = Body("Player", 10, 0);
        Frames(2);
        Assert.False(door.door_obj.isTrigger);
        player.transform.position = Vector3.zero;
        // Once the player is inside, the solid part becomes a trigger that can be passed, the door
        // sprite fades to alpha 0, and the open-door sound flag is raised.
        Frames(200);
        Assert.True(door.door_obj.isTrigger);
        Assert.Equal(0f, door.GetComponent<SpriteRenderer>().color.a);
        Assert.True(UI_fire.Say_opendoor_on);
        player.transform.position = new Vector3(10, 0, 0);
        // After leaving, the door is still open at 90 frames, or 1.8 s, and shut by 120 frames, or
        // 2.4 s, which brackets the 2 s delay.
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
        // A door with Need_Num 1 stays solid while the player stands in it, and the locked tip is
        // shown.
        var locked = Door(1);
        Trigger(20, 0, typeof(BoxCollider2D), typeof(Scene_door_close));
        var player = Body("Player", 0, 0);
        Frames(2);
        Assert.False(locked.door_obj.isTrigger);
        Assert.Equal("门锁住了", UI_3Jdk_Tip.Label_text);
        // Standing in the Scene_door_close trigger at x 20 shows its own tip instead.
        player.transform.position = new Vector3(20, 0, 0);
        Frames(2);
        Assert.Equal("无法脱离", UI_3Jdk_Tip.Label_text);

        var rail = Obj("langan", typeof(BoxCollider2D), typeof(Scene_langan)).GetComponent<BoxCollider2D>();
        // With User_Num 1, the railing's collider turns into a trigger within a frame.
        Game.User_Num = 1;
        Frames(1);
        Assert.True(rail.isTrigger); // on foot the railing can be passed

        var roof = Trigger(40, 0, typeof(BoxCollider2D), typeof(Scene_Top)).GetComponent<Scene_Top>();
        // The roof fades its tiles to alpha 0 while the player is under it, and restores them to 1
        // once the player leaves.
        roof.obj = new[] { Obj("tile1", typeof(SpriteRenderer)), Obj("tile2", typeof(SpriteRenderer)) };
        Frames(2);
        player.transform.position = new Vector3(40, 0, 0);
        Frames(60);
        Assert.Equal(0f, roof.obj[1].GetComponent<SpriteRenderer>().color.a);
        player.transform.position = new Vector3(60, 0, 0);
        Frames(60);
        Assert.Equal(1f, roof.obj[0].GetComponent<SpriteRenderer>().color.a);

        var tele = Add<Scene_Telescopic>();
        // The arm is the component's own Telescopic_Obj, reparented and turned 90 degrees about z
        // so that it extends along its local y.
        Transform arm = tele.Telescopic_Obj.transform;
        arm.SetParent(tele.transform);
        arm.localEulerAngles = new Vector3(0, 0, 90);
        // With max 2, speeds 4, a 1 s wait and a 2 s timer, the arm must reach y 2 with the hit
        // box on, then switch the box off and retract to 0, all within the frame limits below.
        tele.Telescopic_max = 2; tele.on_Speed = tele.off_Speed = 4; tele.on_WaitTimer = 1; tele.Timer_on = 2;
        tele.HitBox_obj.SetActive(false);
        // Places the player 1 unit away, close enough to set the arm off.
        Game.Player_V3 = new Vector3(1, 0, 0);
        Assert.True(Host.RunUntil(() => tele.HitBox_obj.activeSelf, 100));
        Assert.True(Host.RunUntil(() => arm.localPosition.y >= 2, 50));
        Assert.True(Host.RunUntil(() => !tele.HitBox_obj.activeSelf, 60));
        Assert.True(Host.RunUntil(() => arm.localPosition.y <= 0, 30));
        NoErrors();
    }

    // ---------------------------------------------------------------- 32 dungeon traps

    [Fact]
    public void Tunnel_WarnsItsLanesThenFiresAllButTheSafeOne()
    {
        // Point 39 selects this tunnel's setup.
        Game.OutDian_Num = 39;
        var tunnel = Add<Map_MonsterTunnel>();
        tunnel.Bullet_obj = TaggedPrefab("TunnelBullet", typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Map_MonsterTunnel_Bullet));
        // Each lane sits 10 units apart on x (10, 20 and 30) and is turned 180 degrees, so bullets
        // fired down it travel toward negative y.
        var lanes = new[] { tunnel.Hitdian_UpToDown_1, tunnel.Hitdian_UpToDown_2, tunnel.Hitdian_UpToDown_3 };
        var tips = new Map_MonsterTunnel_RedTip[4];
        for (int i = 1; i <= 3; i++)
        {
            lanes[i - 1].transform.position = new Vector3(i * 10, 0, 0);
            lanes[i - 1].transform.localEulerAngles = new Vector3(0, 0, 180);
            // tips is indexed 1 to 3 to match lane numbers. Slot 0 is left empty.
            tips[i] = Add<Map_MonsterTunnel_RedTip>();
            tips[i].Num = i;
        }
        // No warning appears within 390 frames, or 7.8 s, and one appears within the next 20. This
        // places the first warning at about 8 s.
        Assert.False(Host.RunUntil(() => Map_MonsterTunnel.red_on, 390)); // the first warning waits 8 s
        Assert.True(Host.RunUntil(() => Map_MonsterTunnel.red_on, 20));
        Frames(1);
        // red_temp is the lane left safe. Its tip stays off while the other two turn on.
        int safe = Map_MonsterTunnel.red_temp;
        for (int i = 1; i <= 3; i++)
            Assert.Equal(i == safe ? "MonsterTunnel_redtip_off" : "MonsterTunnel_redtip_off_to_on", tips[i].an_RedTip.state);
        Assert.Equal(0, Tagged("TunnelBullet")); // a second of warning first
        // 75 frames are 1.5 s, past the one-second warning. By then bullets have fired, none on
        // the safe lane's x, none above the lanes, and some already below y -5.
        Frames(75);
        var shots = GameObject.FindGameObjectsWithTag("TunnelBullet");
        Assert.NotEmpty(shots);
        Assert.DoesNotContain(shots, b => b.transform.position.x == safe * 10f || b.transform.position.y > 0);
        Assert.Contains(shots, b => b.transform.position.y < -5); // flying down their lanes
        // The warning ends and every tip returns to off. The bullets then leave within 200 frames.
        Assert.True(Host.RunUntil(() => !Map_MonsterTunnel.red_on, 300));
        Assert.Equal("MonsterTunnel_redtip_off", tips[1].an_RedTip.state);
        Assert.True(Host.RunUntil(() => Tagged("TunnelBullet") == 0, 200));
        NoErrors();
    }

    /// <summary>
    /// Builds a tunnel part as a trigger at (x, 0), all in set 1. obj is its Obj_Num: the tests use
    /// 1 to 3 for floor tiles and 5 to 8 for doors.
    /// </summary>
    static Map_MonsterTunnel2_door Part(int obj, float x)
    {
        var part = Trigger(x, 0, typeof(BoxCollider2D), typeof(Map_MonsterTunnel2_door)).GetComponent<Map_MonsterTunnel2_door>();
        part.ID_Num = 1; part.Obj_Num = obj; part.Colse_Num = 2;
        return part;
    }

    static float[] DoorsY(Map_MonsterTunnel2_door[] doors) { return Array.ConvertAll(doors, d => d.transform.position.y); }

    [Fact]
    public void Tunnel2_AWrongTileShutsTheDoorsAndTurretsFireUntilTheSetOpens()
    {
        // Point 58 places the turret at x -57 and opens doors 5 and 6 at y ±7, while doors 7 and 8
        // start at ±2.52.
        Game.OutDian_Num = 58;
        Add<Map_MonsterTunnel2>();
        var tiles = new[] { Part(1, 0), Part(2, 3), Part(3, 6) };
        var doors = new[] { Part(5, 20), Part(6, 22), Part(7, 24), Part(8, 26) };
        var turret = Add<Map_MonsterTunnel2_paotai>();
        turret.Bullet_obj = TaggedPrefab("TurretShot");
        var player = Body("Player", -20, 0);
        Frames(2);
        Assert.Equal(-57f, turret.transform.position.x, 0);
        Assert.Equal(new[] { 7f, -7f, 2.52f, -2.52f }, DoorsY(doors));

        // The tank at x 0 stands on the tile with Obj_Num 1.
        player.transform.position = Vector3.zero; // onto a wrong tile
        Frames(30);
        Assert.True(Map_MonsterTunnel2.ID_1_on && UI_fire.Say_error_on);
        Assert.Equal("MonsterTunnel2_land_red", tiles[2].door_an.state);
        // The wrong step closes the open pair down to ±2.52, marks a tile red, raises the error
        // sound flag and sets the turret firing.
        Assert.Equal(new[] { 2.52f, -2.52f, 2.52f, -2.52f }, DoorsY(doors));
        Assert.True(Tagged("TurretShot") > 0);

        // The set reopens within 500 frames, or 10 s.
        Assert.True(Host.RunUntil(() => Map_MonsterTunnel2.ID_1_out, 500)); // the set opens after 10 s
        int shots = Tagged("TurretShot");
        Frames(100);
        // Once the set is open the turret stops. The shot count stays the same over 100 frames,
        // and every door returns to ±7.
        Assert.Equal(shots, Tagged("TurretShot"));
        Assert.Equal("MonsterTunnel2_land_green", tiles[0].door_an.state);
        Assert.Equal(new[] { 7f, -7f, 7f, -7f }, DoorsY(doors));
        NoErrors();
    }

    [Fact]
    public void Tunnel2_TheRightTileOpensAtOnceFromEitherSide()
    {
        // Point 57 is the other entrance, and it mirrors the turret to x +57.
        Game.OutDian_Num = 57;
        // Setting Open before the scene starts checks that a new Map_MonsterTunnel3 clears it.
        Map_MonsterTunnel3.Open = true;
        Add<Map_MonsterTunnel3>();
        Add<Map_MonsterTunnel2>();
        var tiles = new[] { Part(1, 0), Part(2, 3) };
        var doors = new[] { Part(5, 20), Part(7, 24) };
        var turret = Add<Map_MonsterTunnel2_paotai>();
        var player = Body("Player", -20, 0);
        Frames(2);
        Assert.False(Map_MonsterTunnel3.Open); // a fresh scene resets its statics
        Assert.Equal(57f, turret.transform.position.x, 0);
        // Stepping on the tile with Obj_Num 2 opens the set at once. A later step on tile 1 no
        // longer raises ID_1_on, so the doors stay at y 7.
        player.transform.position = new Vector3(3, 0, 0);
        Frames(2);
        player.transform.position = Vector3.zero; // a later step on a wrong tile counts no more
        Frames(100);
        Assert.False(Map_MonsterTunnel2.ID_1_on);
        Assert.Equal("MonsterTunnel2_land_green", tiles[0].door_an.state);
        Assert.Equal(new[] { 7f, 7f }, DoorsY(doors));
        NoErrors();
    }

    // ---------------------------------------------------------------- 33 world motion and effects

    [Theory]
    [InlineData("cloud_move")] [InlineData("sea_shadow_move")] [InlineData("ufo_move")] [InlineData("Scene_Seaside")]
    [InlineData("Map_MeteoriteCrater")] [InlineData("Map_tanzhaodeng")] [InlineData("ShakeCamera")] [InlineData("RotAte")]
    [InlineData("RotZero")] [InlineData("V3_Rot_toTag")] [InlineData("DestroyAdd")] [InlineData("DestroyAdd2")]
    [InlineData("DestroyTimer")] [InlineData("DestroyByInTown")] [InlineData("Effect_Chongji")] [InlineData("BeHit_Num_move")]
    [InlineData("BeHit_FYtip")] [InlineData("Map_MonsterTunnel_Hit")]
    public void Motion_EachScriptMovesTurnsFadesOrRemovesItsObject(string script)
    {
        // Several cases move their object toward ranges of 10 to 11 on both axes. Being within 11
        // of (10, 10) shows the object has left the origin and headed there.
        var target = new Vector3(10, 10, 0);
        switch (script)
        {
            case "cloud_move":
                var cloud = Add<cloud_move>();
                cloud.Direction_Num = 2; cloud.X_min = -5; cloud.X_max = 5; cloud.Speed = 10;
                // At speed 10 and 50 frames a second, the cloud moves 0.2 per frame. It passes
                // X_max of 5 within 30 frames and wraps back to X_min, -5.
                Assert.True(Host.RunUntil(() => Pos(cloud).x < 0, 30));
                Assert.Equal(-5f, Pos(cloud).x, 3); // reached X_max and wrapped
                break;
            case "sea_shadow_move":
                // This shadow starts 100 units away, out of the player's sight, so it must not
                // move.
                var far = At(100, 0, typeof(sea_shadow_move));
                var shadow = Add<sea_shadow_move>();
                shadow.X_min = shadow.Y_min = 10; shadow.X_max = shadow.Y_max = 11; shadow.Speed = 2;
                Frames(150);
                Assert.Equal(100, far.transform.position.x); // out of the player's sight it rests
                Assert.True(Vector3.Distance(Pos(shadow), target) < 11);
                break;
            case "ufo_move":
                var ufo = Add<ufo_move>();
                ufo.X_min = ufo.Y_min = 10; ufo.X_max = ufo.Y_max = 11; ufo.Speed = 3;
                // Obj keeps its own z of 7 while following the UFO's x and y.
                ufo.Obj.transform.position = new Vector3(0, 0, 7);
                Frames(100);
                Assert.True(Vector3.Distance(Pos(ufo), target) < 11);
                Assert.Equal(new Vector3(Pos(ufo).x, Pos(ufo).y, 7), ufo.Obj.transform.position);
                Game.Boss_Ufo_Timer = 100; // the UFO boss was shot down
                Frames(1);
                // Unity's overloaded == treats a destroyed component as null. That is how these
                // cases check for removal.
                Assert.True(ufo == null);
                break;
            case "Scene_Seaside":
                Game.OutDian_Num = 110;
                // On point 110, the Num 0 variant removes itself and the Num 1 variant stays.
                Scene_Seaside calm = Add<Scene_Seaside>(), stormy = Add<Scene_Seaside>();
                stormy.Num = 1;
                Frames(1);
                Assert.True(calm == null && stormy != null);
                break;
            case "Map_MeteoriteCrater":
                // At 50 frames a second, the 1799 s saved clock passes 1800 s after 50 frames. The
                // crater shows no state at 40 frames and is on by 100.
                PlayerPrefs.SetFloat("Game_timer", 1799); // the saved clock, a second before night
                Add<Game>();
                var crater = Add<Map_MeteoriteCrater>();
                Frames(40);
                Assert.Equal("", crater.MeteoriteCrater_red.state);
                Frames(60);
                Assert.Equal("MeteoriteCrater_on", crater.MeteoriteCrater_red.state);
                // Advancing the clock by 1800 s turns the crater off again within 52 frames.
                UI_2Jdk_Hotel.Hotel(2); // a night's sleep at the inn: 1800 s
                Frames(52);
                Assert.Equal("MeteoriteCrater_off", crater.MeteoriteCrater_red.state);
                break;
            case "Map_tanzhaodeng":
                var light = Add<Map_tanzhaodeng>();
                Game.Player_V3 = new Vector3(-10, 0, 0); // on its left: it turns toward 90 at 1 degree/s
                Frames(100);
                // 100 frames are 2 s, and at 1 degree per second the light has turned 2 degrees.
                Assert.Equal(2f, light.Rot_obj.transform.eulerAngles.z, 2);
                break;
            case "ShakeCamera":
                var cam = Add<ShakeCamera>();
                var veil = cam.Power_heidi.AddComponent<SpriteRenderer>();
                cam.transform.localPosition = new Vector3(1, 2, -10);
                // ZhenDong_Open set to 1 enables vibration. The shake moves the camera, sets the
                // veil to half alpha and vibrates the device once.
                UI_fire.ZhenDong_Open = 1;
                int buzz = Handheld.vibrations;
                Frames(1);
                ShakeCamera.Zhendong = true;
                Frames(1);
                Assert.NotEqual(new Vector3(1, 2, -10), cam.transform.localPosition);
                Assert.Equal(0.5f, veil.color.a);
                Assert.Equal(buzz + 1, Handheld.vibrations);
                Frames(50);
                // After 50 frames, or 1 s, the shake has ended and the camera is back at its exact
                // starting position.
                Assert.Equal(new Vector3(1, 2, -10), cam.transform.localPosition); // back at rest
                        break;
            case "RotAte":
                var spin = Add<RotAte>();
                spin.Speed = 90;
                Frames(50);
                // At 90 degrees per second, 50 frames are 1 s, so the object has turned 90
                // degrees.
                Assert.Equal(90f, spin.transform.eulerAngles.z, 2);
                break;
            case "RotZero":
                var upright = Add<RotZero>();
                upright.transform.SetParent(new GameObject("parent").transform);
                upright.transform.parent.localEulerAngles = new Vector3(0, 0, 45);
                Frames(1);
                // The world rotation stays at identity even though the parent is turned 45
                // degrees.
                Assert.True(upright.transform.rotation == Quaternion.identity);
                break;
            case "V3_Rot_toTag":
                // Num 0 copies both the target's position and its rotation. Num 1 copies only the
                // rotation and stays at the origin.
                V3_Rot_toTag follow = Add<V3_Rot_toTag>(), turnOnly = Add<V3_Rot_toTag>();
                turnOnly.Num = 1;
                turnOnly.Tag = follow.Tag;
                follow.Tag.transform.position = new Vector3(3, 4, 0);
                follow.Tag.transform.localEulerAngles = new Vector3(0, 0, 30);
                Frames(1);
                Assert.True(Pos(follow) == new Vector3(3, 4, 0) && Pos(turnOnly) == Vector3.zero);
                Assert.Equal(30f, turnOnly.transform.eulerAngles.z, 2);
                break;
            case "DestroyAdd":
                var add = Add<DestroyAdd>();
                add.timer = 100;
                add.Add_obj = TaggedPrefab("Spawned");
                // A long timer spawns Add_obj within a frame. Entering town then destroys the
                // DestroyAdd object.
                Frames(1);
                Assert.Equal(1, Tagged("Spawned"));
                Game.InTown = true;
                Frames(1);
                Assert.True(add == null);
                break;
            case "DestroyAdd2":
                var swap = Add<DestroyAdd2>();
                swap.timer = 1;
                swap.Add_obj = TaggedPrefab("Spawned");
                swap.transform.position = new Vector3(2, 0, 0);
                // With a 1 s timer, nothing has spawned at 48 frames, or 0.96 s. By 51 frames the
                // object is gone and Add_obj has spawned at its position.
                Frames(48);
                Assert.Equal(0, Tagged("Spawned"));
                Frames(3);
                Assert.True(swap == null);
                Assert.Equal(new Vector3(2, 0, 0), GameObject.FindWithTag("Spawned").transform.position);
                break;
            case "DestroyTimer":
                DestroyTimer townOnly = Add<DestroyTimer>(), timed = Add<DestroyTimer>();
                townOnly.timer = 100;
                // Num 1 makes the timer ignore town entry and expire after its 1 s timer.
                timed.timer = 1; timed.Num = 1;
                Frames(2);
                Game.InTown = true;
                Frames(1);
                Assert.True(townOnly == null && timed != null); // Num 1 survives going to town
                Frames(50);
                Assert.True(timed == null);
                break;
            case "DestroyByInTown":
                var d = Add<DestroyByInTown>();
                Frames(2);
                // Starting a minigame destroys the object within a frame.
                Game.PlayGame_on = true;
                Frames(1);
                Assert.True(d == null);
                break;
            case "Effect_Chongji":
                var wave = Add<Effect_Chongji>();
                Frames(20);
                // After 20 frames the scale is 1 + 20 × 0.02 × 15 = 1.3. The wave is gone by frame
                // 52.
                Assert.Equal(1f + 20 * 0.02f * 15, wave.transform.localScale.x, 2);
                Frames(32);
                Assert.True(wave == null);
                break;
            case "BeHit_Num_move":
                var num = Obj("num", typeof(TextMesh), typeof(BeHit_Num_move)).GetComponent<BeHit_Num_move>();
                num.Num = 1;
                Frames(25);
                // After 25 frames, or 0.5 s, the number has risen 0.5 and its alpha has dropped to
                // 0.5, a pace that finishes a 1-unit rise and a full fade in one second.
                Assert.Equal(0.5f, Pos(num).y, 2);
                Assert.Equal(0.5f, num.GetComponent<TextMesh>().color.a, 2); // rising and fading out in a second
                break;
            case "BeHit_FYtip":
                var npc = Trigger(0, 0, typeof(CircleCollider2D), typeof(BeHit_FYtip)).GetComponent<BeHit_FYtip>();
                npc.Name = "Npc";
                npc.Say = TaggedPrefab("Spawned");
                // A hit from the NPC's own side is ignored. A player shell starts the tip
                // animation and spawns the Say object once.
                Body("Npc_Zhupao_Hit", 0, 0); // its own side's shell
                Frames(2);
                Assert.Equal(0, Tagged("Spawned"));
                Body("Player_Zhupao_Hit", 0, 0);
                Frames(2);
                Assert.Equal("On", npc.tip_an.state);
                Assert.Equal(1, Tagged("Spawned"));
                break;
            case "Map_MonsterTunnel_Hit":
                var saw = Add<Map_MonsterTunnel_Hit>();
                saw.Move_max = 1;
                // In 50 frames the saw rises to Move_max, 1, while its blade turns 20 degrees. It
                // falls back to 0.5 over the next 25 frames.
                Frames(50);
                Assert.Equal(1f, Pos(saw).y, 3);
                Assert.Equal(20f, saw.Hit_obj.transform.eulerAngles.z, 1);
                Frames(25);
                Assert.Equal(0.5f, Pos(saw).y, 3); // and back down
                break;
        }
        NoErrors();
    }

    // ---------------------------------------------------------------- 34 map and settings

    [Fact]
    public void MapButton_SlidesOutWithAMapAndOpensTheMapPage()
    {
        // Owning a map slides the button out. A click opens the menu on page 5, and once the menu
        // is open the button slides back in.
        PlayerPrefs.SetInt("Items_Map", 1);
        Add<Game_Items>();
        var map = Button<UI_button_map>(0, (b, n) => { });
        Frames(60);
        Assert.Equal(1f, Slid(map));
        Assert.True(Click(map));
        Assert.True(UI_2Jdk.on);
        Assert.Equal(5, UI_2Jdk.UI_2jdk_Num);
        UI_fire.UI_open = true;
        Frames(60);
        Assert.Equal(0f, Slid(map));
        NoErrors();
    }

    [Fact]
    public void MapButton_StaysInWithoutAMapAndIndoorsTheSatelliteIsLost()
    {
        Add<Game_Items>();
        // Without a map, the button stays in and a click does nothing. With a map but indoors, the
        // click shows the lost-satellite tip instead.
        var map = Button<UI_button_map>(0, (b, n) => { });
        Frames(60);
        Assert.Equal(0f, Slid(map));
        Click(map);
        Assert.False(UI_2Jdk.on);
        Game_Items.Items_Map = 1;
        Game.InSide_on = true;
        Click(map);
        Assert.False(UI_2Jdk.on);
        Assert.Equal("卫星连接丢失", UI_3Jdk_Tip.Label_text);
        NoErrors();
    }

    static UI_2Jdk_AboutApp About(int num) { return Button<UI_2Jdk_AboutApp>(num, (b, n) => b.Num = n); }

    /// <summary>
    /// Waits for every Start to run, opens the menu on its settings page, and gives the buttons 60
    /// frames to slide into place.
    /// </summary>
    static void OpenSettings()
    {
        Frames(2);
        UI_fire.UI_open = true; // the settings page of the menu
        UI_2Jdk.UI_2jdk_Num = 99;
        Frames(60);
    }

    [Fact]
    public void Settings_ShowPlayAndSaveTimeAndTheSoundToggleIsSaved()
    {
        // 3725 s shows as 01:02:05 and 60 s as 00:01:00, as hours, minutes and seconds.
        PlayerPrefs.SetFloat("Game_timer", 3725);
        PlayerPrefs.SetFloat("Save_timer", 60);
        Add<Game>();
        UI_fire hud = SceneHud();
        // AboutApp numbers map to 99 for the info text, 7 and 8 for music off and on, and 2 for a
        // manual save.
        UI_2Jdk_AboutApp info = About(99), bgmOff = About(7), bgmOn = About(8), save = About(2);
        OpenSettings();
        Assert.Contains("游戏时间：01:02:05", info.label_text1.text);
        Assert.Contains("手动存档时间：00:01:00", info.label_text1.text);
        Assert.Equal(1f, Slid(bgmOff));
        Assert.Equal(0f, Slid(bgmOn));

        // Turning music off saves BGM_Open as 0, mutes the HUD's AudioSource and swaps which sound
        // button is slid out.
        Assert.True(Click(bgmOff));
        Frames(60);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Open"));
        Assert.True(hud.GetComponent<AudioSource>().mute);
        Assert.Equal(0f, Slid(bgmOff));
        Assert.Equal(1f, Slid(bgmOn));

        // A manual save records the current play time, so the save line shows the same 01:02:05.
        Assert.True(Click(save));
        Frames(1);
        Assert.Contains("手动存档时间：01:02:05", info.label_text1.text);
        NoErrors();
    }

    [Fact]
    public void Settings_VibrationIsSavedControlModeIsNotAndTheShopStaysClosed()
    {
        // AboutApp numbers map to 5 for joystick mode, 10 for vibration on and 3 for the shop.
        UI_2Jdk_AboutApp joystick = About(5), buzzOn = About(10), shop = About(3);
        OpenSettings();
        Assert.True(Click(joystick));
        // The control mode changes only in memory, while vibration is written to PlayerPrefs. The
        // shop button refuses the click.
        Assert.Equal(1, Game.KeyCode_Num);
        Assert.False(PlayerPrefs.HasKey("KeyCode_Num"));
        Assert.True(Click(buzzOn));
        Assert.Equal(1, PlayerPrefs.GetInt("ZhenDong_Open"));
        Assert.False(Click(shop));
        NoErrors();
    }

    // ---------------------------------------------------------------- 35 overload

    UI_button_slow slowTip, removePlates;

    /// <summary>
    /// Publishes the engine's state and limit and the chassis weight before Game starts, with
    /// armour saved at 500. Game then works out the tank's overload and the slow buttons show it.
    /// Button 0 shows the tip and button 1 removes armour plates.
    /// </summary>
    void BuildOverload(int chassisWeight, bool engineOk)
    {
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        PlayerPrefs.SetInt("Sp", 500);
        Game.Player_power_OK = engineOk; // as the fitted parts publish them
        Game.Player_power_Max = 1000;
        Game.Player_chassis_Weight = chassisWeight;
        Add<Game>();
        Tank();
        slowTip = Button<UI_button_slow>(0, (b, n) => b.Num = n);
        removePlates = Button<UI_button_slow>(1, (b, n) => b.Num = n);
        Frames(2);
    }

    [Fact]
    public void Overload_WarnsAndRemovingArmourPlatesLightensTheTank()
    {
        BuildOverload(800, true);
        // -300 matches 800 chassis plus 500 armour against a limit of 1000.
        Assert.Equal(-300, Game.Player_Di);
        Assert.Equal("超过最大载重，可尝试拆卸装甲片", slowTip.Label_tip.text);
        Assert.False(slowTip.Button_sniper.isEnabled);
        Assert.True(Click(slowTip));
        Assert.True(UI_button_slow.on);
        Assert.True(slowTip.Panel_3Jdk_Tip_Slow.gameObject.activeSelf);

        // Removing plates cuts armour from 500 to 200, exactly the 300 over the limit. The
        // overload drops to 0, the tip returns to normal speed and the panel closes.
        Assert.True(Click(removePlates));
        Frames(1);
        Assert.Equal(200, PlayerPrefs.GetInt("Sp"));
        Assert.Equal(0, Game.Player_Di);
        Assert.False(UI_button_slow.on);
        Assert.Equal("战车行驶速度正常", slowTip.Label_tip.text);
        Assert.False(slowTip.Panel_3Jdk_Tip_Slow.gameObject.activeSelf);
        // With no overload left, a second removal is refused.
        Assert.False(Click(removePlates));
        NoErrors();
    }

    [Theory]
    [InlineData(1200, true, "超过最大载重，请更换装备配置")]
    [InlineData(800, false, "引擎损坏，请尽快回城镇维修")]
    public void Overload_NoArmourRoomOrABrokenEngineCannotBeFixedByRemovingPlates(int chassis, bool engine, string tip)
    {
        // A 1200 chassis is over 1000 even with no armour, and a broken engine is not a weight
        // problem. In both cases removal is refused, its label shows the cannot-operate text and
        // armour stays at 500.
        BuildOverload(chassis, engine);
        Assert.Equal(tip, slowTip.Label_tip.text);
        Assert.False(Click(removePlates));
        Assert.Equal("无法操作", removePlates.Label_text.text);
        Assert.Equal(500, Player.Sp);
        NoErrors();
    }
}
