// Companions and team, on foot and back in the tank, special parts.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The field scene's shared parts: Game, the HUD's floating-text template, the tank.</summary>
public abstract class TeamFieldTest : SceneTest
{
    protected Player tank;

    /// <summary>
    /// Builds Game, the HUD and a tank without a collider; each test class adds its own scripts on
    /// top.
    /// </summary>
    protected void Field()
    {
        Add<Game>("Game");
        SceneHud();
        // No collider here; FootScene adds its own trigger box.
        tank = Obj("Player", typeof(Rigidbody2D), typeof(AudioSource), typeof(Player)).GetComponent<Player>();
    }

    /// <summary>An enemy in sight of the tank, as the Npc scripts publish it (Game.Tag_npc_v3).</summary>
    protected static void EnemyAt(Vector3 p) { Game.Tag_npc_v3 = p; }

    /// <summary>
    /// A trigger object carrying the given tag, standing in for a shell or an enemy touching
    /// whatever sits at p.
    /// </summary>
    protected static GameObject Hit(string tag, Vector3 p)
    {
        var go = Obj(tag, typeof(CircleCollider2D));
        go.tag = tag;
        go.GetComponent<CircleCollider2D>().isTrigger = true;
        go.transform.position = p;
        return go;
    }

    /// <summary>A prefab that counts its copies as they start.</summary>
    protected static GameObject Counted(string name) { return Prefab(name, typeof(Copies)); }
    /// <summary>
    /// Unity names each clone after its prefab with "(Clone)" added, so only copies are counted,
    /// never the prefab.
    /// </summary>
    protected static int Clones(string name) { return Copies.Started.Count(n => n == name + "(Clone)"); }
    /// <summary>
    /// Started is readonly, so the reset of statics skips it; clearing it here makes each test
    /// count from zero.
    /// </summary>
    protected TeamFieldTest() { Copies.Started.Clear(); }
}

public class Copies : MonoBehaviour
{
    public static readonly System.Collections.Generic.List<string> Started = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Start runs on a clone's first frame, so a copy counts only once a frame has passed.
    /// </summary>
    void Start() { Started.Add(name); }
}

public class TeamCompanionTests : TeamFieldTest
{
    Game_Team team;
    Apc_KaluoTank kaluo;
    GameObject bullet;

    void TeamScene()
    {
        Field();
        team = Add<Game_Team>("Game_Team");
        // The Kaluo tank starts inactive; the tests expect Game_Team to activate it once Kaluo is
        // in the team.
        var k = new GameObject("Apc_KaluoTank");
        k.SetActive(false);
        kaluo = k.AddComponent<Apc_KaluoTank>();
        bullet = Counted("Kaluo_Bullet");
        // Both of its guns use the one counted prefab, so Clones counts shots from either.
        kaluo.Bullet_1 = kaluo.Bullet_2 = bullet;
        team.Apc_KaluoTank_obj = k;
    }

