// The title screen, its name entry and the loader.
using UnityEngine;
using Xunit;

public class TitleTests : SceneTest
{
    UI_Start title;
    UI_Start_button confirm, start;
    UI_loading loading;

    /// <summary>
    /// Builds the title scene. confirm is the name button (Num 1) and start is the start button,
    /// whose UIButton is also handed to the title. The loader's Name is the scene the first test
    /// expects it to reach.
    /// </summary>
    void BuildTitle()
    {
        title = Add<UI_Start>("UI_Start");
        confirm = Obj("Button_Name", typeof(UIButton), typeof(UI_Start_button)).GetComponent<UI_Start_button>();
        confirm.Num = 1;
        start = Obj("Button_Start", typeof(UIButton), typeof(TweenPosition), typeof(UI_Start_button)).GetComponent<UI_Start_button>();
        title.Button_Start = start.GetComponent<UIButton>();
        loading = Add<UI_loading>("UI_loading");
        loading.Name = "playing";
    }

    [Fact]
    public void NameIsSavedAndStartLoadsPlaying()
    {
        BuildTitle();
        Frames(2);
        // With no name typed yet, the confirm button is expected to be disabled and the click to
        // fail.
        Assert.False(confirm.GetComponent<UIButton>().isEnabled);
        Assert.False(Click(confirm));

        confirm.Input_name.value = "Wolf";
        Frames(1);
        Assert.True(Click(confirm));
        Assert.Equal("Wolf", PlayerPrefs.GetString("Name"));
        Assert.Equal(1, PlayerPrefs.GetInt("Name_save"));
        // After the name is saved, sixty frames let the start button's position tween reach its
        // end factor of 1.
        Frames(60);
        Assert.Equal(1f, title.Button_Start.GetComponent<TweenPosition>().tweenFactor);

        Assert.True(Click(start));
        // After 200 frames no scene has loaded yet. The load finishes within 400 more steps, with
        // the loader text at 100%.
        Frames(200);
        Assert.Equal("", Host.SceneName);
        Assert.True(Host.RunUntil(() => Host.SceneName == "playing", 400));
        Assert.Equal("[ Loading...100% ]", loading.Text.text);
    }

    [Fact]
    public void DeadSaveLoadsReliftAndANewGameWipesOldKeys()
    {
        PlayerPrefs.SetInt("Gold", 500);
        BuildTitle();
        Frames(1);
        // Without Name_save the title treats this as a new game and clears Gold, here 500 to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Gold"));

        PlayerPrefs.SetInt("Name_save", 1);
        PlayerPrefs.SetInt("Dead_save", 1);
        PlayerPrefs.SetInt("Gold", 500);
        Host.Reset();
        BuildTitle();
        Frames(1);
        // With Name_save and Dead_save set, Gold survives and start loads relift rather than the
        // loader's scene.
        Assert.Equal(500, PlayerPrefs.GetInt("Gold"));
        Assert.True(Click(start));
        Assert.True(Host.RunUntil(() => Host.SceneName != "", 600));
        Assert.Equal("relift", Host.SceneName);
    }
}
