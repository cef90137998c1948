/*
 * Plays the stacking scene "31" and the colour-matching scene "41". In "31", the tests wait until
 * the hat's x scale, which changes over time, reaches a chosen width and then press Down. In "41",
 * they switch off the coin maker and place coins themselves with Coin. Both games are then checked
 * for scores, clears, stack counts and the end panel's texts and saved bests.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StackMatchTests
{
    [Fact]
    public void StackScoresDropsNoWiderThanTheLastAndAWiderOneMisses()
    {
        Load("31");
        Transform hat = Find("Hat").transform;
        WY_MakeHat make = Find("Down").GetComponent<WY_MakeHat>();
        // The first drop is timed for a hat narrower than 0.8.
        Until(() => hat.localScale.x < 0.8f, 3);
        Do("press Down DownButton DownButton2");
        Do("wait 1.1");
        // The second hat must be no wider than the first one placed (child 0) to score, which
        // brings the score to 2.
        Until(() => hat.localScale.x <= make.HatCircle.transform.GetChild(0).localScale.x, 3);
        Do("press Down DownButton DownButton2");
        Assert.Equal("分数：2", Text("Score"));
        float last = make.HatCircle.transform.GetChild(1).localScale.x;
        Do("wait 1.1");
        // A hat more than 0.2 wider than the last one placed misses and ends the game.
        Until(() => hat.localScale.x > last + 0.2f, 3);
        Do("press Down DownButton DownButton2");
        Until(() => Find("Panel_End") != null, 5);
        Assert.Equal(2, make.layer);
        // The line's first point sits at -1.7 times the last width: a last width of 0.5 would give
        // x = -0.85.
        Assert.Equal(-1.7f * last, Find("Down").GetComponent<LineRenderer>().positions[0].x, 3);
        Assert.NotNull(Find("L_Pen" + make.HatCircle.transform.childCount));
        Assert.Equal("sp", make.HatCircle.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite.name);
        // The camera's y must lie between 1 - 3.5/30, about 0.883, and 1.
        Assert.InRange(Find("Main Camera").transform.position.y, 1 - 3.5f / 30, 1);
        Assert.Equal("spr2", Find("Player").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("分数：2", Text("EndScore"));
        Assert.Equal("最高分：2", Text("MaxScore"));
        Assert.Equal(2, PlayerPrefs.GetFloat("MaxScore_wy"));
        Assert.Equal("当然是选择原谅她啦", Text("Word"));
    }

    [Fact]
    public void MatchTapScoresAndAFullStackWithNoRunEndsTheGame()
    {
        Load("41");
        Find("Four_MakeHat").SetActive(false);
        GameObject tapped = Coin("1", 0, 3);
        // The touch at pixel (640, 576) must land on the coin placed at (0, 3); the score of 1 and
        // the coin turning off confirm it.
        Do("touch 640 576 0.04");
        Do("wait 0.04");
        Assert.Equal(1, Four_UI.f_score);
        Assert.False(tapped.activeSelf);
        // Seventeen coins alternate colours 1 and 2 from y = -1.5 up to -1.5 + 16 * 0.6 = 8.1, so
        // no three of a colour touch and the full stack ends the game.
        for (int k = 0; k < 17; k++)
        {
            Coin(k % 2 == 0 ? "1" : "2", 0, -1.5f + k * 0.6f);
        }
        Until(() => Find("Panel_End") != null, 5);
        Assert.True(Four_DestroyHat.isOver);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("分数：1", Text("EndScore"));
        Assert.Equal("最高分:1", Text("MaxScore"));
        Assert.Equal(1, PlayerPrefs.GetFloat("MaxScore_f"));
    }

    [Fact]
    public void ARunOfThreeCappedByAnotherColourIsClearedForSix()
    {
        Load("41");
        Find("Four_MakeHat").SetActive(false);
        Coin("2", 0, -1.5f);
        Do("wait 1");
        GameObject[] run = { Coin("1", 0, -1.5f), Coin("1", 0, -0.9f), Coin("1", 0, -0.3f) };
        // The three same-coloured coins sit on a colour-2 coin without a cap yet, and handling
        // them must raise no exception.
        Assert.DoesNotContain("Exception", Log("wait 1"));
        GameObject cap = Coin("2", 0, -1.5f);
        Do("wait 1.5");
        // Capping the run clears all three coins for a score of 6. Only the bottom coin and the
        // cap remain, so the count is 2.
        Assert.Equal(6, Four_UI.f_score);
        Assert.All(run, coin => Assert.False(coin.activeSelf));
        Assert.Equal(new Vector3(8.8f, -1.2f, 0), cap.transform.position);
        Assert.Equal(2, Four_DestroyHat.i);
    }

    [Fact]
    public void AFullStackToppedByThreeOfAColourClearsThemInsteadOfEnding()
    {
        Load("41");
        Find("Four_MakeHat").SetActive(false);
        for (int k = 0; k < 17; k++)
        {
            // Coins 14 to 16 are colour 3, three of a kind on top of 14 alternating coins.
            // Clearing them scores 6, leaves 14, and the game does not end.
            Coin(k >= 14 ? "3" : k % 2 == 0 ? "1" : "2", 0, -1.5f + k * 0.6f);
        }
        Do("wait 3");
        Assert.Equal(6, Four_UI.f_score);
        Assert.Equal(14, Four_DestroyHat.i);
        Assert.False(Four_DestroyHat.isOver);
    }

    // A coin from the pool that falls at its own speed, as Four_MakeHat makes them.
    static GameObject Coin(string name, float x, float y)
    {
        GameObject coin = Drop(name, x, y);
        coin.GetComponent<Rigidbody>().useGravity = false;
        return coin;
    }
}