    [Fact]
    public void KaluoJoinsByTalkTakesASlotFollowsAndFights()
    {
        // A saved boss kill, set before the scene is built.
        PlayerPrefs.SetInt("Boss_Apostle9_Kill", 1);
        TeamScene();
        var npc = Obj("Kaluo", typeof(Apc_NpcSay)).GetComponent<Apc_NpcSay>();
        npc.Apc_NpcSay_Num = 19; npc.thisSay_Num = 9019; npc.maxTask_Num = 100;
        var say = Add<UI_NpcSay>("UI_NpcSay");
        // The dialogue buttons share the UI_NpcSay script and are told apart by Num 1 to 3.
        UI_NpcSay Button(int n) { var b = Obj("Say" + n, typeof(UIButton), typeof(UI_NpcSay)).GetComponent<UI_NpcSay>(); b.Num = n; return b; }
        UI_NpcSay next = Button(1), yes = Button(2), no = Button(3);
        say.Button_Next = next.GetComponent<UIButton>(); say.Button_Xuan1 = yes.GetComponent<UIButton>(); say.Button_Xuan2 = no.GetComponent<UIButton>();
        tank.transform.position = new Vector3(1, 0, 0);
        Frames(3);

        npc.SendMessage("OnMouseDown");
        Frames(2);
        Assert.Equal(9019, UI_NpcSay.NpcSay_Num);
        Assert.True(Click(next)); Frames(2);
        Assert.True(Click(next)); Frames(2);
        Assert.Equal("好的", say.label_xuan1.text);
        // Choosing the first answer: within the next frames Kaluo is expected to be saved as in
        // the team, the talking NPC hidden, its tank shown and the first slot filled.
        Assert.True(Click(yes)); Frames(8);

        Assert.Equal(1, PlayerPrefs.GetInt("Apc_Kaluo_on"));
        Assert.False(npc.gameObject.activeSelf);
        Assert.True(kaluo.gameObject.activeSelf);
        Assert.Equal("卡洛", Game.Apc1_name);
        // The slot's position is the tank's plus 0.1 in x, the same offset the call-back test
        // checks at (30.1, -0.1).
        Assert.Equal(tank.transform.position.x + 0.1f, Game.Apc1_V3.x, 2);
        Assert.True(team.UI_apc1_obj.activeSelf);
        Assert.Equal("Npc_124", team.UI_apc1_icon.spriteName);

        // The tank moves 7 units; after 400 frames the Kaluo tank is expected to have followed to
        // within 0.5..2.5 of it.
        tank.transform.position = new Vector3(8, 0, 0);
        Frames(400);
        Assert.InRange(Vector3.Distance(kaluo.transform.position, tank.transform.position), 0.5f, 2.5f);

        // Publishing an enemy puts the team in auto mode and the Kaluo tank fires.
        EnemyAt(new Vector3(12, 3, 0));
        Frames(60);
        Assert.True(Player.Autoing);
        Assert.True(Clones("Kaluo_Bullet") > 0);
        NoErrors();
    }

    void KaluoInTeam()
    {
        PlayerPrefs.SetInt("Apc_Kaluo_on", 1);
        TeamScene();
        kaluo.gameObject.SetActive(true);
        // A collider so a shell placed by Hit at its position can reach it.
        kaluo.gameObject.AddComponent<BoxCollider2D>();
        Frames(3);
    }

