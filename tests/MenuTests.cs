// Item bag, repair kit, codes, fast travel, tasks, dialogue, hunter status, HUD.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Base for the menu tests. It builds the HUD with the menu's open and close buttons, and it holds
/// the small helpers the test classes below share.
/// </summary>
public abstract class MenuScene : SceneTest
{
    protected UI_fire hud;
    /// <summary>
    /// Both buttons carry UI_open and differ only by thisNum, which is left unset on the open
    /// button and is 1 on the close button.
    /// </summary>
    protected GameObject openButton, closeButton;

    /// <summary>The HUD with its panel lists, and the menu's open and close buttons.</summary>
    protected void Hud()
    {
        hud = SceneHud();
        openButton = Obj("Button_open", typeof(UIButton), typeof(UI_open));
        closeButton = Obj("Button_close", typeof(UIButton), typeof(UI_open));
        closeButton.GetComponent<UI_open>().thisNum = 1;
    }

    /// <summary>
    /// Makes n separate components, each on its own object and named by type and index (UILabel0 to
    /// UILabel4 for n = 5). They fill the per-row label and icon arrays of the panels.
    /// </summary>
    protected static T[] Many<T>(int n) where T : Component, new()
    {
        return Enumerable.Range(0, n).Select(i => Add<T>(typeof(T).Name + i)).ToArray();
    }

    /// <summary>A tank-page button that opens a second-level page (0 items, 1 fax, 4 tasks, 6 hunter).</summary>
    protected static GameObject PageButton(int page)
    {
        var go = Obj("Button_page" + page, typeof(UIButton), typeof(UI_dk_tank_button));
        go.GetComponent<UI_dk_tank_button>().Num_2Jdk = page;
        return go;
    }

    /// <summary>
    /// Reads the static tip text rather than a label, so it reports the last tip set even when the
    /// scene holds no UI_3Jdk_Tip panel, as in the bag tests.
    /// </summary>
    protected static string Tip() { return UI_3Jdk_Tip.Label_text; }
}

/// <summary>
/// Bag tests. Each one seeds item counts in PlayerPrefs before the scripts load, builds the bag
/// page and opens it through the menu. It then clicks slots and the panel's use and sell buttons.
/// </summary>
public class MenuItemsTests : MenuScene
{
    GameObject grid, bagButton;
    UI_3Jdk_ItemsUse panel;
    GameObject use, sell;

    /// <summary>
    /// Game and Game_Items are added so the bag's counts and gold have their statics.
    /// </summary>
    void BuildBag()
    {
        Add<Game>();
        Add<Game_Items>();
        Hud();
        var bag = Add<UI_2Jdk_Items>("UI_2Jdk_Items");
        grid = Obj("Grid", typeof(UIGrid));
        // The grid is handed over twice, as the object and as its UIGrid, because the bag script
        // has a field for each.
        bag.Grid_Tag_obj = grid;
        bag.Grid_Tag_obj2 = grid.GetComponent<UIGrid>();
        // The slot is a prefab the bag copies for its listed items. Its all field points at its
        // own root, and its count label is a child, so each copy carries its own label.
        var slot = Prefab("Items_button", typeof(UIButton), typeof(UI_2Jdk_Items_button));
        slot.GetComponent<UI_2Jdk_Items_button>().all = slot;
        var count = Prefab("label_num", typeof(UILabel));
        count.transform.SetParent(slot.transform);
        slot.GetComponent<UI_2Jdk_Items_button>().label_num = count.GetComponent<UILabel>();
        bag.Items_button_obj = slot;
        bagButton = PageButton(0);
        panel = Add<UI_3Jdk_ItemsUse>("UI_3Jdk_ItemsUse");
        // Use and sell share one script and differ only by Num: 1 for use, 2 for sell.
        use = Obj("Button_use", typeof(UIButton), typeof(UI_3Jdk_ItemsUse_button));
        use.GetComponent<UI_3Jdk_ItemsUse_button>().Num = 1;
        sell = Obj("Button_sell", typeof(UIButton), typeof(UI_3Jdk_ItemsUse_button));
        sell.GetComponent<UI_3Jdk_ItemsUse_button>().Num = 2;
    }

    /// <summary>
    /// One frame runs first so the scripts start before any click. Then the menu and its item page
    /// are opened, and three more frames let the bag fill its grid.
    /// </summary>
    void OpenBag()
    {
        Frames(1);
        Assert.True(Click(openButton));
        Assert.True(Click(bagButton));
        Frames(3);
    }

