/*
 * Checks the menu scene "01" and the loader scene "test". Panel buttons must open and close their
 * panels, and each game choice must record its scene in Four_Globe.loadName and pass through the
 * loader. The loader must fill its bar in steps before opening the named scene, the sound toggle
 * must keep its state across a reload, and the board must show the saved bests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void PanelsOpenAndCloseCreditsStartHiddenAndExitQuits()
    {
        Load("01");
        Assert.Null(Find("Panel_zhizuo"));
        Do("press Canvas putongyouxi_01");
        Assert.NotNull(Find("Panel_xuanguan"));
        Do("press Canvas Close_XZ");
        Assert.Null(Find("Panel_xuanguan"));
        Do("press Canvas BangZhu");
        Assert.NotNull(Find("Panel_shuoming"));
        Do("press Canvas Close_ZZ");
        Assert.Null(Find("Panel_shuoming"));
        // The credits button is checked only by what reaches the error log, which Log captures by
        // swapping Console.Error.
        Assert.Contains("showReward", Log("press Canvas ZhiZuo"));
        Do("press Canvas Exit");
        // Application.quit is a flag that Load resets to false, so it proves that Exit set it.
        Assert.True(Application.quit);
    }

    [Fact]
    public void EachChoiceGoesThroughTheLoaderToItsScene()
    {
        string[] choices = { "juebuyuanliang", "yuanliangkaishi", "wenyiyouxi_01", "Byouxi_01" };
        string[] scenes = { "11_putong", "21_2B", "31", "41" };
        for (int k = 0; k < choices.Length; k++)
        {
            // Each pass reloads "01", since the previous pass ended in another scene.
            Load("01");
            Do("press Canvas putongyouxi_01");
            Do("press Canvas " + choices[k]);
            Assert.Equal(scenes[k], Four_Globe.loadName);
            Assert.Equal("test", Application.loadedLevelName);
            // The choice opens the loader at once, and the loader opens the chosen scene within 30
            // frames.
            Until(() => Application.loadedLevelName == scenes[k], 1);
        }
    }

    [Fact]
    public void LoaderShowsTheProgressThenOpensTheNamedScene()
    {
        // loadName is set before Load so that the loader finds it when the scene starts.
        Four_Globe.loadName = "01";
        Load("test");
        Text label = Find("Text").GetComponent<Text>();
        Assert.Equal("0%", label.text);
        Do("wait 0.04");
        Assert.Equal("30%", label.text);
        // The slider moves with the label: 0.3 at 30%, compared to three decimals.
        Assert.Equal(0.3f, Find("Slider").GetComponent<Slider>().value, 3);
        Do("wait 0.04");
        Assert.Equal("60%", label.text);
        Do("wait 0.04");
        Assert.Equal("100%", label.text);
        Assert.Equal("01", Application.loadedLevelName);
    }

    [Fact]
    public void SoundToggleFlipsTheIconMutesTheMusicAndCarriesOn()
    {
        Load("01");
        AudioSource music = Find("Main Camera").GetComponent<AudioSource>();
        Do("press Sound Slience");
        Do("wait 0.04");
        Assert.False(SlienceAudio.isAudio);
        Assert.Equal("shengyin2", Find("Sound").GetComponent<Image>().sprite.name);
        Assert.True(music.mute);
        // Program.Load is used instead of Play.Load, which would set isAudio back to true, so the
        // muted state must survive the reload on its own.
        Program.Load("01");
        Assert.Equal("shengyin2", Find("Sound").GetComponent<Image>().sprite.name);
        Assert.True(Find("Main Camera").GetComponent<AudioSource>().mute);
        Do("press Sound Slience");
        Do("wait 0.04");
        Assert.Equal("shengyin1", Find("Sound").GetComponent<Image>().sprite.name);
        Assert.False(Find("Main Camera").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void BoardShowsTheSavedBestsAndTheirWeightedTotal()
    {
        Load("01");
        // The bests are saved after Load, since Load deletes all saved scores.
        PlayerPrefs.SetFloat("MaxScore_b", 3);
        PlayerPrefs.SetFloat("MaxScore_pt", 4);
        PlayerPrefs.SetFloat("MaxScore_wy", 5);
        PlayerPrefs.SetFloat("MaxScore_f", 120);
        Do("press Canvas ZuiGao");
        Assert.Equal("3", Text("Best_b"));
        Assert.Equal("4", Text("Best_pt"));
        Assert.Equal("5", Text("Best_wy"));
        Assert.Equal("120", Text("Best_f"));
        // With these values, 3 + 4 + 5 + 120 = 132, so the total shown equals the plain sum.
        Assert.Equal("132", Text("Total"));
    }
}