    [Fact]
    public void AReloadInTheTankBringsBackTheThreeVehiclesInTheThreeSlots()
    {
        // Nina, Louis and Kaluo saved as in the team, and the last session saved as in the tank.
        foreach (string n in new[] { "Apc_Nina_on", "Apc_Louis_on", "Apc_Kaluo_on", "Now_TankOrHuman" }) PlayerPrefs.SetInt(n, 1);
        TeamScene();
        GameObject Inactive(string name, Type t) { var go = Obj(name, typeof(Rigidbody2D), t); go.SetActive(false); return go; }
        team.Apc_NinaMoto_obj = Inactive("Apc_NinaMoto", typeof(Apc_NinaMoto));
        team.Apc_LouisTank_obj = Inactive("Apc_LouisTank", typeof(Apc_LouisTank));
        tank.transform.position = new Vector3(4, 4, 0);
        // After 12 frames the three vehicles are expected to be active, Kaluo's next to the tank,
        // and the saved mode flag reset to 0.
        Frames(12);
        Assert.True(team.Apc_NinaMoto_obj.activeSelf && team.Apc_LouisTank_obj.activeSelf && kaluo.gameObject.activeSelf);
        Assert.False(team.Apc_Nina_obj.activeSelf);
        Assert.Equal(3, Game_Team.Apc_ComeBack_Max);
        // Slots may fill in any order, so names and icons are compared sorted.
        Assert.Equal(new[] { "尼娜", "路易斯", "卡洛" }.OrderBy(x => x), new[] { Game.Apc1_name, Game.Apc2_name, Game.Apc3_name }.OrderBy(x => x));
        Assert.Equal(new[] { "Npc_110", "Npc_124", "Npc_126" }, new[] { team.UI_apc1_icon, team.UI_apc2_icon, team.UI_apc3_icon }.Select(i => i.spriteName).OrderBy(x => x));
        Assert.True(team.UI_apc3_obj.activeSelf);
        Assert.True(Vector3.Distance(kaluo.transform.position, tank.transform.position) < 1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Now_TankOrHuman"));
        NoErrors();
    }

    [Fact]
    public void TeamButtonCoolsDownThenCallsItsCompanionBack()
    {
        KaluoInTeam();
        var button = Obj("Button_Team1", typeof(UIButton), typeof(UI_button_Team)).GetComponent<UI_button_Team>();
        button.Num = 1;
        tank.transform.position = new Vector3(30, 0, 0);
        Frames(2);
        // The button starts in cooldown with its bar near full and refuses the tap; after 150
        // frames the bar is empty and the tap calls Kaluo to the tank.
        Assert.False(Click(button));
        Assert.InRange(button.cd_bar.fillAmount, 0.9f, 1f);
        Frames(150);
        Assert.Equal(0f, button.cd_bar.fillAmount);
        Assert.True(Click(button));
        Frames(2);
        Assert.True(Vector3.Distance(new Vector3(30.1f, -0.1f, 0), kaluo.transform.position) < 0.1f);
        // The HUD's floating text shows the call's line, and the button is disabled again.
        Assert.Equal("跟上", UI_fire.Behit_Get.GetComponent<TextMesh>().text);
        Assert.False(button.GetComponent<UIButton>().isEnabled);
        NoErrors();
    }

    [Fact]
    public void WithAllThreeSlotsTakenAFourthTakesNone()
    {
        KaluoInTeam();
        Assert.Equal("卡洛", Game.Apc1_name);
        // three other companions now hold the three slots, as they publish them each frame
        string[] others = { "尼娜", "路易斯", "波布警察" };
        // Names set straight into the three slots, with positions that are not Null_V3, so each
        // slot reads as held.
        Game.Apc1_name = others[0]; Game.Apc2_name = others[1]; Game.Apc3_name = others[2];
        Game.Apc1_V3 = Game.Apc2_V3 = Game.Apc3_V3 = new Vector3(5, 5, 0);
        Frames(10);
        // Ten frames on, the others keep all three slots and Kaluo has taken none.
        Assert.Equal(others, new[] { Game.Apc1_name, Game.Apc2_name, Game.Apc3_name });
        Assert.Equal(new Vector3(5, 5, 0), Game.Apc1_V3);
        Assert.Equal(new Vector3(5, 5, 0), Game.Apc3_V3);

        // Null_V3 in a slot's position marks it free; Kaluo is expected to take slot 2 and write
        // its own position there.
        Game.Apc2_V3 = Game.Null_V3; // one of them leaves: its slot is free again
        Frames(2);
        Assert.Equal("卡洛", Game.Apc2_name);
        Assert.Equal(kaluo.transform.position, Game.Apc2_V3);
    }

    [Fact]
    public void ADestroyedCompanionLeavesTheTeam()
    {
        KaluoInTeam();
        // An enemy attack large enough to destroy the Kaluo tank with one shell.
        Game.Npc_Atk = 10000000;
        Hit("Npc_Zhupao_Hit", kaluo.transform.position);
        Frames(2);
        Assert.False(kaluo.gameObject.activeSelf);
        // The destroyed companion is expected to leave the team in prefs and free its slot, with
        // its feeling and HP values saved as given.
        Assert.Equal(0, PlayerPrefs.GetInt("Apc_Kaluo_on"));
        Assert.Equal(25, PlayerPrefs.GetInt("Apc_Kaluo_feel"));
        Assert.Equal(32000, PlayerPrefs.GetInt("Apc_KaluoTank_Hp"));
        Assert.Equal("", Game.Apc1_name);
        NoErrors();
    }

    [Fact]
    public void OnFootKaluoUsesItsTimedSkillsOnTheTarget()
    {
        Field();
        // On-foot Kaluo with a trail, rigidbody and collider; its three effects are counted
        // prefabs.
        var k = Obj("Apc_Kaluo", typeof(TrailRenderer), typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(Apc_Kaluo)).GetComponent<Apc_Kaluo>();
        k.Bullet_obj = Counted("Kaluo_Shot");
        k.Canying_obj = Counted("Kaluo_Afterimage");
        k.Hit_obj = Counted("Kaluo_Punch");
        k.transform.position = new Vector3(2, 0, 0);
        Frames(1);
        EnemyAt(new Vector3(6, 0, 0));
        // For 140 frames after the enemy appears no shot is fired; by 180 frames 3 to 6 shots are
        // expected, and an afterimage by 530.
        Frames(140);
        Assert.True(Player.Autoing);
        Assert.Equal(0, Clones("Kaluo_Shot"));
        Frames(40);
        Assert.InRange(Clones("Kaluo_Shot"), 3, 6);
        Frames(350);
        Assert.True(Clones("Kaluo_Afterimage") >= 1);

        // An Npc-tagged object touching Kaluo draws exactly one punch.
        Hit("Npc", k.transform.position);
        Frames(2);
        Assert.Equal(1, Clones("Kaluo_Punch"));
        NoErrors();
    }

    [Fact]
    public void PoliceTankFollowsWithinThirtyAndFightsTheTarget()
    {
        Field();
        var police = Obj("Apc_Police1", typeof(Apc_Police1)).GetComponent<Apc_Police1>();
        police.Bullet = Counted("Police_Shell");
        police.transform.position = new Vector3(10, 0, 0);
        // With no enemy the police tank closes from (10, 0) to within 7 of the tank at the origin
        // and fires nothing.
        Frames(300);
        Assert.True(Vector3.Distance(police.transform.position, Vector3.zero) < 7f);
        Assert.Equal(0, Clones("Police_Shell"));
        // Once an enemy is published the police tank fires at it.
        EnemyAt(new Vector3(-10, 5, 0));
        Frames(150);
        Assert.True(Clones("Police_Shell") > 0);

        tank.transform.position = new Vector3(-60, 0, 0); // far away: it heads back to its post
        Frames(900);
        // After 900 frames with the tank 60 units away, the police tank is back within 1.5 of
        // where it started.
        Assert.True(Vector3.Distance(police.transform.position, new Vector3(10, 0, 0)) < 1.5f);
        NoErrors();
    }

    [Fact]
    public void ATappedDogComesToTheHeroButNotDuringAFight()
    {
        Field();
        var dog = Obj("Apc_Dog", typeof(Apc_Dog)).GetComponent<Apc_Dog>();
        dog.Num = 1; dog.Speed = 2;
        dog.transform.position = new Vector3(0, 8, 0);
        Frames(1);
        // While an enemy is published a tap on the dog only shows a message; once Null_V3 is
        // published the tap makes it answer and come.
        EnemyAt(new Vector3(5, 0, 0));
        Frames(2);
        dog.SendMessage("OnMouseDown");
        Assert.Equal("战斗中，不要分心", UI_fire.Behit_Get.GetComponent<TextMesh>().text);
        EnemyAt(Game.Null_V3);
        Frames(2);
        dog.SendMessage("OnMouseDown");
        Assert.Equal("汪！", UI_fire.Behit_Get.GetComponent<TextMesh>().text);
        Frames(250);
        // From y = 8 the dog ends between 0 and 0.55, just short of the tank at the origin.
        Assert.InRange(dog.transform.position.y, 0f, 0.55f);
        NoErrors();
    }

    [Fact]
    public void TurretFiresAtTheTargetInRangeAndAMineBlowsOnAnEnemy()
    {
        Field();
        var turret = Obj("Apc_autoFire", typeof(Apc_autoFire)).GetComponent<Apc_autoFire>();
        // See_Num 10 acts as the range: the enemy at (0, 15) is 15 away and draws no fire, while
        // at (8, 0) it draws 3 to 5 shells with Fire_CD 0.5.
        turret.See_Num = 10; turret.Fire_CD = 0.5f; turret.Bullet = Counted("Turret_Shell");
        var mine = Obj("Apc_dilei", typeof(AudioSource), typeof(CircleCollider2D), typeof(Apc_dilei)).GetComponent<Apc_dilei>();
        mine.baozha = Counted("Boom");
        mine.transform.position = new Vector3(-5, 0, 0);
        Frames(1);
        EnemyAt(new Vector3(0, 15, 0));
        Frames(60);
        Assert.True(Player.Autoing);
        Assert.Equal(0, Clones("Turret_Shell"));
        EnemyAt(new Vector3(8, 0, 0));
        Frames(100);
        Assert.InRange(Clones("Turret_Shell"), 3, 5);
        // Facing (8, 0) turns the turret's up axis to +x, a rotation of 270 degrees about z.
        Assert.Equal(270f, turret.transform.eulerAngles.z, 1);

        // A Scene-tagged object does not set the mine off; an Npc-tagged one starts its sound, and
        // after that enemy is gone the mine still blows once and is destroyed.
        Hit("Scene", mine.transform.position);
        Frames(100);
        Assert.Equal(0, Clones("Boom"));
        var enemy = Hit("Npc", mine.transform.position);
        Frames(2);
        Assert.False(mine.GetComponent<AudioSource>().mute);
        UnityEngine.Object.Destroy(enemy);
        Frames(80);
        Assert.Equal(1, Clones("Boom"));
        // Unity's == on a destroyed object reads as null.
        Assert.True(mine == null);
        NoErrors();
    }
}

public class FootTests : TeamFieldTest
{
    Player_1 human;
    UI_3Jdk_Tab_OffOn open, confirm, prompt;