    /// <summary>
    /// Finds the listed slot whose Items_Num matches. Null means the bag did not list that item.
    /// </summary>
    UI_2Jdk_Items_button Slot(int item)
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            var s = grid.transform.GetChild(i).GetComponent<UI_2Jdk_Items_button>();
            if (s != null && s.Items_Num == item) return s;
        }
        return null;
    }

    [Fact]
    public void HeldItemsAreListedUsedAndSold()
    {
        // With 2 wallets and 1 zhupaoNeed item held, the test expects slot 7 to show the wallet
        // count and slot 1 to be listed. Slot 2's item is not held, so slot 2 is absent.
        PlayerPrefs.SetInt("Items_wallet1", 2);
        PlayerPrefs.SetInt("Items_zhupaoNeed", 1);
        BuildBag();
        OpenBag();
        Assert.Equal("2", Slot(7).label_num.text);
        Assert.NotNull(Slot(1));
        Assert.Null(Slot(2));

        // Using one wallet takes gold from the fresh start of 0 to 100 and the wallet count from 2
        // to 1, with the matching tip.
        Assert.True(Click(Slot(7)));
        Frames(2);
        Assert.Equal("破旧钱包", panel.Panel_3Jdk_Items_Label_name.text);
        Assert.True(Click(use));
        Assert.Equal(100, Game.Gold);
        Assert.Equal(1, Game_Items.Items_wallet1);
        Assert.Equal("获得100金币", Tip());

        // Selling the single zhupaoNeed item adds 500, so gold reads 100 + 500 = 600 and that
        // count drops to 0.
        Assert.True(Click(Slot(1)));
        Frames(1);
        Assert.True(Click(sell));
        Assert.Equal(600, Game.Gold);
        Assert.Equal(0, Game_Items.Items_zhupaoNeed);
        // PlayerPrefs is read only after three more frames, by which point the test expects the
        // new counts and gold to be saved.
        Frames(3);
        Assert.Equal(1, PlayerPrefs.GetInt("Items_wallet1"));
        Assert.Equal(600, PlayerPrefs.GetInt("Gold"));
        NoErrors();
    }

    [Fact]
    public void AnEmptiedItemLeavesTheListAndCannotBeSold()
    {
        // Only one of the item is held, so a single sale empties it.
        PlayerPrefs.SetInt("Items_zhupaoNeed", 1);
        BuildBag();
        OpenBag();
        Click(Slot(1));
        Frames(1);
        Click(sell);
        Frames(3);
        // After the sale and three frames the slot is gone. The character at index 1 of the static
        // Items_on string, which this test ties to item 1, reads "0".
        Assert.Null(Slot(1));
        Assert.Equal("0", UI_2Jdk_Items.Items_on.Substring(1, 1));
        // The sell button still takes the click, yet gold stays at the one 500 sale and the count
        // at 0, so an emptied item pays nothing.
        Assert.True(Click(sell));
        Assert.Equal(500, Game.Gold);
        Assert.Equal(0, Game_Items.Items_zhupaoNeed);
        NoErrors();
    }

    [Fact]
    public void ASupplyAtFullDurabilityIsKeptAndACooldownGreysTheGroup()
    {
        // Two supplies are held and Hp already sits at its 5000 maximum, so using one is refused
        // with a tip and the count stays 2.
        PlayerPrefs.SetInt("Items_hp1", 2);
        BuildBag();
        Player.Hp = Player.Hp_max = 5000;
        OpenBag();
        Click(Slot(15));
        Frames(1);
        Click(use);
        Assert.Equal("已达到耐久值上限，无法补给", Tip());
        Assert.Equal(2, Game_Items.Items_hp1);

        // From 1000 the supply lifts Hp to 3000, a gain of 2000 in this setup, and one supply is
        // spent.
        Player.Hp = 1000;
        Click(Slot(15));
        Frames(1);
        Click(use);
        Assert.Equal(3000, Player.Hp);
        Assert.Equal(1, Game_Items.Items_hp1);
        // One frame later the use button is greyed while the cooldown runs.
        Frames(1);
        Assert.False(use.GetComponent<UIButton>().isEnabled);
        // The bag page and the menu are closed, and the clock runs until the static HPup_on flag
        // drops, within a bound of 1000. The clock then stands between 15 and 16 seconds, which
        // bounds the cooldown's length.
        Assert.True(Click(Obj("Button_2jdk_close", typeof(UI_2Jdk_close))));
        Click(closeButton);
        Assert.True(Host.RunUntil(() => !UI_fire.HPup_on, 1000));
        Assert.InRange(Time.time, 15f, 16f);
        // Once the cooldown has ended and the menu reopens, the use button is enabled again.
        Click(openButton);
        Frames(1);
        Assert.True(use.GetComponent<UIButton>().isEnabled);
        NoErrors();
    }

    [Fact]
    public void StoryItemsCannotBeSold()
    {
        // The item listed at slot 33 is held once. Its sell click is refused and the count stays
        // 1.
        PlayerPrefs.SetInt("Items_Map", 1);
        BuildBag();
        OpenBag();
        Click(Slot(33));
        Frames(1);
        Assert.False(Click(sell));
        Assert.Equal(1, Game_Items.Items_Map);
    }

    [Fact]
    public void TheCodeMachineRejectsAnyCodeAndStartsAnAd()
    {
        // The item at slot 77 opens the code input when used.
        PlayerPrefs.SetInt("Items_Mima", 1);
        BuildBag();
        var enter = Obj("Button_enter", typeof(UIButton), typeof(UI_3Jdk_Mima_InputButton));
        OpenBag();
        Click(Slot(77));
        Frames(1);
        Click(use);
        Assert.True(UI_3Jdk_Mima.on);
        // The code the garage test below accepts is entered here through the bag. It is rejected
        // with a tip, and the static ad flag turns on.
        enter.GetComponent<UI_3Jdk_Mima_InputButton>().Input_Mima.value = "201314";
        Frames(1);
        Click(enter);
        Assert.Equal("密码错误，还好像触发了什么", Tip());
        Assert.True(UnityAdsExample.on);
    }

    /// <summary>
    /// A hidden box numbered 12 that holds item 4. The test below builds it twice with the same
    /// numbers, so the second box meets the first one's saved state.
    /// </summary>
    Items_Hide_GetBox Box()
    {
        var box = Add<Items_Hide_GetBox>("Box");
        box.This_Num = 12;
        box.Items_Num = 4;
        return box;
    }

    [Fact]
    public void AHiddenBoxGivesItsItemOnceAndIsRemembered()
    {
        Add<Game>();
        Hud();
        var sniper = Obj("Button_Sniper", typeof(UIButton), typeof(UI_button_Sniper));
        var box = Box();
        // Tapping the box before the sniper button is clicked gives nothing. After that click, the
        // tap grants the item.
        Frames(1);
        box.SendMessage("OnMouseDown");
        Assert.Equal(0, Game_Items.Items_cpuNeed);
        Assert.True(Click(sniper));
        box.SendMessage("OnMouseDown");
        Frames(1);
        Assert.Equal(1, Game_Items.Items_cpuNeed);
        Assert.Equal("获得 未知的电子回路 1个", Tip());
        // The taken box is destroyed, so the object compares false. The character at index 12 of
        // the saved hidden-box string, matching This_Num, is set to "1".
        Assert.False(box);
        Assert.Equal("1", PlayerPrefs.GetString("Save_Items_Hide_Num").Substring(12, 1));

        // Host.Reset clears the objects but, unlike Restart, leaves the statics and the in-memory
        // PlayerPrefs as they are. A new box with the same This_Num is gone after its first frame.
        Host.Reset();
        Add<Game>();
        box = Box();
        Frames(1);
        Assert.False(box);
        NoErrors();
    }

    // The kit is used from the bag in town, where the repair prices are worked out.
    [Fact]
    public void ARepairKitRestoresADamagedPartAndIsSpent()
    {
        // Fupao1 is at 35 of 100 durability and two kits are held.
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        PlayerPrefs.SetInt("Fupao1_Naijiu", 35);
        PlayerPrefs.SetInt("Items_repairkit", 2);
        BuildBag();
        Add<Player_Zhupao>();
        Add<Player_Fupao>();
        var shop = Add<UI_2Jdk_TankRepair>();
        // The chained assignment gives the shop's three label fields one shared array of five. The
        // kit gets separate arrays, and the test reads only the kit's rows.
        shop.label_name = shop.label_Naijiu = shop.label_Repair = Many<UILabel>(5); shop.icon = Many<UISprite>(5);
        var kit = Add<UI_3Jdk_Repairkit>();
        kit.label_name = Many<UILabel>(5); kit.label_Naijiu = Many<UILabel>(5);
        kit.label_Repair = Many<UILabel>(5); kit.icon = Many<UISprite>(5);
        // Each repair button's Num picks its part. The label arrays are zero-based, so button Num
        // 2 matches row index 1, which is Fupao1 here.
        var fix1 = Obj("Repair1", typeof(UIButton), typeof(UI_3Jdk_Repairkit_button));
        fix1.GetComponent<UI_3Jdk_Repairkit_button>().Num = 1;
        var fix2 = Obj("Repair2", typeof(UIButton), typeof(UI_3Jdk_Repairkit_button));
        fix2.GetComponent<UI_3Jdk_Repairkit_button>().Num = 2;
        OpenBag();
        Click(Slot(14));
        Frames(1);
        Assert.True(Click(use));
        Assert.True(UI_3Jdk_Repairkit.on);
        Frames(2);
        // Row index 1 shows 35/100 and a repair value of 195 for the 65 missing points, marked as
        // paid by the kit.
        Assert.Equal("35/100", kit.label_Naijiu[1].text);
        Assert.Equal("195（使用修理包）", kit.label_Repair[1].text);
        // The button with Num 1 refuses the click, since its part was not saved below full.
        Assert.False(Click(fix1));

        // The kit brings Fupao1 to 100, one kit is spent and the panel closes at once.
        Assert.True(Click(fix2));
        Assert.Equal(100, Player_Fupao.Fupao1_Naijiu);
        Assert.Equal(1, Game_Items.Items_repairkit);
        Assert.False(UI_3Jdk_Repairkit.on);
        // After three frames the value is saved, the row reads "无损坏" and its button is greyed.
        Frames(3);
        Assert.Equal(100, PlayerPrefs.GetInt("Fupao1_Naijiu"));
        Assert.Equal("无损坏", kit.label_Repair[1].text);
        Assert.False(fix2.GetComponent<UIButton>().isEnabled);
        NoErrors();
    }
}

