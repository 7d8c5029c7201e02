// Driving the tank, fighting with its weapons, and the parts' derived stats.
using System;
using UnityEngine;
using Xunit;

public class TankTests : SceneTest
{
    protected Player tank;
    protected GameObject track;

    /// <summary>The "playing" scene's core: Game, the camera, the part scripts and the player's tank.</summary>
    protected void BuildTank()
    {
        Add<Game>("Game");
        Obj("Main Camera", typeof(Camera)).tag = "MainCamera";
        foreach (Type t in new[] { typeof(Player_Zhupao), typeof(Player_Fupao), typeof(Player_SE), typeof(Player_Cpu), typeof(Player_Power), typeof(Player_Chassis), typeof(ZB_All) })
            Obj(t.Name, t);
        // The track prefab stays outside the scene loop; clones the tank leaves behind keep its
        // "Track" tag, which the tests count with FindGameObjectsWithTag.
        track = Prefab("Map_TankTrack", typeof(Map_TankTrack));
        track.tag = "Track";
        tank = Tank();
        tank.Effect_track = track;
    }

    /// <summary>A tap on the screen at the world point p (the camera sits at the origin).</summary>
    protected static void Touch(Vector2 p)
    {
        // Orthographic size is half the view's height in world units, so unit is world units per
        // pixel; with size 5 and a screen 1000 pixels high, unit is 0.01 and the point (3, 4)
        // lands 300 pixels right of and 400 above the centre.
        float unit = Camera.main.orthographicSize * 2 / Screen.height;
        Input.mousePosition = new Vector3(Screen.width / 2f + p.x / unit, Screen.height / 2f + p.y / unit, 0);
    }

    /// <summary>NGUI delivers taps from UICamera's Update, between the physics step and LateUpdate.</summary>
    class TapInUpdate : MonoBehaviour
    {
        public GameObject target;
        /// <summary>
        /// Clearing target after the one click keeps the helper from tapping again on later frames.
        /// </summary>
        void Update() { if (target != null) UICamera.Click(target); target = null; }
    }
    protected static void TapDuringFrame(GameObject go) { Add<TapInUpdate>().target = go; Frames(1); }

    [Fact]
    public void TapOnGroundDrivesTankThereAndStops()
    {
        BuildTank();
        var ground = Add<UI_button_move>("Ground");
        Frames(2);
        Touch(new Vector2(3, 4));
        // Click returns whether the tap reached a handler; the tank should start running at once.
        Assert.True(Click(ground));
        Assert.True(Player.Running);
        // 300 frames let the tank cover the 5 units to (3, 4) and stop by itself within 0.15 of
        // it.
        Frames(300);
        NoErrors();
        Assert.False(Player.Running);
        Assert.InRange(tank.transform.position.x, 2.85f, 3.15f);
        Assert.InRange(tank.transform.position.y, 3.85f, 4.15f);
        Assert.InRange(tank.transform.up.x, 0.5f, 0.7f);   // heading to (3, 4)
        Vector3 stop = tank.transform.position;
        Frames(50);
        Assert.Equal(stop, tank.transform.position);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Track"));
    }

    [Fact]
    public void TapWhileAPanelIsOpenDoesNotMove()
    {
        BuildTank();
        var ground = Add<UI_button_move>("Ground");
        // With a panel flagged open the tap is still recorded, as the next assert shows, but the
        // tank must not drive to it.
        UI_fire.UI_open = true;
        Frames(2);
        Touch(new Vector2(3, 4));
        // Delivered inside the frame's Update rather than between frames, matching when NGUI
        // delivers taps.
        TapDuringFrame(ground.gameObject);
        Assert.Equal(3f, Player.Tag_move_v3.x, 3);  // the tap landed
        Frames(50);
        NoErrors();
        Assert.False(Player.Running);
        Assert.Equal(Vector3.zero, tank.transform.position);
    }