    void FootScene()
    {
        Field();
        // A trigger box on the tank, so the walker can reach it and be offered to board.
        var box = tank.gameObject.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        tank.transform.position = new Vector3(3, 4, 0);
        human = Obj("Player_1", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(Player_1)).GetComponent<Player_1>();
        human.GetComponent<CircleCollider2D>().radius = 0.2f;
        human.Bullet_2 = Counted("Human_Bullet2");
        human.Bullet_3 = Counted("Human_Bullet3");
        UI_3Jdk_Tab_OffOn Tab(int n) { var t = Obj("Tab" + n, typeof(UIButton), typeof(UI_3Jdk_Tab_OffOn)).GetComponent<UI_3Jdk_Tab_OffOn>(); t.Num = n; return t; }
        // The tabs' Num picks their role: 0 shows the prompt, 3 opens it and 1 confirms.
        prompt = Tab(0); open = Tab(3); confirm = Tab(1);
    }

    void Walk(Vector2 stick, int frames)
    {
        // The stick is pushed anew each frame and released at the end, so the walker stops.
        for (int i = 0; i < frames; i++) { EasyJoystick.Push(stick); Frames(1); }
        EasyJoystick.Release();
    }

    [Fact]
    public void LeavingTheTankSwitchesToThePlayerOnFootAndWalkingBackRestoresTheTank()
    {
        FootScene();
        Frames(3);
        // While in the tank, Player_V3 follows the tank's position.
        Assert.Equal(new Vector3(3, 4, 0), Game.Player_V3);
        Assert.True(Click(open));
        Frames(1);
        Assert.Equal("是否下车？", prompt.Label_text.text);
        // Leaving sets User_Num to 1, gives the walker the Player tag and moves the tank to the
        // Scene tag.
        Assert.True(Click(confirm));
        Frames(3);
        Assert.Equal(1, Game.User_Num);
        Assert.Equal("Player", human.tag);
        Assert.Equal("Scene", tank.tag);
        Assert.Equal(3000 + 255, Game.Player_human_HpMax);
        Assert.False(open.GetComponent<UIButton>().isEnabled);

        // 80 frames up take the walker off the tank's box, so the boarding flag clears; 75 frames
        // back down return it onto the box and the boarding prompt comes back.
        Walk(new Vector2(0, 1), 80);
        Assert.InRange(Game.Player_V3.y, 5.5f, 7f);
        Assert.Equal(human.transform.position, Game.Player_V3);
        Assert.False(UI_3Jdk_Tab_OffOn.on);
        Walk(new Vector2(0, -1), 75);
        Assert.True(UI_3Jdk_Tab_OffOn.on);
        Frames(1);
        Assert.Equal("是否上车？", prompt.Label_text.text);

        // Boarding sets User_Num back to 0, returns Player_V3 to the tank and parks the walker at
        // Null_V3.
        Assert.True(Click(confirm));
        Frames(3);
        Assert.Equal(0, Game.User_Num);
        Assert.Equal("Player", tank.tag);
        Assert.Equal(new Vector3(3, 4, 0), Game.Player_V3);
        Assert.Equal(Game.Null_V3, human.transform.position);
        NoErrors();
    }