/// <summary>
/// Code tests. The garage's use button opens the input, and the entered text is checked when enter
/// is clicked.
/// </summary>
public class MenuCodeTests : MenuScene
{
    UIInput input;
    GameObject enter;
    UI_3Jdk_Tip tip;

    /// <summary>
    /// Two frames let the scripts start before the menu opens. The tip panel is added so the error
    /// test can read its label, not only the static text.
    /// </summary>
    void BuildCode()
    {
        Add<Game>();
        Add<Game_Items>();
        Add<Player_Zhupao>();
        Hud();
        tip = Add<UI_3Jdk_Tip>();
        Add<UI_3Jdk_Mima>();
        enter = Obj("Button_enter", typeof(UIButton), typeof(UI_3Jdk_Mima_InputButton));
        input = enter.GetComponent<UI_3Jdk_Mima_InputButton>().Input_Mima;
        Frames(2);
        Click(openButton);
    }

    // The garage's use button on the unowned main gun 2 opens the code input for slot 1.
    void OfferCode()
    {
        UI_2Jdk.UI_ZB_Num = 1;
        var use = Obj("Use_102", typeof(UI_2Jdk_ZBliebiao_button_Use)).GetComponent<UI_2Jdk_ZBliebiao_button_Use>();
        use.Num = 102;
        Click(use);
        Assert.True(UI_3Jdk_Mima.on);
    }