    [Fact]
    public void JoystickSteersTheTankAndReleaseStopsIt()
    {
        // Set before the scene is built, so the value is in place when the scripts first run.
        Game.KeyCode_Num = 1;
        BuildTank();
        Frames(2);
        // The stick is pushed anew each frame, straight down for 150 frames; the hull ends at 180
        // degrees, which turns its up axis to -y, and it has moved below y = -1.
        for (int i = 0; i < 150; i++) { EasyJoystick.Push(new Vector2(0, -1)); Frames(1); }
        Assert.Equal(180f, tank.transform.eulerAngles.z, 1);
        Assert.True(tank.transform.position.y < -1);
        Assert.False(tank.GetComponent<AudioSource>().mute);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Track"));

        EasyJoystick.Release();
        // After release the position must not change at all, and the engine sound is muted.
        Vector3 stop = tank.transform.position;
        Frames(20);
        Assert.Equal(stop, tank.transform.position);
        Assert.True(tank.GetComponent<AudioSource>().mute);

        UI_fire.UI_open = true;                      // opening a panel clears the track marks
        Frames(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Track"));
        NoErrors();
    }

    // ---- Tank parts and derived stats ----

    [Fact]
    public void PartLevelsGiveStatsAndAllReTurnFollowsAChange()
    {
        // Saved part levels, set before the scene is built so the parts start from them.
        PlayerPrefs.SetInt("Zhupao1_Lv", 2);
        PlayerPrefs.SetInt("Chassis1_Lv", 1);
        BuildTank();
        Frames(160);
        NoErrors();
        Assert.Equal(1104, Game.Player_zhupao_Atk);
        Assert.Equal(1104, Player.Atk_Zhupao_bullet);
        Assert.Equal(68, Game.Player_zhupao_Def);
        Assert.Equal(2400, Game.Player_HP_max);
        Assert.Equal(1.2f, Game.Player_MoveSpeed, 3);
        Assert.Equal(4550, Game.Player_Max);
        int weight = Game.Player_zhupao_Weight + Game.Player_fupao_Weight + Game.Player_se_Weight + Game.Player_cpu_Weight + Game.Player_power_Weight + Game.Player_chassis_Weight;
        // At these levels the main gun and chassis weigh 432 and 1430; Player_Nw is expected to be
        // the six part weights plus 500.
        Assert.Equal(432 + 1430, Game.Player_zhupao_Weight + Game.Player_chassis_Weight);
        Assert.Equal(weight + 500, Game.Player_Nw);

        Player_Cpu.Cpu_Num = 4;      // the attack core: +100 attack
        Player_Power.Power1_Lv = 1;
        Frames(160);
        // 160 frames after the change the attack is still 1104: the derived stats do not follow by
        // themselves, only through Game_AllReTurn, after which the core's 100 gives 1204.
        Assert.Equal(1104, Game.Player_zhupao_Atk);
        Game.Game_AllReTurn();
        Frames(1);
        Assert.Equal(1204, Game.Player_zhupao_Atk);
        Assert.Equal(5000, Game.Player_Max);
        NoErrors();
    }

    // ---- Fighting ----

    protected GameObject enemy, muzzle;
    protected Npc_tank_1 npc;

    /// <summary>
    /// A shell prefab tagged with its own name, so a hit is told apart by tag; the trigger collider
    /// and Rigidbody2D let it raise trigger contacts as it flies.
    /// </summary>
    static GameObject Shell(string tag, params Type[] parts)
    {
        GameObject p = Prefab(tag, parts);
        p.tag = tag;
        p.AddComponent<CircleCollider2D>().isTrigger = true;
        p.AddComponent<Rigidbody2D>();
        return p;
    }

    /// <summary>
    /// worldPositionStays is false, so at is taken in the parent's space.
    /// </summary>
    static GameObject Child(GameObject parent, string name, Vector3 at)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = at;
        return go;
    }