    void OnFoot()
    {
        FootScene();
        Frames(2);
        // Leaves the tank with the same taps as the test above, without its checks.
        Click(open); Frames(1);
        Click(confirm); Frames(3);
    }

    [Fact]
    public void ASkillWithoutEnoughEnergyDoesNotFire()
    {
        OnFoot();
        var skill = Obj("Skill_human2", typeof(UIButton), typeof(UI_button_skill_human)).GetComponent<UI_button_skill_human>();
        skill.Num = 2;
        Frames(2);
        Assert.Equal(100f, Player_1.Human_Mp, 0);
        int fired = 0;
        // Each tap is followed by 60 frames; the loop stops at the first refused tap, and each
        // accepted tap must have made one Human_Bullet3 copy.
        for (int i = 0; i < 20 && Click(skill); i++) { fired++; Frames(60); }
        Assert.InRange(fired, 8, 10);
        Assert.Equal(fired, Clones("Human_Bullet3"));
        Assert.True(Player_1.Human_Mp < 12f);
        Assert.Equal("气力", skill.label_CD.text);
        // Below the skill's need the button shows its energy label, refuses the tap and makes no
        // shell.
        Assert.False(Click(skill));
        Frames(5);
        Assert.Equal(fired, Clones("Human_Bullet3"));
        NoErrors();
    }

