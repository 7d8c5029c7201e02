// Jobs 3, 4 and 5: driving the tank, fighting with its weapons, and the parts' derived stats.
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
        GameObject go = Obj("Player_Tank", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(AudioSource));
        track = Prefab("Map_TankTrack", typeof(Map_TankTrack));
        track.tag = "Track";
        tank = go.AddComponent<Player>();
        tank.Effect_track = track;
    }

    /// <summary>A tap on the screen at the world point p (the camera sits at the origin).</summary>
    protected static void Touch(Vector2 p)
    {
        float unit = Camera.main.orthographicSize * 2 / Screen.height;
        Input.mousePosition = new Vector3(Screen.width / 2f + p.x / unit, Screen.height / 2f + p.y / unit, 0);
    }

    /// <summary>NGUI delivers taps from UICamera's Update, between the physics step and LateUpdate.</summary>
    class TapInUpdate : MonoBehaviour
    {
        public GameObject target;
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
        Assert.True(Click(ground));
        Assert.True(Player.Running);
        Frames(300);
        NoErrors();
        Assert.False(Player.Running);
        Assert.InRange(tank.transform.position.x, 2.85f, 3.15f);
        Assert.InRange(tank.transform.position.y, 3.85f, 4.15f);
        Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Track"));
    }

    [Fact]
    public void TapWhileAPanelIsOpenDoesNotMove()
    {
        BuildTank();
        var ground = Add<UI_button_move>("Ground");
        UI_fire.UI_open = true;
        Frames(2);
        Touch(new Vector2(3, 4));
        TapDuringFrame(ground.gameObject);
        Frames(50);
        NoErrors();
        Assert.False(Player.Running);
        Assert.Equal(Vector3.zero, tank.transform.position);
    }
}
