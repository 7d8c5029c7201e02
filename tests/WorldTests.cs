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
}