    [Fact]
    public void TheRightCodeGrantsItsPartOnce()
    {
        BuildCode();
        OfferCode();
        // The accepted code grants Zhupao2, sets the tip, clears the input and closes the panel.
        input.value = "201314";
        Assert.True(Click(enter));
        Assert.Equal(1, Player_Zhupao.Zhupao2_Have);
        Assert.Equal("获得：" + Player_Zhupao.Zhupao2_Name, Tip());
        Assert.Equal("", input.value);
        Assert.False(UI_3Jdk_Mima.on);

        // Entering it again leaves Zhupao2_Have at 1.
        input.value = "201314";
        Click(enter);
        Assert.Equal(1, Player_Zhupao.Zhupao2_Have);
        NoErrors();
    }

    [Theory]
    [InlineData("201315")]
    [InlineData("")]
    public void AWrongOrEmptyCodeShowsTheErrorTip(string code)
    {
        // A wrong code and an empty one end the same way: no part, the error text in the tip
        // panel's label after a frame, and the panel closed.
        BuildCode();
        OfferCode();
        input.value = code;
        Click(enter);
        Frames(1);
        Assert.Equal(0, Player_Zhupao.Zhupao2_Have);
        Assert.Equal("密码错误", tip.Panel_3Jdk_Tip_Label.text);
        Assert.False(UI_3Jdk_Mima.on);
    }
}

/// <summary>
/// Fast-travel tests. Each row's Num picks a town, and a row travels only when its town is saved
/// and a travel item is held.
/// </summary>
public class MenuTravelTests : MenuScene
{
    UI_2Jdk_Chuanzhen_button lado, beaubourg;

    /// <summary>
    /// The rows get their own UIButton so clicks reach them. One frame runs before the menu and the
    /// travel page are opened.
    /// </summary>
    void BuildFax()
    {
        Add<Game>();
        Add<Game_Items>();
        Hud();
        lado = Add<UI_2Jdk_Chuanzhen_button>("Row1");
        lado.gameObject.AddComponent<UIButton>();
        lado.Num = 1;
        beaubourg = Add<UI_2Jdk_Chuanzhen_button>("Row2");
        beaubourg.gameObject.AddComponent<UIButton>();
        beaubourg.Num = 2;
        var fax = PageButton(1);
        Frames(1);
        Click(openButton);
        Click(fax);
        Frames(1);
    }

    [Fact]
    public void ASavedTownsRowMovesThePlayerThere()
    {
        PlayerPrefs.SetInt("Town_Save_Beaubourg", 1);
        PlayerPrefs.SetInt("Items_chuanzhenNeed", 2);
        // The exit object OutDian_15 is never linked to a script, so it is looked up from the
        // scene. The tank is expected to land on its position.
        var tank = Tank();
        var exit = Obj("OutDian_15");
        exit.transform.position = new Vector3(40, 25, 0);
        BuildFax();
        // With 2 travel items held, the row shows the town's name and the count in brackets.
        Assert.Equal("波布镇", beaubourg.label_name.text);
        Assert.Equal("聚合电池 （2）", beaubourg.label_need.text);
        // Row 2 travels: both town numbers become 7 and the player counts as in town. After one
        // frame the tank stands at the exit, the menu and page are closed, and one travel item is
        // spent, 2 to 1.
        Assert.True(Click(beaubourg));
        Assert.Equal(7, Game.UI_Town_Num);
        Assert.Equal(7, Game.Town_Num_tank);
        Assert.True(Game.InTown);
        Frames(1);
        Assert.Equal(exit.transform.position, tank.transform.position);
        Assert.False(UI_fire.UI_open);
        Assert.False(UI_2Jdk.on);
        Assert.Equal(1, Game_Items.Items_chuanzhenNeed);
        NoErrors();
    }

    [Fact]
    public void UnsavedTownsAreBlankAndNoTravelItemGreysTheRows()
    {
        // Only Beaubourg is saved and no travel item is held.
        PlayerPrefs.SetInt("Town_Save_Beaubourg", 1);
        BuildFax();
        // An unsaved town's row is blank and rejects the click.
        Assert.Equal("", lado.label_name.text);
        Assert.False(Click(lado));
        Assert.Equal("波布镇", beaubourg.label_name.text);
        // The saved row is named, but its label's red channel is 0.4, and without a travel item
        // its click is refused, so the player stays out of town.
        Assert.Equal(0.4f, beaubourg.label_name.color.r, 3);
        Assert.False(Click(beaubourg));
        Assert.False(Game.InTown);
    }
}

