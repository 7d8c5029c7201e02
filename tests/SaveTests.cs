// The saved game state is loaded at start, saved as play goes on and survives a new start.
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
    /// <summary>
    /// Builds the "playing" scene's core objects; the first test calls it before and after Restart,
    /// so the second build starts from what the first session saved.
    /// </summary>
    static void BuildPlaying()
    {
        Obj("Game", typeof(Game), typeof(Game_Task), typeof(Game_Items), typeof(Game_Team));
        Obj("Parts", typeof(Player_Zhupao), typeof(Player_Fupao), typeof(Player_SE), typeof(Player_Chassis), typeof(Player_Power), typeof(Player_Cpu));
    }

    [Fact]
    public void PlayValuesSurviveSaveAndNewStart()
    {
        // Keys an earlier session's callers wrote: a kill and a claimed bounty.
        PlayerPrefs.SetInt("Kill_tank_1", 4);
        PlayerPrefs.SetInt("Boss_Amoeba_WantedSave", 1);
        BuildPlaying();
        // A town trigger numbered 7 at the origin; the player object made later at the origin
        // overlaps it, and the test expects that to set Town_Save_Beaubourg.
        var town = Obj("Town_7", typeof(PlayerInTown), typeof(BoxCollider2D)).GetComponent<PlayerInTown>();
        town.Town_Num = 7;
        town.GetComponent<BoxCollider2D>().isTrigger = true;
        Frames(1);
        Assert.Equal(4, Game.Kill_tank_1);
        Assert.Equal(1, Game.Boss_Amoeba_WantedSave);

        Game.Gold += 300;
        Game_Task.Task_Main_ID = 9;
        Player_Zhupao.Zhupao1_Lv = 2;
        Game_Items.Items_Screw = 5;
        Frames(160);
        var player = Obj("Player", typeof(BoxCollider2D));
        player.tag = "Player";
        Frames(2);
        Assert.Equal(1, Game.Town_Save_Beaubourg);
        Game.Game_AllReTurn();
        Frames(2);
        // Writes the prefs to this process's temporary file; Restart then clears the objects,
        // restores the statics as at load and reads that file back, so every later assert sees
        // only what was saved.
        PlayerPrefs.Save();

        Restart();
        BuildPlaying();
        Frames(2);
        Assert.Equal(300, Game.Gold);
        Assert.Equal(9, Game_Task.Task_Main_ID);
        Assert.Equal("给队友治疗", Game_Task.Task_Main_name);
        Assert.Equal(1, Game.Town_Save_Beaubourg);
        Assert.Equal(4, Game.Kill_tank_1);
        Assert.Equal(1, Game.Boss_Amoeba_WantedSave);
        Assert.Equal(2, Player_Zhupao.Zhupao1_Lv);
        Assert.Equal(5, Game_Items.Items_Screw);
        Assert.True(Game.Game_timer >= 3);
    }

    [Fact]
    public void BossTimerCountsDownAndPauseStopsTime()
    {
        PlayerPrefs.SetFloat("Boss_Amoeba_Timer", 1f);
        BuildPlaying();
        Frames(100);
        // The saved timer of 1 reaches exactly 0 within 100 frames and is expected to stop there
        // rather than go negative.
        Assert.Equal(0f, Game.Boss_Amoeba_Timer);
        Game.Stop = true;
        Frames(2);
        Assert.Equal(0f, Time.timeScale);
        Game.Stop = false;
        Game.BulletTime_on = true;
        Frames(2);
        // Bullet time slows the clock to 0.3 and is expected to end by itself within the next 60
        // frames.
        Assert.Equal(0.3f, Time.timeScale);
        Frames(60);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ReleasingTargetSlotsOnlyForTheirOwnId()
    {
        BuildPlaying();
        Frames(1);
        Game.Tag_npcTrack_ID = 3;
        Game.Tag_npc_v3 = Vector3.one;
        Game.near_Npc_v3 = 5;
        // ID 4 does not match the held 3, so nothing is released; only the matching ID resets the
        // ID to 0, the position to Null_V3 and the nearest distance to 100000000.
        Game.ReTurnNpcV3(4);
        Assert.Equal(3, Game.Tag_npcTrack_ID);
        Game.ReTurnNpcV3(3);
        Assert.Equal(0, Game.Tag_npcTrack_ID);
        Assert.Equal(Game.Null_V3, Game.Tag_npc_v3);
        Assert.Equal(100000000f, Game.near_Npc_v3);

        // The name "Npc_5" matches Tag_npcTag_ID 5; on the next frame Game is expected to find the
        // object by that name and publish its position, and once it is destroyed to clear both.
        var npc = new GameObject("Npc_5");
        npc.transform.position = new Vector3(2, 3, 0);
        Game.Tag_npcTag_ID = 5;
        Frames(1);
        Assert.Equal(npc.transform.position, Game.TagID_v3);
        Object.Destroy(npc);
        Frames(2);
        Assert.Equal(0, Game.Tag_npcTag_ID);
        Assert.Equal(Game.Null_V3, Game.TagID_v3);
    }
}