    /// <summary>The tank with its turret, muzzle, sight box and shells, and an enemy tank ahead of it.</summary>
    protected void BuildFight(float enemyY = 8, float enemyX = 0)
    {
        BuildTank();
        GameObject turret = Child(tank.gameObject, "Paotai", Vector3.zero);
        muzzle = Child(turret, "Hitdian", new Vector3(0, 1.5f, 0));
        // The sight box sits 6 ahead of the turret and is 10 long and 0.5 wide, so it spans 1 to
        // 11 units out along the turret's aim; the default enemy at (0, 8) lies inside it.
        GameObject sight = Child(turret, "Track_Tip", new Vector3(0, 6, 0));
        sight.tag = "Track_Tip";
        var box = sight.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(0.5f, 10);
        tank.Paotai_rot = turret;
        tank.SeeBox_obj = sight;
        // Every gun fires from the one muzzle, 1.5 ahead of the turret.
        tank.Hitdian_zhupao = tank.Hitdian_fupao1 = tank.Hitdian_fupao2 = muzzle;
        tank.Hitdian_se1 = tank.Hitdian_se2 = tank.Hitdian_se3 = tank.Hitdian_se4 = muzzle;

        tank.Bullet_zhupao_1 = Shell("Player_Zhupao_Hit", typeof(Bullet_Fly));
        var fly = tank.Bullet_zhupao_1.GetComponent<Bullet_Fly>();
        // Name and Pao_Type mark the shell as the player's main gun; Dead_timer bounds its life.
        fly.Name = "Player"; fly.Pao_Type = "Zhupao"; fly.speed = 12; fly.Dead_timer = 2;
        tank.Bullet_fupao_1 = Shell("Player_Fupao_Hit", typeof(Bullet_Track));
        var trk = tank.Bullet_fupao_1.GetComponent<Bullet_Track>();
        trk.Name = "Player"; trk.Pao_Type = "Fupao"; trk.speed = 12; trk.Track_on = 1; trk.Dead_timer = 2;
        tank.Bullet_se_1 = Shell("Player_Se_Hit", typeof(Bullet_Box), typeof(Bullte_AddForce));
        var bx = tank.Bullet_se_1.GetComponent<Bullet_Box>();
        bx.Name = "Player"; bx.Pao_Type = "Se"; bx.BoxOrHit = 3; bx.Dead_timer = 2;
        tank.Bullet_se_1.GetComponent<Bullte_AddForce>().Speed = 12;

        enemy = Obj("Npc_tank_1", typeof(CircleCollider2D));
        enemy.tag = "Npc";
        enemy.transform.position = new Vector3(enemyX, enemyY, 0);
        GameObject eTurret = Child(enemy, "Paotai", Vector3.zero);
        // The script is added after the turret child exists and its fields are set right after;
        // the enemy's shells carry the Npc_Zhupao_Hit tag that the shield tests also use.
        npc = enemy.AddComponent<Npc_tank_1>();
        npc.Paotai_rot = eTurret;
        npc.Hitdian = Child(eTurret, "Hitdian", new Vector3(0, 1.5f, 0));
        npc.Bullet = Shell("Npc_Zhupao_Hit", typeof(Bullet_Fly));
        var eFly = npc.Bullet.GetComponent<Bullet_Fly>();
        eFly.Name = "Npc"; eFly.Pao_Type = "Zhupao"; eFly.Atk_Num = 20; eFly.speed = 8; eFly.Dead_timer = 3;
    }

    static UI_button_skill SkillButton(int num)
    {
        var b = Obj("Button_skill_" + num, typeof(UIButton), typeof(UI_button_skill)).GetComponent<UI_button_skill>();
        // Num picks the weapon: the tests use 2 for the main gun, 3 for the secondary gun and 4
        // for the SE.
        b.Num = num;
        return b;
    }

    /// <summary>Whether Npc_tank_1 (armour 450) lost dmg to one hit of a gun of attack atk: a roll of
    /// 90..110 % of it, less the defence share, plus the flat part; or the same as a 1.5x crit.</summary>
    static bool FromRoll(int dmg, int atk)
    {
        // With atk 920 the loop tries every whole attack from 828 up to 1011, since (int)(920 *
        // 1.1) is 1012 and the bound is exclusive; each is checked as a plain hit and as a 1.5x
        // crit, with the flat Player_AtkDef added after the armour share.
        float def = 450f / (Game.Game_Def + 450);
        for (int a = (int)(atk * 0.9); a < (int)(atk * 1.1); a++)
            if (dmg == (int)(a * (1 - def) + Game.Player_AtkDef) || dmg == (int)(a * 1.5 * (1 - def) + Game.Player_AtkDef * 1.5)) return true;
        return false;
    }

