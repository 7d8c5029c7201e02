// The town menu and its shops (inn, repair, supply, reform, tank and on-foot item shops,
// exchange) and the garage equipment list.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Shared builders for the town tests. Most add plain components or button objects, and EnterTown
/// drives a tagged Player collider onto a PlayerInTown trigger so the shops under test fill
/// themselves on entry.
/// </summary>
public abstract class TownBaseTests : SceneTest
{
    /// <summary>
    /// Adds n components of type T, named name0 to name(n-1), and returns them in that order. They
    /// fill the label, sprite and button arrays the shops index by slot.
    /// </summary>
    protected static T[] Many<T>(string name, int n) where T : Component, new()
    {
        var a = new T[n];
        for (int i = 0; i < n; i++) a[i] = Add<T>(name + i);
        return a;
    }

    /// <summary>
    /// Puts a UIButton and a T on one object and returns the T, so a test can both click it and set
    /// its fields.
    /// </summary>
    protected static T Button<T>(string name) where T : Component
    {
        return Obj(name, typeof(UIButton), typeof(T)).GetComponent<T>();
    }

    /// <summary>
    /// True when the component's sibling UIButton is enabled, that is, when a shop left the button
    /// clickable.
    /// </summary>
    protected static bool On(Component c) { return c.GetComponent<UIButton>().isEnabled; }

    /// <summary>The tank drives into a town's gate once the gate's 3-second entry lock is over.</summary>
    protected static void EnterTown(int town)
    {
        // The collider is a trigger, so the player's overlap counts as entering. Town_Num picks
        // which town is entered.
        var gate = Obj("Gate", typeof(BoxCollider2D), typeof(PlayerInTown)).GetComponent<PlayerInTown>();
        gate.GetComponent<BoxCollider2D>().isTrigger = true;
        gate.Town_Num = town;
        var player = Obj("Player", typeof(BoxCollider2D));
        player.tag = "Player";
        // The player waits 50 units away for 160 frames, clear of the gate, so the entry lock has
        // run out. It then moves back to the origin, overlapping the gate's collider.
        player.transform.position = new Vector3(50, 0, 0);
        Frames(160);
        player.transform.position = Vector3.zero;
        // Two frames let the trigger fire and the town UI fill its labels before the caller
        // asserts.
        Frames(2);
    }

    /// <summary>A list row prefab: the row script and a child use-button carrying the use script.</summary>
    protected static T RowPrefab<T, TUse>() where T : Component where TUse : Component
    {
        GameObject p = Prefab("Row", typeof(T));
        GameObject use = Prefab("Button_Use", typeof(UIButton), typeof(TUse));
        // The use-button is parented under the row, so a copy of the row carries its own button,
        // which is reached later through the row's UIButton field.
        use.transform.SetParent(p.transform, false);
        T row = p.GetComponent<T>();
        // each row's own button and labels, so the copies do not share the placeholders
        foreach (var f in typeof(T).GetFields())
        {
            // Public UIButton fields point at the child use-button. Each field whose type derives
            // from UIWidget gets its own child object, named after the field and carrying that
            // component type.
            if (f.FieldType == typeof(UIButton)) f.SetValue(row, use.GetComponent<UIButton>());
            else if (typeof(UIWidget).IsAssignableFrom(f.FieldType))
            {
                GameObject w = Prefab(f.Name, f.FieldType);
                w.transform.SetParent(p.transform, false);
                f.SetValue(row, w.GetComponents<UIWidget>()[0]);
            }
        }
        return row;
    }

    /// <summary>
    /// Searches only the grid's direct children, in order, and returns the first whose T matches,
    /// or null when none does. Tests use the null result to check that a row was removed.
    /// </summary>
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