public class MenuHudTests : MenuScene
{
    [Fact]
    public void HudShowsHpSpAndGoldAndTheMenuOpensAndCloses()
    {
        // Gold, a saved town and main gun 1 at 80 durability are seeded before the scripts load.
        PlayerPrefs.SetInt("Gold", 1234);
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        PlayerPrefs.SetInt("Zhupao1_Naijiu", 80);
        Add<Game>();
        Add<Player_Zhupao>();
        Hud();
        var page = Add<UI_dk_tank>();
        // The HUD line is built from these four Game statics, which are set directly once the
        // objects exist.
        Game.Player_HP = 700; Game.Player_HP_max = 1000;
        Game.Player_SP = 50; Game.Player_SP_max = 200;
        Frames(2);
        Assert.Equal("HP:700/1000  SP:50/200", hud.label_qili.text);
        Assert.Equal("GOLD：1234", hud.Label_gold.text);
        // The first panel in Panel_UI_for_SetFalse stays hidden until the menu opens. While open,
        // Game.Stop is set and the tank page shows the gun's name, 80/100, its bullets from
        // Player_Zhupao's statics and the bare gold.
        Assert.False(hud.Panel_UI_for_SetFalse[0].gameObject.activeSelf);

        Assert.True(Click(openButton));
        Frames(2);
        Assert.True(hud.Panel_UI_for_SetFalse[0].gameObject.activeSelf);
        Assert.True(Game.Stop);
        Assert.Equal("165T型炮", page.label_Zhupao_Name.text);
        Assert.Equal("80/100", page.label_Zhupao_Naijiu.text);
        Assert.Equal(Player_Zhupao.Zhupao1_Bullet + "/" + Player_Zhupao.Zhupao1_BulletMax, page.label_Zhupao_Bullet.text);
        Assert.Equal("1234", page.label_Gold.text);

        // Closing hides the panel again and clears Game.Stop.
        Assert.True(Click(closeButton));
        Frames(2);
        Assert.False(hud.Panel_UI_for_SetFalse[0].gameObject.activeSelf);
        Assert.False(Game.Stop);
        NoErrors();
    }

    [Fact]
    public void ATipShowsUntilClosed()
    {
        // The close button's script reaches the tip panel without being linked to it.
        var tip = Add<UI_3Jdk_Tip>();
        var close = Obj("Button_tip", typeof(UIButton), typeof(UI_3Jdk_close));
        Frames(1);
        Assert.False(tip.Panel_3Jdk_Tip.gameObject.activeSelf);
        // Setting the text and the on flag shows the panel on the next frame.
        UI_3Jdk_Tip.Label_text = "修理完毕";
        UI_3Jdk_Tip.on = true;
        Frames(1);
        Assert.True(tip.Panel_3Jdk_Tip.gameObject.activeSelf);
        Assert.Equal("修理完毕", tip.Panel_3Jdk_Tip_Label.text);
        Assert.True(Click(close));
        Frames(1);
        Assert.False(tip.Panel_3Jdk_Tip.gameObject.activeSelf);
    }

    [Fact]
    public void ZoomButtonsStepTheCameraWithinItsRange()
    {
        // The rig follows Game.Player_V3 and starts at size 10.
        var rig = Add<MainCamera>("Camera_rig");
        // Num 1 zooms out. The zoom-in button keeps its unset Num.
        var zoomOut = Obj("Button_out", typeof(UIButton), typeof(UI_MC_button));
        zoomOut.GetComponent<UI_MC_button>().Num = 1;
        var zoomIn = Obj("Button_in", typeof(UIButton), typeof(UI_MC_button));
        Game.Player_V3 = new Vector3(3, 4, 0);
        Frames(1);
        Assert.Equal(10f, rig.MC_camera.orthographicSize);
        Assert.Equal(new Vector3(3, 4, 0), rig.transform.position);
        // Each zoom-out adds 2: 10 becomes 12, and five more clicks reach 14 and 16 and then stay
        // at 16, the top of the range. One zoom-in steps back to 14.
        Click(zoomOut);
        Frames(1);
        Assert.Equal(12f, rig.MC_camera.orthographicSize);
        for (int i = 0; i < 5; i++) { Click(zoomOut); Frames(1); }
        Assert.Equal(16f, rig.MC_camera.orthographicSize);
        Click(zoomIn);
        Frames(1);
        Assert.Equal(14f, rig.MC_camera.orthographicSize);
    }
}

public class MenuStoryTests : MenuScene
{
    UI_NpcSay say;
    GameObject next, xuan1, xuan2, grid;
    UI_2Jdk_TaskList list;

    /// <summary>
    /// The three dialogue buttons share UI_NpcSay with the dialogue itself: Num 1 is next, 2 the
    /// first choice and 3 the second.
    /// </summary>
    GameObject SayButton(int num)
    {
        var go = Obj("Button_say" + num, typeof(UIButton), typeof(UI_NpcSay));
        go.GetComponent<UI_NpcSay>().Num = num;
        return go;
    }

    /// <summary>
    /// The task list is built like the bag. Its entry prefab's own UILabel serves both as its name
    /// label and as the list's button_label_obj.
    /// </summary>
    void BuildStory()
    {
        Add<Game>();
        Add<Game_Items>();
        Add<Game_Task>();
        Hud();
        say = Add<UI_NpcSay>("UI_NpcSay");
        next = SayButton(1); xuan1 = SayButton(2); xuan2 = SayButton(3);
        say.Button_Next = next.GetComponent<UIButton>();
        say.Button_Xuan1 = xuan1.GetComponent<UIButton>();
        say.Button_Xuan2 = xuan2.GetComponent<UIButton>();
        list = Add<UI_2Jdk_TaskList>("UI_2Jdk_TaskList");
        grid = Obj("Grid", typeof(UIGrid));
        list.Grid_Tag_obj = grid;
        list.Grid_Tag_obj2 = grid.GetComponent<UIGrid>();
        var entry = Prefab("TaskList_button", typeof(UIButton), typeof(UIToggle), typeof(UILabel), typeof(UI_2Jdk_TaskList_button));
        entry.GetComponent<UI_2Jdk_TaskList_button>().all = entry;
        entry.GetComponent<UI_2Jdk_TaskList_button>().label_name = entry.GetComponent<UILabel>();
        list.TaskList_button_obj = entry;
        list.button_label_obj = entry.GetComponent<UILabel>();
    }