    [Fact]
    public void LockedEnemyIsShotAndItsHpFallsByTheRolledAttack()
    {
        BuildFight(6.13f, 5.14f); // 8 units away, 40 degrees right of the hull
        var sniper = Obj("Button_Sniper", typeof(UIButton), typeof(UI_button_Sniper));
        UI_button_skill gun = SkillButton(2), fupao = SkillButton(3), se = SkillButton(4);
        // Five frames let the tank see the enemy ahead, so it enters auto mode.
        Frames(5);
        Assert.True(Player.Autoing);

        // The sniper button turns on lock mode; OnMouseDown on the enemy then locks it, and its ID
        // is read back from the "Npc_" name.
        Assert.True(Click(sniper));
        enemy.SendMessage("OnMouseDown");
        Assert.Equal(enemy.name, "Npc_" + Game.Tag_npcTag_ID);
        Assert.False(Player.InSeeRot_on);            // the turret is not on it yet: the SE holds fire
        Assert.False(Click(se));

        // The hull stays at 0 while the turret turns: atan(5.14 / 6.13) is about 40 degrees, and a
        // right turn of 40 from 0 reads as 320, inside 315..335.
        Frames(100);
        Assert.Equal(0f, tank.transform.eulerAngles.z, 1);
        Assert.InRange(tank.Paotai_rot.transform.eulerAngles.z, 315, 335); // the turret turned right to it
        Assert.True(Click(gun));
        // The HP bar reads 0 until a hit is shown; 6000 is taken as the enemy's full HP, so the
        // drop is one shell's damage.
        Assert.True(Host.RunUntil(() => UI_fire.Npc_Hp_bar_Hp > 0, 100));
        Assert.True(FromRoll(6000 - UI_fire.Npc_Hp_bar_Hp, 920));
        Assert.Equal("-" + (6000 - UI_fire.Npc_Hp_bar_Hp), npc.Behit_num.GetComponent<TextMesh>().text);
        // One of the main gun's three rounds is spent.
        Assert.Equal(2, Player_Zhupao.Zhupao1_Bullet);

        int hp = UI_fire.Npc_Hp_bar_Hp;
        // Once the turret is on the target, the SE refused earlier may fire, and its one round
        // goes to 0.
        Assert.True(Player.InSeeRot_on);
        Assert.True(Click(se));
        Assert.True(Host.RunUntil(() => UI_fire.Npc_Hp_bar_Hp < hp, 100));
        Assert.Equal(0, Player_SE.Se1_Bullet);

        hp = UI_fire.Npc_Hp_bar_Hp;
        Assert.True(Click(fupao));
        Assert.True(Host.RunUntil(() => UI_fire.Npc_Hp_bar_Hp < hp, 100));
        // The secondary gun starts at 560 rounds, as the range test shows, and may fire several
        // before one lands, hence a range.
        Assert.InRange(Player_Fupao.Fupao1_Bullet, 500, 559);
        NoErrors();
    }

    [Fact]
    public void MainGunWaitsItsCooldownAndFiresNothingOnceEmpty()
    {
        BuildFight();
        UI_button_skill gun = SkillButton(2);
        Frames(5);
        UIButton button = gun.GetComponent<UIButton>();
        // Each pass waits for the button to come back, fires, checks that exactly one round went
        // and that an immediate second tap is refused; three passes run the gun from 3 rounds to
        // 0.
        for (int left = 2; left >= 0; left--)
        {
            Assert.True(Host.RunUntil(() => button.isEnabled, 200));
            Assert.True(Click(gun));
            Frames(2);
            Assert.Equal(left, Player_Zhupao.Zhupao1_Bullet);
            Assert.False(Click(gun));               // cooling down (3 s), or empty
        }
        Frames(200);
        // After the last round and 200 more frames the gun is marked not OK, its button stays
        // disabled, and no shell is left alive.
        Assert.False(Game.Player_zhupao_OK);
        Assert.False(button.isEnabled);
        Assert.False(Click(gun));
        Assert.Equal(0, Player_Zhupao.Zhupao1_Bullet);
        Assert.Null(GameObject.Find("Player_Zhupao_Hit(Clone)"));
        NoErrors();
    }

    [Fact]
    public void EnemyShellsWearTheTankOnceItsArmourIsGone()
    {
        // With Town_Save_Lado at 1 the saved wear values stand, as the worn-part test shows; set
        // before the scene so the scripts start with it.
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        PlayerPrefs.SetInt("Sp", 0);
        BuildFight();
        Frames(5);
        int hp = Player.Hp;
        // The enemy keeps firing for up to 10000 frames until the five parts' wear sums below 500;
        // only then is hull HP expected to have fallen.
        Assert.True(Host.RunUntil(() => Player_Zhupao.Zhupao1_Naijiu + Player_Fupao.Fupao1_Naijiu + Player_SE.Se1_Naijiu
            + Player_Cpu.Cpu1_Naijiu + Player_Power.Power1_Naijiu < 500, 10000));
        Assert.True(Player.Hp < hp);
        NoErrors();
    }

    [Fact]
    public void WithoutALockTheSecondaryGunTracksTheNearestEnemyInRange()
    {
        // The enemy at (0, 30) is out of range: no auto mode, and the secondary gun fires nothing,
        // keeping all 560 rounds.
        BuildFight(30);
        UI_button_skill fupao = SkillButton(3);
        Frames(5);
        Assert.False(Player.Autoing);
        Assert.True(Click(fupao));
        Frames(50);
        Assert.Equal(560, Player_Fupao.Fupao1_Bullet);

        // Moved to 10 units away; with no lock (tag ID 0) the gun's tracking target must be this
        // enemy, and the damage must come from the secondary shell's attack.
        enemy.transform.position = new Vector3(6, 8, 0);
        Assert.True(Host.RunUntil(() => UI_fire.Npc_Hp_bar_Hp > 0, 200));
        Assert.Equal(0, Game.Tag_npcTag_ID);
        Assert.Equal(enemy.name, "Npc_" + Game.Tag_npcTrack_ID);
        Assert.True(FromRoll(6000 - UI_fire.Npc_Hp_bar_Hp, Player.Atk_Fupao_bullet));
        Assert.True(Player_Fupao.Fupao1_Bullet < 560);
        NoErrors();
    }