    /// <summary>
    /// Builds the town HUD with 8 tab buttons and their labels, 11 NPC speech prefabs, and the
    /// Hotel and Hunter panels that the tabs switch between.
    /// </summary>
    void BuildHud()
    {
        SceneHud();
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

        // Entering town 7 is expected to store it as the current town, stop the game, mark the
        // town as visited in PlayerPrefs and set its name label.
        EnterTown(7);
        Assert.Equal(7, Game.UI_Town_Num);
        Assert.True(UI_fire.UI_open && Game.InTown && Game.Stop);
        Assert.Equal(1, PlayerPrefs.GetInt("Town_Save_Beaubourg"));
        Assert.Equal("波布镇", town.Label_town_name.text);
        Assert.Equal("旅馆", town.Tag_button_label[6].text);
        // Town 7 leaves its eighth tab disabled and opens with the Hunter panel. An NPC speech
        // prefab is instantiated as a clone.
        Assert.False(town.Tag_button[7].isEnabled);
        Assert.True(town.Panel_Hunter.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("Say0(Clone)"));

        // The Hotel tab (Num 6) swaps the open panel from Hunter to Hotel and sets the NPC icon to
        // Npc_7.
        Assert.True(Click(hotelTab));
        Frames(1);
        Assert.True(town.Panel_Hotel.gameObject.activeSelf);
        Assert.False(town.Panel_Hunter.gameObject.activeSelf);
        Assert.Equal("Npc_7", town.Npc_icon.spriteName);

        // Num_2Jdk 4 opens the log panel, and after 60 frames its alpha tween has reached 1.
        // Closing runs it back to 0, and the game stays stopped until the town is left.
        Assert.True(Click(log));
        Frames(60);
        Assert.Equal("冒险日志", ui2.label_2jdk_name.text);
        Assert.Equal(1f, ui2.Panel_2jdk.GetComponent<TweenAlpha>().tweenFactor);
        Assert.True(Click(close2));
        Frames(60);
        Assert.Equal(0f, ui2.Panel_2jdk.GetComponent<TweenAlpha>().tweenFactor);
        Assert.True(Game.Stop);

        // The close-town button (thisNum 1) clears the open-UI, in-town and stop flags and puts
        // Time.timeScale back to 1.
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
        // TownOrScene 2 makes crossing this gate show the unopened-map tip instead of the town
        // menu.
        gate.TownOrScene = 2;
        var close = Button<UI_3Jdk_close>("Close_tip");
        var tank = Obj("Player", typeof(BoxCollider2D));
        tank.tag = "Player";
        // The tank starts at the origin inside the trigger, and 100 frames there show no tip
        // because the gate is still locked.
        Frames(100);
        Assert.False(UI_3Jdk_Tip.on);

        // Leaving and coming back after the lock raises the tip, but the town UI stays shut.
        tank.transform.position = new Vector3(50, 0, 0);
        Frames(100);
        tank.transform.position = Vector3.zero;
        Frames(1);
        Assert.True(UI_3Jdk_Tip.on);
        Assert.Equal("地图未开放，请等待后续更新", UI_3Jdk_Tip.Label_text);
        Assert.False(UI_fire.UI_open || Game.InTown);
        // The tip's close button clears its static on flag.
        Assert.True(Click(close));
        Assert.False(UI_3Jdk_Tip.on);
        NoErrors();
    }
}

public class TownShopTests : TownBaseTests
{
    /// <summary>A saved game (not a new one) with the given gold, the Game state and the item bag.</summary>
    static void SavedGame(int gold)
    {
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        PlayerPrefs.SetInt("Gold", gold);
        Add<Game>();
        Add<Game_Items>();
    }

    static UI_2Jdk_TankRepair RepairShop()
    {
        // Five slots per column, one per tank part. The supply shop instead has four tip and ammo
        // rows against five name and quantity rows.
        var shop = Add<UI_2Jdk_TankRepair>();
        shop.label_name = Many<UILabel>("Name", 5);
        shop.label_Naijiu = Many<UILabel>("Naijiu", 5);
        shop.icon = Many<UISprite>("Icon", 5);
        shop.label_Repair = Many<UILabel>("Repair", 5);
        return shop;
    }

