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
}