    [Fact]
    public void InLockModeATapMarksTheGroundAsTarget()
    {
        BuildTank();
        var ground = Add<UI_button_move>("Ground");
        // The mark the ground tap places in lock mode.
        ground.Hit_Effect = Prefab("Lock_tag", typeof(Lock_tag));
        var sniper = Obj("Button_Sniper", typeof(UIButton), typeof(UI_button_Sniper));
        Frames(2);
        Assert.True(Click(sniper));
        Frames(1);
        Touch(new Vector2(2, 5));
        // In lock mode the tap marks the spot instead of driving: the tank stays at the origin and
        // a Lock_tag object named after the tag ID sits at (2, 5).
        Assert.True(Click(ground));
        Frames(60);
        Assert.False(Player.Running);
        Assert.Equal(Vector3.zero, tank.transform.position);
        GameObject mark = GameObject.Find("Npc_" + Game.Tag_npcTag_ID);
        Assert.NotNull(mark.GetComponent<Lock_tag>());
        Assert.Equal(2f, Game.TagID_v3.x, 3);
        Assert.Equal(5f, Game.TagID_v3.y, 3);

        // A second sniper tap leaves lock mode and clears the target.
        Assert.True(Click(sniper));
        Frames(2);
        Assert.False(Player.Lock_Tag_UI_on);
        Assert.Equal(0, Game.Tag_npcTag_ID);
        Assert.Equal(Game.Null_V3, Game.TagID_v3);
        NoErrors();
    }

    [Fact]
    public void APartWornToZeroStopsWorkingUnlessANewGameRestoresIt()
    {
        PlayerPrefs.SetInt("Town_Save_Lado", 1);
        // Saved wear of zero for the main gun and the engine, read as the scene starts.
        PlayerPrefs.SetInt("Zhupao1_Naijiu", 0);
        PlayerPrefs.SetInt("Power1_Naijiu", 0);
        BuildTank();
        UI_button_skill gun = SkillButton(2);
        Frames(160);
        Assert.False(Game.Player_zhupao_OK);
        Assert.False(Click(gun));
        Assert.Equal("[FF2500FF]损坏", gun.label_bullet.text);
        Assert.False(Game.Player_power_OK);
        Assert.Equal(0.6f, Game.Player_MoveSpeed, 3);    // half speed without an engine

        // Unlike Restart this clears only the objects: statics and prefs keep the first half's
        // values, so full wear of 100 and speed 1.2 must come from the start path with
        // Town_Save_Lado at 0.
        Host.Reset();
        PlayerPrefs.SetInt("Town_Save_Lado", 0);
        BuildTank();
        Frames(160);
        Assert.True(Game.Player_zhupao_OK);
        Assert.Equal(100, Player_Zhupao.Zhupao1_Naijiu);
        Assert.Equal(1.2f, Game.Player_MoveSpeed, 3);
        NoErrors();
    }

    [Fact]
    public void ZbAllShowsTheSeventhPartsOnlyWhenFittedAndWorking()
    {
        BuildTank();
        ZB_All zb = GameObject.Find("ZB_All").GetComponent<ZB_All>();
        Frames(2);
        Assert.False(zb.Player_fupao7_1.activeSelf);
        // The seventh secondary gun and chip only show after Game_AllReTurn; both drones appear
        // while the chip with zero wear stays hidden.
        Player_Fupao.Fupao_Num = 6;
        Player_Cpu.Cpu_Num = 6;
        Player_Cpu.Cpu7_Naijiu = 0;
        Game.Game_AllReTurn();
        Frames(2);
        Assert.True(zb.Player_fupao7_1.activeSelf && zb.Player_fupao7_2.activeSelf);
        Assert.False(zb.Player_Cpu7.activeSelf);

        Player_Cpu.Cpu7_Naijiu = 50;
        // With wear restored the chip shows only after another recompute.
        Frames(1);
        Game.Game_AllReTurn();
        Frames(1);
        Assert.True(zb.Player_Cpu7.activeSelf);
        NoErrors();
    }
}