    /// <summary>Taps the given dialogue button and lets the dialogue draw its line.</summary>
    string Tap(GameObject button)
    {
        // Two frames after the click let the dialogue draw its next line.
        Assert.True(Click(button));
        Frames(2);
        return say.label_text.text;
    }

    /// <summary>
    /// Finds the listed entry by Num_ID. Null means the list holds none.
    /// </summary>
    UI_2Jdk_TaskList_button Entry(int id)
    {
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            var e = grid.transform.GetChild(i).GetComponent<UI_2Jdk_TaskList_button>();
            if (e != null && e.Num_ID == id) return e;
        }
        return null;
    }

    /// <summary>
    /// An NPC that answers feeder task stages 1 to 9999 of the given save key. thisSay_Num 9001 is
    /// the line it opens when no stage applies, as the huntress test shows.
    /// </summary>
    Apc_NpcSay Npc(int num, string save)
    {
        var npc = Add<Apc_NpcSay>("Apc_npc" + num);
        npc.Apc_NpcSay_Num = num;
        npc.minFeederTask_Num = 1;
        npc.maxFeederTask_Num = 9999;
        npc.FeederTask_Save = save;
        npc.thisSay_Num = 9001;
        return npc;
    }

    // The girl's side task 8 is accepted, listed with its tip, and pays when the milk is brought.
    [Fact]
    public void ASideTaskStartsIsListedAndPaysItsReward()
    {
        // Feeder task 5 is saved as finished at 9999, and five milk are held.
        PlayerPrefs.SetInt("FeederTask_00005_Save", 9999);
        PlayerPrefs.SetInt("Items_CowMilk", 5);
        BuildStory();
        Add<FeederTask_00005>();
        Add<FeederTask_00008>();
        var girl = Npc(21, "FeederTask_00008_Save");
        var tasks = PageButton(4);
        var back = Obj("Button_2jdk_close", typeof(UIButton), typeof(UI_2Jdk_close));
        Frames(1);
        // The NPC is tapped by sending OnMouseDown directly.
        girl.SendMessage("OnMouseDown");
        Frames(1);
        Assert.Equal("小女孩：可以帮我去找些牛奶吗？", say.label_text.text);
        Tap(next);
        // After one next the choices appear, and the first one starts the task at stage 1.
        Assert.Equal("接受", say.label_xuan1.text);
        Assert.Equal("小女孩：谢谢你哟", Tap(xuan1));
        Assert.Equal(1, FeederTask_00008.FeederTask_00008_Save);
        // One more next and two frames close the dialogue, and the task is listed as entry 9
        // without the list ever opening.
        Tap(next);
        Frames(2);
        Assert.False(UI_NpcSay.NpcSay_on);
        Assert.Equal("更多的牛奶", Entry(9).label_name.text);

        Click(openButton);
        Click(tasks);
        Frames(1);
        // Clicking entry 9 shows its tip with the milk as 5/5.
        Assert.True(Click(Entry(9)));
        Frames(2);
        Assert.Equal("请你再多带些牛奶回来吧。\n\n" + Game_Items.Items_CowMilk_name + "： 5/5", list.label_tip.text);
        Click(back);
        Click(closeButton);
        Frames(1);

        // Tapping her with the milk takes it at once, 5 to 0. A frame later the reward line, one
        // Armoredbag3, save 9999 and one Hunter_GaE point are in place.
        girl.SendMessage("OnMouseDown");
        Assert.Equal(0, Game_Items.Items_CowMilk);
        Frames(1);
        Assert.Equal("小女孩：谢谢大哥哥，这个送给你", say.label_text.text);
        Assert.Equal(1, Game_Items.Items_Armoredbag3);
        Assert.Equal(9999, PlayerPrefs.GetInt("FeederTask_00008_Save"));
        Assert.Equal(1, PlayerPrefs.GetInt("Hunter_GaE"));
        Tap(next);
        Frames(1);
        Click(openButton);
        Click(tasks);
        Frames(2);
        // Reopened, the list has dropped the finished task's entry.
        Assert.Null(Entry(9));
        NoErrors();
    }

    // Finished while the list stays shut, the milk task is taken again and keeps its one entry.
    [Fact]
    public void ASideTaskTakenAgainKeepsOneEntry()
    {
        // The task starts at stage 1, so its entry is listed after two frames.
        PlayerPrefs.SetInt("FeederTask_00005_Save", 9999);
        PlayerPrefs.SetInt("FeederTask_00008_Save", 1);
        PlayerPrefs.SetInt("Items_CowMilk", 5);
        BuildStory();
        Add<FeederTask_00005>();
        Add<FeederTask_00008>();
        var girl = Npc(21, "FeederTask_00008_Save");
        Frames(2);
        Assert.NotNull(Entry(9));
        // The first tap and next finish it at 9999, with the list shut.
        girl.SendMessage("OnMouseDown");
        Frames(1);
        Tap(next);
        Frames(1);
        Assert.Equal(9999, FeederTask_00008.FeederTask_00008_Save);
        // A second tap, next, accept and next restart it at 1. Sixty frames later the grid,
        // inactive children included, holds exactly one entry 9.
        girl.SendMessage("OnMouseDown");
        Frames(1);
        Tap(next);
        Tap(xuan1);
        Tap(next);
        Frames(60);
        Assert.Equal(1, FeederTask_00008.FeederTask_00008_Save);
        Assert.Single(grid.GetComponentsInChildren<UI_2Jdk_TaskList_button>(true), e => e.Num_ID == 9);
        NoErrors();
    }

    [Fact]
    public void TheMainTaskIsListedByNameAndAdvancesOnItsKills()
    {
        // Main task 10, with two tank kills saved.
        PlayerPrefs.SetInt("Task_Main_ID", 10);
        PlayerPrefs.SetInt("TaskKill_tank_1", 2);
        BuildStory();
        var tasks = PageButton(4);
        // Luka's NPC belongs to main tasks 11 to 20, so at task 10 it is hidden or its renderer is
        // off.
        var luka = Obj("Apc_npc3", typeof(SpriteRenderer), typeof(Apc_NpcSay));
        luka.GetComponent<Apc_NpcSay>().minTask_Num = 11;
        luka.GetComponent<Apc_NpcSay>().maxTask_Num = 20;
        Frames(2);
        Assert.False(luka.activeSelf && luka.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("希尔德胡德的重甲坦克", Game_Task.Task_Main_name);
        Click(openButton);
        Click(tasks);
        Frames(2);
        Assert.Equal("希尔德胡德的重甲坦克", Entry(1).label_name.text);
        // The third kill moves the main task to 11 within two frames, saves it, shows Luka and
        // renames entry 1.
        Game.TaskKill_tank_1++;
        Frames(2);
        Assert.Equal(11, Game_Task.Task_Main_ID);
        Assert.Equal(11, PlayerPrefs.GetInt("Task_Main_ID"));
        Assert.True(luka.activeSelf && luka.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("帮助卢卡修复卫星地图", Entry(1).label_name.text);
        NoErrors();
    }

    [Fact]
    public void NinasVehicleAppearsFromMainTask33()
    {
        // Apc_obj is never assigned by the test. It stays inactive at main task 32 and appears one
        // frame after the static ID reaches 33.
        PlayerPrefs.SetInt("Task_Main_ID", 32);
        BuildStory();
        var open = Add<Map_Apc_Open>();
        open.Num = 1;
        open.FeederTask_Save = "FeederTask_00010_Save";
        Frames(2);
        Assert.False(open.Apc_obj.activeSelf);
        Game_Task.Task_Main_ID = 33;
        Frames(1);
        Assert.True(open.Apc_obj.activeSelf);
    }

    // A trigger opens its dialogue once; the lines run in turn and the choice decides the task.
    [Fact]
    public void ATriggerOpensItsDialogueOnceAndTheChoiceStartsATask()
    {
        BuildStory();
        Add<FeederTask_00001>();
        // A tagged player collider and a trigger at (5, 0). The dialogue opens only once the
        // player is moved onto the trigger.
        var player = Obj("Player", typeof(BoxCollider2D));
        player.tag = "Player";
        var trigger = Obj("Say_trigger", typeof(BoxCollider2D), typeof(NpcSay_on));
        trigger.GetComponent<BoxCollider2D>().isTrigger = true;
        trigger.GetComponent<NpcSay_on>().NpcSay_Num = 100001;
        trigger.transform.position = new Vector3(5, 0, 0);
        Frames(2);
        Assert.False(UI_NpcSay.NpcSay_on);
        player.transform.position = new Vector3(5, 0, 0);
        Frames(2);
        Assert.True(UI_NpcSay.NpcSay_on);
        Assert.Equal("伊利亚：呜呜……", say.label_text.text);
        // Each next shows the following line. After five taps from the first line, next hides and
        // the first choice shows.
        Assert.Equal("（微风吹过……）", Tap(next));
        Assert.Equal("伊利亚：咦！", Tap(next));
        Tap(next); Tap(next); Tap(next);
        Assert.False(next.activeSelf);
        Assert.True(xuan1.activeSelf);
        Assert.Equal("好吧", say.label_xuan1.text);
        // Accepting writes stage 1 to PlayerPrefs at once.
        Assert.Equal("伊利亚：啊~太好了！", Tap(xuan1));
        Assert.Equal(1, PlayerPrefs.GetInt("FeederTask_00001_Save"));
        // Closing the dialogue destroys the trigger, so leaving and re-entering its spot opens
        // nothing.
        Tap(next);
        Frames(1);
        Assert.False(UI_NpcSay.NpcSay_on);
        Assert.False(say.Panel_NpcSay.gameObject.activeSelf);
        Assert.False(trigger);

        player.transform.position = Vector3.zero;
        Frames(2);
        player.transform.position = new Vector3(5, 0, 0);
        Frames(2);
        Assert.False(UI_NpcSay.NpcSay_on);
        NoErrors();
    }

    [Fact]
    public void RefusingLeavesTheTaskUnstarted()
    {
        BuildStory();
        Add<FeederTask_00001>();
        Frames(1);
        // The dialogue is opened by setting its two statics, with no trigger. Five taps then reach
        // the choice.
        UI_NpcSay.NpcSay_on = true;
        UI_NpcSay.NpcSay_Num = 100001;
        Frames(1);
        for (int i = 0; i < 5; i++) Tap(next);
        // The second choice gives the refusing line and, once closed, leaves the task's save at 0
        // in the static and in PlayerPrefs.
        Assert.Equal("伊利亚：你怎么这样……", Tap(xuan2));
        Tap(next);
        Frames(2);
        Assert.False(UI_NpcSay.NpcSay_on);
        Assert.Equal(0, FeederTask_00001.FeederTask_00001_Save);
        Assert.Equal(0, PlayerPrefs.GetInt("FeederTask_00001_Save"));
    }

    [Fact]
    public void ATaskTriggerWaitsForItsMainTask()
    {
        BuildStory();
        // Both colliders stay at the origin and overlap from the first frame. With Task_ID 1 and
        // no saved main task, the dialogue stays shut and the trigger survives.
        var player = Obj("Player", typeof(BoxCollider2D));
        player.tag = "Player";
        var trigger = Obj("Say_trigger", typeof(BoxCollider2D), typeof(NpcSay_on));
        trigger.GetComponent<BoxCollider2D>().isTrigger = true;
        trigger.GetComponent<NpcSay_on>().NpcSay_Num = 10004;
        trigger.GetComponent<NpcSay_on>().Task_ID = 1;
        Frames(3);
        Assert.False(UI_NpcSay.NpcSay_on);
        Assert.True(trigger);
    }

    [Fact]
    public void TheHuntressTakesAKitToAdvanceHerTask()
    {
        // Main task 18, and the huntress's task at stage 1.
        PlayerPrefs.SetInt("Task_Main_ID", 18);
        PlayerPrefs.SetInt("FeederTask_00001_Save", 1);
        BuildStory();
        Add<FeederTask_00001>();
        var ilya = Npc(2, "FeederTask_00001_Save");
        Frames(1);
        // Without a kit, her tap opens thisSay_Num and leaves the stage at 1. The dialogue is then
        // closed by hand.
        ilya.SendMessage("OnMouseDown");
        Assert.Equal(9001, UI_NpcSay.NpcSay_Num);
        Assert.Equal(1, FeederTask_00001.FeederTask_00001_Save);
        UI_NpcSay.NpcSay_on = false;
        Frames(2);

        Game_Items.Items_repairkit = 1;
        UI_fire.UI_open = true;
        ilya.SendMessage("OnMouseDown");
        Assert.False(UI_NpcSay.NpcSay_on);
        UI_fire.UI_open = false;
        ilya.SendMessage("OnMouseDown");
        Assert.Equal(100002, UI_NpcSay.NpcSay_Num);
        Assert.Equal(0, Game_Items.Items_repairkit);
        Assert.Equal(2, FeederTask_00001.FeederTask_00001_Save);
        NoErrors();
    }
}

public class MenuHunterTests : MenuScene
{
    UI_2Jdk_Human page;

    /// <summary>
    /// Seeds the level, 100 exp, 300 kills, the GaE points, 2 boss kills and 1 game over, then
    /// opens the status page. Player_1 is present because its static Title_ID is checked.
    /// </summary>
    void BuildHunter(int lv, int gae)
    {
        PlayerPrefs.SetInt("Hunter_Lv", lv);
        PlayerPrefs.SetInt("Hunter_exp", 100);
        PlayerPrefs.SetInt("Hunter_KillNum", 300);
        PlayerPrefs.SetInt("Hunter_GaE", gae);
        PlayerPrefs.SetInt("Kill_Boss_All", 2);
        PlayerPrefs.SetInt("GameOver_save", 1);
        Add<Game>();
        Hud();
        Obj("Player_1", typeof(Rigidbody2D), typeof(Player_1));
        Add<Game_Hunter>();
        page = Add<UI_2Jdk_Human>();
        var status = PageButton(6);
        Frames(2);
        Click(openButton);
        Click(status);
        Frames(3);
    }

    // 300 kills + 2 bosses against 1 game over and level 4 rate 500/1000 = 0.5.
    [Fact]
    public void StatusPageShowsTheHunterAndTheComputedRank()
    {
        // Level 4 shows 100 of 39750 exp, 300 kills, the rank text for the 0.5 rate and title 101.
        BuildHunter(4, 0);
        Assert.Equal("出色的荒野猎人", page.Label_Hunter_name.text);
        Assert.Equal("Lv.4", page.Label_Hunter_lv.text);
        Assert.Equal("100/39750", page.Label_Hunter_exp.text);
        Assert.Equal("300", page.Label_Hunter_kill.text);
        Assert.Equal("水平偏低", page.Label_Hunter_power.text);
        Assert.Equal(101, Player_1.Title_ID);
        NoErrors();
    }

    [Fact]
    public void TopLevelAndGoodDeedsChangeTheNameAndTitle()
    {
        // At level 10 the exp reads "-/-". With 100 GaE points the name and title 207 change, and
        // the GaE tip sits at x = 200.
        BuildHunter(10, 100);
        Assert.Equal("-/-", page.Label_Hunter_exp.text);
        Assert.Equal("荣耀的骑士", page.Label_Hunter_name.text);
        Assert.Equal(207, Player_1.Title_ID);
        Assert.Equal(new Vector3(200, 0, 0), page.Tip_GaE.transform.localPosition);
    }
}