    [Fact]
    public void KillExperienceRaisesTheHunterLevelOneAtATime()
    {
        OnFoot();
        Game.Player_ExpUp = 1500 + 3750 + 100; // as a kill pays it out
        // ExpUp pays out the pending experience; the hunter reaches level 2 within 2 frames but
        // level 3 only after 150 more, one level per step.
        Game.ExpUp();
        Frames(2);
        Assert.Equal(2, Player_1.Hunter_Lv);
        Assert.Equal(1, PlayerPrefs.GetInt("Hunter_KillNum"));
        Frames(150);
        Assert.Equal(3, Player_1.Hunter_Lv);
        // 100 left at level 3 shows the two steps used 1500 and 3750.
        Assert.Equal(100, Player_1.Hunter_exp);
        Assert.Equal(3000 + 4 * 255, Player_1.Human_HpMax); // figured before the level rises
        Assert.Equal(3, PlayerPrefs.GetInt("Hunter_Lv"));
    }

    [Fact]
    public void TheCoffinIsTowedBehindTheTankOnly()
    {
        // Set in the test body, after the base constructor has restored statics, so the stage
        // holds for this test.
        FeederTask_00006.FeederTask_00006_Save = 2; // the side task's saved stage: towing
        FootScene();
        var coffin = Obj("Apc_Coffin", typeof(BoxCollider2D), typeof(Player_Tow)).GetComponent<Player_Tow>();
        coffin.Num = 101;
        coffin.Box = coffin.GetComponent<BoxCollider2D>();
        // The tow point sits 1 below the tank's centre, at (3, 3) while the tank is at (3, 4).
        coffin.Player_TowDian = new GameObject("TowDian");
        coffin.Player_TowDian.transform.SetParent(tank.transform, false);
        coffin.Player_TowDian.transform.localPosition = new Vector3(0, -1, 0);
        Frames(30);
        Assert.True(Player.Tow_on);
        Assert.True(Vector3.Distance(coffin.transform.position, new Vector3(3, 3, 0)) < 0.5f);
        // The tow point moves with it to (3, 8).
        tank.transform.position = new Vector3(3, 9, 0);
        Frames(150);
        // it closes in fast, then within 1 unit at the tank's own speed (0 while it stands)
        Assert.InRange(Vector3.Distance(coffin.transform.position, new Vector3(3, 8, 0)), 0.9f, 1.05f);

        // Once the player leaves the tank the coffin stays put while the walker moves.
        Click(open); Frames(1); Click(confirm); Frames(2);
        Vector3 left = coffin.transform.position;
        Walk(new Vector2(1, 0), 100);
        Assert.Equal(left, coffin.transform.position);
        NoErrors();
    }
}

public class SpecialPartsTests : TeamFieldTest
{
    ZB_All parts;
    ZB_Player_fupao7 drone;
    GameObject shield;

    void PartsScene()
    {
        // The seventh chip and secondary gun fitted in prefs before the scene is built.
        PlayerPrefs.SetInt("Cpu_Num", 6);
        PlayerPrefs.SetInt("Cpu7_Lv", 2);
        PlayerPrefs.SetInt("Fupao_Num", 6);
        Field();
        Add<Player_Cpu>("Player_Cpu");
        Add<Player_Fupao>("Player_Fupao");
        parts = Add<ZB_All>("ZB_All");
        var cpu7 = Obj("ZB_Player_Cpu7", typeof(ZB_Player_Cpu7));
        cpu7.SetActive(false); // ZB_All shows it once the chip is fitted
        shield = Obj("AT_all", typeof(CircleCollider2D), typeof(ZB_Player_Cpu7_obj));
        shield.transform.SetParent(cpu7.transform, false);
        cpu7.GetComponent<ZB_Player_Cpu7>().AT_all = shield;
        parts.Player_Cpu7 = cpu7;
        // Two drones, Num 0 and 1, sharing one counted bullet prefab.
        GameObject Drone(int n)
        {
            var d = Obj("ZB_Player_fupao7_" + n, typeof(ZB_Player_fupao7));
            d.SetActive(false);
            d.GetComponent<ZB_Player_fupao7>().Num = n;
            d.GetComponent<ZB_Player_fupao7>().Bullet_obj = Counted("Drone_Bullet");
            return d;
        }
        parts.Player_fupao7_1 = Drone(0);
        parts.Player_fupao7_2 = Drone(1);
        drone = parts.Player_fupao7_1.GetComponent<ZB_Player_fupao7>();
    }