    static UI_2Jdk_TankSupply SupplyShop()
    {
        var shop = Add<UI_2Jdk_TankSupply>();
        shop.label_name = Many<UILabel>("Name", 5);
        shop.label_tip = Many<UILabel>("Tip", 4);
        shop.label_dan = Many<UILabel>("Dan", 4);
        shop.label_quan = Many<UILabel>("Quan", 5);
        return shop;
    }

    [Fact]
    public void InnBedIsPaidHealsAndSleepsTheNightAway()
    {
        SavedGame(4000);
        // Hp is 100 of 1000 and Human_Hp 10 of 200. The bed is expected to add 200 and 40, a fifth
        // of each maximum.
        Player.Hp = 100; Player.Hp_max = 1000;
        Player_1.Human_Hp = 10; Player_1.Human_HpMax = 200;
        var inn = Add<UI_2Jdk_Hotel>();
        inn.icon = Many<UISprite>("Icon", 5);
        inn.label_name = Many<UILabel>("Name", 5);
        inn.label_jiage = Many<UILabel>("Price", 5);
        inn.label_tip = Many<UILabel>("Tip", 5);
        var bed1 = Button<UI_2Jdk_Hotel_button>("Bed1");
        bed1.Num = 1;
        var bed2 = Button<UI_2Jdk_Hotel_button>("Bed2");
        bed2.Num = 2;
        EnterTown(0);
        float night = Game.Game_timer;

        // Paying 3500 out of 4000 leaves the 500 G checked below, and the game clock jumps at
        // least 900 past its value on entry.
        Assert.Equal("3500 G", inn.label_jiage[0].text);
        // mistake: too little gold for the better bed
        Assert.False(On(bed2));
        Assert.False(Click(bed2));
        Assert.True(Click(bed1));
        Assert.Equal(500, Game.Gold);
        Assert.Equal(300, Player.Hp);
        Assert.Equal(50, Player_1.Human_Hp);
        Assert.True(Game.Game_timer >= night + 900);
        Assert.True(UI_2Jdk_Hotel.Sleeping);
        Assert.False(UI_fire.UI_open);
        // Gold reaches PlayerPrefs only after these frames. The BGM flag is 0 while sleeping; once
        // Sleeping clears, the player is out of town with BGM back at 1.
        Frames(2);
        Assert.Equal(500, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(0, UI_fire.BGM_Open);
        Assert.True(Host.RunUntil(() => !UI_2Jdk_Hotel.Sleeping, 600));
        Assert.False(Game.InTown);
        Assert.Equal(1, UI_fire.BGM_Open);
        NoErrors();
    }

    [Fact]
    public void RepairPricesTheDamagedPartAndRestoresIt()
    {
        SavedGame(1000);
        // Zhupao1_Naijiu 70 shows as 70/100 and is priced at 180, so 1000 G becomes 820 after the
        // repair. The part in slot 2 is undamaged.
        PlayerPrefs.SetInt("Zhupao1_Naijiu", 70);
        Add<Player_Zhupao>();
        Add<Player_Fupao>();
        var shop = RepairShop();
        var gun = Button<UI_2Jdk_TankRepair_button>("Repair1");
        gun.Num = 1;
        var mg = Button<UI_2Jdk_TankRepair_button>("Repair2");
        mg.Num = 2;
        EnterTown(0);

        Assert.Equal("70/100", shop.label_Naijiu[0].text);
        Assert.Equal("180", shop.label_Repair[0].text);
        // mistake: the undamaged gun costs nothing and can't be repaired
        Assert.Equal("无损坏", shop.label_Repair[1].text);
        Assert.False(Click(mg));
        Assert.True(Click(gun));
        // After the repair, durability is 100 in both the game state and PlayerPrefs, the label
        // reads undamaged again, and the button is disabled.
        Frames(2);
        Assert.Equal(820, Game.Gold);
        Assert.Equal(100, Game.Player_zhupao_Naijiu);
        Assert.Equal(100, PlayerPrefs.GetInt("Zhupao1_Naijiu"));
        Assert.Equal("无损坏", shop.label_Repair[0].text);
        Assert.False(On(gun));
        NoErrors();
    }

    [Fact]
    public void SupplyRefillsAmmoAndArmourForGoldOnEveryButton()
    {
        SavedGame(10000);
        // Sp 0 of 100 is the armour to refill. The three weapon components supply the ammo counts
        // the labels show.
        Player.Sp = 0; Player.Sp_max = 100;
        Add<Player_Zhupao>();
        Add<Player_Fupao>();
        Add<Player_SE>();
        var shop = SupplyShop();
        var b = new UI_2Jdk_TankSupply_button[9];
        for (int i = 0; i < 9; i++) { b[i] = Button<UI_2Jdk_TankSupply_button>("Supply" + i); b[i].Num = i; }
        EnterTown(0);

        Assert.Equal("3/62", shop.label_tip[0].text);
        Assert.Equal("295", shop.label_quan[0].text);
        Assert.Equal("1/10发", shop.label_dan[1].text);
        Assert.Equal("10", shop.label_quan[3].text);
        // Every button except 6 is clicked, with two frames after each. Afterwards all nine are
        // expected disabled.
        foreach (int n in new[] { 7, 8, 1, 2, 3, 4, 5, 0 })
        {
            Assert.True(Click(b[n]), "button " + n);
            Frames(2);
        }
        // 1 + 9 armour, 5 + 290 main, 1 + 543 secondary, 8 + 240 special
        Assert.Equal(10000 - 1097, Game.Gold);
        // The eight amounts in the comment above add up to 1097, leaving 8903.
        Assert.Equal(100, Player.Sp);
        Assert.Equal("62", Game.Player_zhupao_Bullet);
        Assert.Equal(6000, Game.Player_fupao_Bullet);
        Assert.Equal(32, Player_SE.Se1_Bullet);
        Assert.Equal("已满载", shop.label_quan[4].text);
        // mistake: nothing left to buy once everything is full
        foreach (var x in b) Assert.False(On(x));
        NoErrors();
    }

    [Fact]
    public void ReformTakesGoldAndMaterialsAndRaisesThePart()
    {
        SavedGame(5000);
        // Ten zhupao materials are on hand. The first level costs 1500 gold and 4 materials (10 to
        // 6) and gives attack 1012.
        PlayerPrefs.SetInt("Items_zhupaoNeed", 10);
        Add<Player_Zhupao>();
        var shop = Add<UI_2Jdk_TankReform>();
        var reform = Button<UI_2Jdk_TankReform_button>("Reform");
        EnterTown(0);

        Assert.Equal("0/10", shop.label_lv.text);
        Assert.Equal("1500", shop.label_gold.text);
        Assert.Equal("1012", shop.label_up1_after.text);
        Assert.True(Click(reform));
        Frames(2);
        Assert.Equal(3500, Game.Gold);
        Assert.Equal(6, Game_Items.Items_zhupaoNeed);
        Assert.Equal(1, Player_Zhupao.Zhupao1_Lv);
        Assert.Equal(1012, Game.Player_zhupao_Atk);
        Assert.Equal("1/10", shop.label_lv.text);
        // the next level needs 10 materials: 6 are refused
        Assert.Equal(10, UI_2Jdk_TankReform.Lv_need);
        Assert.False(Click(reform));
        NoErrors();
    }

    [Fact]
    public void OnFootTheTankShopsOnlyShowATip()
    {
        // Gold, materials and damage are all present, so each shop has what it would need to act.
        SavedGame(100000);
        PlayerPrefs.SetInt("Zhupao1_Naijiu", 70);
        PlayerPrefs.SetInt("Items_zhupaoNeed", 10);
        Add<Player_Zhupao>();
        RepairShop();
        SupplyShop();
        Add<UI_2Jdk_TankReform>();
        var repair = Button<UI_2Jdk_TankRepair_button>("Repair");
        repair.Num = 1;
        var supply = Button<UI_2Jdk_TankSupply_button>("Supply");
        var reform = Button<UI_2Jdk_TankReform_button>("Reform");
        var items = Button<UI_2Jdk_TankItems_button>("Items");
        items.Num = 1;
        EnterTown(0);
        // User_Num 1 is set after entering town. With it, each tank shop button is expected to
        // show its own tip and change nothing.
        Game.User_Num = 1;
        foreach (var pair in new (Component, string)[] { (repair, "你的战车在哪？"), (supply, "这可是好几吨重的……"),
            (reform, "是要改造你？"), (items, "……你的车不见了吗？") })
        {
            Assert.True(Click(pair.Item1), pair.Item2);
            Assert.Equal(pair.Item2, UI_3Jdk_Tip.Label_text);
        }
        Assert.Equal(100000, Game.Gold);
        Assert.Equal(0, Game_Items.Items_chuanzhenNeed);
        Assert.Equal(0, Player_Zhupao.Zhupao1_Lv);
        Assert.Equal(70, Player_Zhupao.Zhupao1_Naijiu);
        NoErrors();
    }

    [Fact]
    public void TankItemShopListsTheTownsFiveItemsAndSellsOne()
    {
        // With 250 G, the 300 G item is refused and the 200 G item is sold. The 50 G left is below
        // its price, so its button turns off.
        SavedGame(250);
        var shop = Add<UI_2Jdk_TankItems>();
        shop.icon = Many<UISprite>("Icon", 5);
        shop.label_name = Many<UILabel>("Name", 5);
        shop.label_jiage = Many<UILabel>("Price", 5);
        shop.label_tip = Many<UILabel>("Tip", 5);
        var battery = Button<UI_2Jdk_TankItems_button>("Item1");
        battery.Num = 1;
        var hp = Button<UI_2Jdk_TankItems_button>("Item2");
        hp.Num = 2;
        EnterTown(7);

        // Town 7 lists five items. The item bought with button Num 2 sits in label slot 1, so
        // button Num n maps to slot n-1.
        Assert.Equal(Game_Items.Items_hp1_name, shop.label_name[1].text);
        Assert.Equal("200 G", shop.label_jiage[1].text);
        Assert.Equal("Items_BulletSE", shop.icon[4].spriteName);
        Assert.False(Click(battery)); // 300 G, too dear
        Assert.True(Click(hp));
        Assert.Equal(50, Game.Gold);
        Assert.Equal(1, Game_Items.Items_hp1);
        Assert.Equal("获得 " + Game_Items.Items_hp1_name, UI_3Jdk_Tip.Label_text);
        Frames(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Items_hp1"));
        Assert.False(On(hp));
        NoErrors();
    }

    [Fact]
    public void OnFootShopListsTheHealingItemsAndSellsOne()
    {
        // 1000 G buys the 500 G item in slot 0 twice. The second buy leaves 0 G and a saved count
        // of 2, and the button turns off.
        SavedGame(1000);
        var shop = Add<UI_2Jdk_HumanItems>();
        shop.icon = Many<UISprite>("Icon", 5);
        shop.label_name = Many<UILabel>("Name", 5);
        shop.label_jiage = Many<UILabel>("Price", 5);
        shop.label_tip = Many<UILabel>("Tip", 5);
        var b = new UI_2Jdk_HumanItems_button[5];
        for (int i = 0; i < 5; i++) { b[i] = Button<UI_2Jdk_HumanItems_button>("Human" + (i + 1)); b[i].Num = i + 1; }
        EnterTown(54);

        Assert.Equal(Game_Items.Items_Human_Hp1_name, shop.label_name[0].text);
        Assert.Equal("500 G", shop.label_jiage[0].text);
        Assert.Equal(Game_Items.Items_Human_Power_name, shop.label_name[4].text);
        // In town 54 the fifth item's button starts disabled.
        Assert.False(On(b[4]));
        Assert.True(Click(b[0]));
        Assert.Equal(500, Game.Gold);
        Assert.Equal(1, Game_Items.Items_Human_Hp1);
        Frames(2);
        Assert.True(Click(b[0]));
        Frames(2);
        Assert.Equal(0, Game.Gold);
        Assert.Equal(2, PlayerPrefs.GetInt("Items_Human_Hp1"));
        Assert.False(On(b[0]));
        NoErrors();
    }
}

public class TownExchangeTests : TownBaseTests
{
    GameObject grid;

    void BuildExchange(int tickets)
    {
        // The ticket count is written to PlayerPrefs first, and the shop is opened by entering
        // town 13.
        PlayerPrefs.SetInt("Items_GameExchange", tickets);
        Add<Game>();
        Add<Game_Items>();
        Add<Player_Zhupao>();
        var shop = Add<UI_2Jdk_GameExchange>();
        grid = Obj("Grid", typeof(UIGrid));
        shop.Grid_Tag_obj = grid;
        shop.Grid_Tag_obj2 = grid.GetComponent<UIGrid>();
        // The shop's rows appear as the grid's children, copied from this row prefab.
        var row = RowPrefab<UI_2Jdk_GameExchange_button, UI_2Jdk_GameExchange_button_use>();
        shop.GameExchange_button_obj = row.gameObject;
        EnterTown(13);
    }

    /// <summary>
    /// Finds the row whose Num matches and returns the use script on that row's own button, which
    /// RowPrefab wired into Button_Use.
    /// </summary>
    UI_2Jdk_GameExchange_button_use Use(int num)
    {
        return Row<UI_2Jdk_GameExchange_button>(grid, r => r.Num == num).Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>();
    }

    [Fact]
    public void HundredTicketsBuyAGradeSevenPartOnce()
    {
        BuildExchange(100);
        // Six rows are offered. Row 107 costs 100 tickets, so buying it leaves 0, marks gun 7
        // owned and, after a frame, removes the row (6 to 5).
        Assert.Equal(6, grid.transform.childCount);
        var row = Row<UI_2Jdk_GameExchange_button>(grid, r => r.Num == 107);
        Assert.Equal("G-次元主炮", row.label_Name.text);
        Assert.Equal("100 奖品兑换券", row.label_Jiage.text);

        Assert.True(Click(Use(107)));
        Assert.Equal(0, Game_Items.Items_GameExchange);
        Assert.Equal(1, Player_Zhupao.Zhupao7_Have);
        Assert.Equal(1, PlayerPrefs.GetInt("Zhupao7_Have"));
        Assert.Equal("获得 G-次元主炮", UI_3Jdk_Tip.Label_text);
        Frames(2);
        Assert.Equal(5, grid.transform.childCount);
        Assert.Null(Row<UI_2Jdk_GameExchange_button>(grid, r => r.Num == 107));
        NoErrors();
    }

    [Fact]
    public void NinetyNineTicketsAreRefused()
    {
        BuildExchange(99);
        // With 99 tickets the click on row 207 still goes through, but it only shows the
        // not-enough-tickets tip. Nothing is spent, gained or removed.
        Assert.True(Click(Use(207)));
        Assert.Equal(99, Game_Items.Items_GameExchange);
        Assert.Equal(0, Player_Fupao.Fupao7_Have);
        Assert.Equal("奖品兑换券不足", UI_3Jdk_Tip.Label_text);
        Frames(2);
        Assert.Equal(6, grid.transform.childCount);
        NoErrors();
    }
}

public class TownGarageTests : TownBaseTests
{
    GameObject grid;

    void OpenGarage(int category)
    {
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        // Gun 3 is marked owned. The list then shows three rows, 101 to 103, with 102 not owned.
        PlayerPrefs.SetInt("Zhupao3_Have", 1);
        Add<Game>();
        Add<Player_Zhupao>();
        var list = Add<UI_2Jdk_ZBliebiao>();
        grid = Obj("Grid", typeof(UIGrid));
        list.Grid_Tag_obj = grid;
        list.Grid_Tag_obj2 = grid.GetComponent<UIGrid>();
        var row = RowPrefab<UI_2Jdk_ZBliebiao_button, UI_2Jdk_ZBliebiao_button_Use>();
        list.ZB1_button_obj = row.gameObject;
        var menu = Button<UI_open>("Button_menu");
        var garage = Button<UI_dk_tank_button>("Button_zhupao");
        garage.Num_2Jdk = 2;
        garage.ZB_Num = category;
        Frames(1);
        // The garage opens the way a player opens it: the menu first, then the garage button with
        // Num_2Jdk 2 and ZB_Num as the category.
        Assert.True(Click(menu));
        Assert.True(Click(garage));
        Frames(2);
    }

    UI_2Jdk_ZBliebiao_button Row(int num) { return Row<UI_2Jdk_ZBliebiao_button>(grid, r => r.Num == num); }

    [Fact]
    public void OwnedGunsAreListedAndEquippingOneFitsIt()
    {
        OpenGarage(1);
        Assert.Equal(3, grid.transform.childCount);
        // Row Num is 100 plus the gun number. Zhupao_Num is 0 while 101 is in use and 2 after
        // fitting 103, so it equals the row Num minus 101.
        var gun3 = Row(103);
        Assert.Equal("装甲破坏炮", gun3.label_Name.text);
        Assert.Equal("950", gun3.label_Atk.text);
        Assert.Equal("使用中", Row(101).button_label.text);
        Assert.Equal("装备", gun3.button_label.text);

        Assert.True(Click(gun3.Button_Use));
        Frames(1);
        Assert.Equal(2, Player_Zhupao.Zhupao_Num);
        Assert.Equal("装甲破坏炮", Game.Player_zhupao_Name);
        Assert.Equal(950, Game.Player_zhupao_Atk);
        // The weight is stored scaled by 100: 850 reads as 8.5.
        Assert.Equal(8.5f, Game.Player_zhupao_Weight / 100f);
        // The fitted row's button turns off, the previous gun's turns back on, and Zhupao_Num is
        // saved to PlayerPrefs.
        Assert.False(gun3.Button_Use.isEnabled);
        Assert.True(Row(101).Button_Use.isEnabled);
        Assert.Equal(2, PlayerPrefs.GetInt("Zhupao_Num"));
        NoErrors();
    }

    [Fact]
    public void AnUnownedGunIsNotFittedButOffersTheCodeInput()
    {
        OpenGarage(1);
        var gun2 = Row(102);
        // An unowned gun's button offers to get it. Clicking it leaves the fitted gun alone and
        // opens the code input with M_Num 1.
        Assert.Equal("获取", gun2.button_label.text);
        Assert.True(Click(gun2.Button_Use));
        Frames(1);
        Assert.Equal(0, Player_Zhupao.Zhupao_Num);
        Assert.True(UI_3Jdk_Mima.on);
        Assert.Equal(1, UI_3Jdk_Mima.M_Num);

        // While Autoing is set, even an owned gun is not fitted, and a tip is shown instead.
        Player.Autoing = true;
        Assert.True(Click(Row(103).Button_Use));
        Assert.Equal(0, Player_Zhupao.Zhupao_Num);
        Assert.Equal("战斗中，不可更换装备", UI_3Jdk_Tip.Label_text);
        NoErrors();
    }
}
