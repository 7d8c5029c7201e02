// Jobs 10-18: the town menu and its shops (inn, repair, supply, reform, tank and on-foot item shops,
// exchange) and the garage equipment list.
using System;
using UnityEngine;
using Xunit;

public abstract class TownBaseTests : SceneTest
{
    protected GameObject player;

    protected static T[] Many<T>(string name, int n) where T : Component, new()
    {
        var a = new T[n];
        for (int i = 0; i < n; i++) a[i] = Add<T>(name + i);
        return a;
    }

    protected static T Button<T>(string name) where T : Component
    {
        return Obj(name, typeof(UIButton), typeof(T)).GetComponent<T>();
    }

    protected static bool On(Component c) { return c.GetComponent<UIButton>().isEnabled; }

    /// <summary>The tank drives into a town's gate once the gate's 3-second entry lock is over.</summary>
    protected void EnterTown(int town, int kind = 0)
    {
        var gate = Obj("Gate", typeof(BoxCollider2D), typeof(PlayerInTown)).GetComponent<PlayerInTown>();
        gate.GetComponent<BoxCollider2D>().isTrigger = true;
        gate.Town_Num = town;
        gate.TownOrScene = kind;
        player = Obj("Player", typeof(BoxCollider2D));
        player.tag = "Player";
        player.transform.position = new Vector3(50, 0, 0);
        Frames(160);
        player.transform.position = Vector3.zero;
        Frames(2);
    }

    /// <summary>A list row prefab: the row script and a child use-button carrying the use script.</summary>
    protected static T RowPrefab<T, TUse>() where T : Component where TUse : Component
    {
        GameObject p = Prefab("Row", typeof(T));
        Prefab("Button_Use", typeof(UIButton), typeof(TUse)).transform.SetParent(p.transform, false);
        return p.GetComponent<T>();
    }

    protected static T Row<T>(GameObject grid, Func<T, bool> match) where T : class
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            T r = grid.transform.GetChild(i).GetComponent<T>();
            if (r != null && match(r)) return r;
        }
        return null;
    }
}

public class TownMenuTests : TownBaseTests
{
    UI_dk_town town;

    void BuildHud()
    {
        var hud = Obj("UI_fire", typeof(AudioSource), typeof(UI_fire)).GetComponent<UI_fire>();
        hud.Tip_sprite = Many<UISprite>("Tip", 3);
        hud.Panel_UI_for_SetFalse = Many<UIPanel>("Panel", 4);
        town = Add<UI_dk_town>("UI_dk_town");
        town.Tag_button = Many<UIButton>("Tag", 8);
        town.Tag_button_label = Many<UILabel>("TagLabel", 8);
        town.Npc_say = new GameObject[11];
        for (int i = 0; i < 11; i++) town.Npc_say[i] = Prefab("Say" + i);
        town.Panel_Hotel = Add<UIPanel>("Panel_Hotel");
        town.Panel_Hunter = Add<UIPanel>("Panel_Hunter");
    }

    [Fact]
    public void EnteringATownOpensItsTabsAndClosingReturnsToTheField()
    {
        Add<Game>();
        BuildHud();
        var ui2 = Add<UI_2Jdk>("UI_2Jdk");
        ui2.Panel_2jdk = Obj("Panel_2jdk", typeof(UIPanel), typeof(TweenPosition), typeof(TweenScale), typeof(TweenAlpha)).GetComponent<UIPanel>();
        var hotelTab = Button<UI_dk_town_Tag>("Tag_Hotel");
        hotelTab.Num = 6;
        var log = Button<UI_dk_tank_button>("Button_TaskList");
        log.Num_2Jdk = 4;
        var close2 = Button<UI_2Jdk_close>("Close_2Jdk");
        var leave = Button<UI_open>("Close_town");
        leave.thisNum = 1;

        EnterTown(7);
        Assert.Equal(7, Game.UI_Town_Num);
        Assert.True(UI_fire.UI_open && Game.InTown && Game.Stop);
        Assert.Equal(1, PlayerPrefs.GetInt("Town_Save_Beaubourg"));
        Assert.Equal("波布镇", town.Label_town_name.text);
        Assert.Equal("旅馆", town.Tag_button_label[6].text);
        Assert.False(town.Tag_button[7].isEnabled);
        Assert.True(town.Panel_Hunter.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("Say0(Clone)"));

        Assert.True(Click(hotelTab));
        Frames(1);
        Assert.True(town.Panel_Hotel.gameObject.activeSelf);
        Assert.False(town.Panel_Hunter.gameObject.activeSelf);
        Assert.Equal("Npc_7", town.Npc_icon.spriteName);

        Assert.True(Click(log));
        Frames(60);
        Assert.Equal("冒险日志", ui2.label_2jdk_name.text);
        Assert.Equal(1f, ui2.Panel_2jdk.GetComponent<TweenAlpha>().tweenFactor);
        Assert.True(Click(close2));
        Frames(60);
        Assert.Equal(0f, ui2.Panel_2jdk.GetComponent<TweenAlpha>().tweenFactor);
        Assert.True(Game.Stop);

        Assert.True(Click(leave));
        Frames(2);
        Assert.False(UI_fire.UI_open || Game.InTown || Game.Stop);
        Assert.Equal(1f, Time.timeScale);
        NoErrors();
    }

    [Fact]
    public void GateIsLockedAtFirstAndAnUnopenedMapOnlyShowsATipThatCloses()
    {
        Add<Game>();
        var gate = Obj("Gate", typeof(BoxCollider2D), typeof(PlayerInTown)).GetComponent<PlayerInTown>();
        gate.GetComponent<BoxCollider2D>().isTrigger = true;
        gate.TownOrScene = 2;
        var close = Button<UI_3Jdk_close>("Close_tip");
        var tank = Obj("Player", typeof(BoxCollider2D));
        tank.tag = "Player";
        Frames(100);
        Assert.False(UI_3Jdk_Tip.on);

        tank.transform.position = new Vector3(50, 0, 0);
        Frames(100);
        tank.transform.position = Vector3.zero;
        Frames(1);
        Assert.True(UI_3Jdk_Tip.on);
        Assert.Equal("地图未开放，请等待后续更新", UI_3Jdk_Tip.Label_text);
        Assert.False(UI_fire.UI_open || Game.InTown);
        Assert.True(Click(close));
        Assert.False(UI_3Jdk_Tip.on);
        NoErrors();
    }
}