    [Fact]
    public void ShieldTakesShellsByTagAndTheDroneFollowsAndShoots()
    {
        PartsScene();
        Frames(3);
        // At start the shield is up with 110 HP.
        Assert.True(shield.activeInHierarchy);
        Assert.Equal(110, ZB_Player_Cpu7.Hp);

        // One shell at the shield's spot takes it from 110 to 10; the shell is destroyed so it
        // cannot hit again, and 76 frames later the shield has regained 1.
        var shell = Hit("Npc_Zhupao_Hit", Vector3.zero);
        Frames(1);
        UnityEngine.Object.Destroy(shell);
        Frames(2);
        Assert.Equal(10, ZB_Player_Cpu7.Hp);
        Frames(76);
        Assert.Equal(11, ZB_Player_Cpu7.Hp);

        tank.transform.position = new Vector3(0, 6, 0);
        Frames(300);
        // The drone follows the moved tank to within 0.5..1.5.
        Assert.InRange(Vector3.Distance(drone.transform.position, tank.transform.position), 0.5f, 1.5f);
        Assert.Equal(0, Clones("Drone_Bullet"));

        // With the secondary gun firing and an enemy published, each drone bullet costs one Fupao7
        // round, and the drone closes to within 9 of the enemy.
        Player.Fire_fupao_on = true;
        EnemyAt(new Vector3(10, 6, 0));
        int ammo = Player_Fupao.Fupao7_Bullet;
        Frames(100);
        Assert.True(Clones("Drone_Bullet") >= 10);
        Assert.Equal(ammo - Clones("Drone_Bullet"), Player_Fupao.Fupao7_Bullet);
        Assert.True(Vector3.Distance(drone.transform.position, new Vector3(10, 6, 0)) < 9);
        NoErrors();
    }

    [Fact]
    public void ABrokenShieldIsDownForThirtySecondsThenBackFull()
    {
        PartsScene();
        Frames(3);
        // A Npc_debuff_move hit costs the shield only 1, to 109; the two shells that follow bring
        // it to 0 and it goes down.
        var weak = Hit("Npc_debuff_move", Vector3.zero);
        Frames(1);
        UnityEngine.Object.Destroy(weak);
        Frames(1);
        Assert.Equal(109, ZB_Player_Cpu7.Hp);
        for (int i = 0; i < 2; i++)
        {
            var shell = Hit("Npc_Zhupao_Hit", Vector3.zero);
            Frames(1);
            UnityEngine.Object.Destroy(shell);
            Frames(1);
        }
        Frames(1);
        Assert.Equal(0, ZB_Player_Cpu7.Hp);
        Assert.False(shield.activeSelf);
        // Still down after 1400 frames and back up full by 1510.
        Frames(1400);
        Assert.False(shield.activeSelf);
        Frames(110);
        Assert.True(shield.activeSelf);
        Assert.Equal(110, ZB_Player_Cpu7.Hp);
        NoErrors();
    }

    [Fact]
    public void PartsNotFittedStayHidden()
    {
        PartsScene();
        // Changed after the objects are made but before any frame runs; with nothing fitted, the
        // parts stay hidden.
        PlayerPrefs.SetInt("Cpu_Num", 0);
        PlayerPrefs.SetInt("Fupao_Num", 0);
        Frames(3);
        Assert.False(parts.Player_Cpu7.activeSelf);
        Assert.False(parts.Player_fupao7_1.activeSelf);
        Assert.False(parts.Player_fupao7_2.activeSelf);
        NoErrors();
    }
}
