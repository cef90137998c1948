/*
 * Plays the hat-dodging scene "11_putong" and the hat-catching scene "21_2B" through the Play
 * helpers. Each test loads its scene fresh, and most switch off the scene's dropper so that only
 * the hats they drop themselves fall. They then run frames with Do and Until and check the UI
 * texts, the saved bests, Time.timeScale and the pool that the game code leaves behind.
 */
using UnityEngine;
using Xunit;
using static Play;

public class DodgeCatchTests
{
    [Fact]
    public void DodgeMovesWithinTheBoundAndAHitEndsTheRound()
    {
        Load("11_putong");
        Find("DropHat").SetActive(false);
        GameObject player = Find("Player");
        Do("key RightArrow 1");
        // The player must stop near the bound of 6.5 but may end up to 10/30, about 0.33 units,
        // past it.
        Assert.InRange(player.transform.position.x, 6.5f, 6.5f + 10 / 30f);
        // The hat starts at the player's own x, so it falls straight onto the player.
        Drop("Hat", player.transform.position.x, -2.2f);
        // Until counts seconds * 30 frames, so the hit has at most 60 frames to end the round.
        Until(() => Find("Panel_End") != null, 2);
        Assert.Null(player.GetComponent<pt_AndroidPlayMove>());
        Assert.Equal("shibai", player.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(0, Time.timeScale);
        string time = Text("Time");
        Assert.Equal("分数：" + time, Text("Score"));
        // float.Parse reads the shown Time text, so the saved best must equal the number
        // displayed, not a more precise clock value.
        Assert.Equal(float.Parse(time), PlayerPrefs.GetFloat("MaxScore_pt"));
        Assert.Equal("最高分:" + time, Text("MaxScore"));
        Assert.Equal("要坚强", Text("Word"));
        Do("press Canvas Again");
        Do("wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Find("Panel_End"));
        // After Again, the clock text starts over and reads "1" one short wait later.
        Assert.Equal("1", Text("Time"));
    }

    [Fact]
    public void CaughtHatsStackARedOneWipesThemAndTheCountdownEndsTheRound()
    {
        Load("21_2B");
        GameObject dropper = Find("B_DropHat");
        dropper.SetActive(false);
        B_AddHat stack = Find("Player").GetComponent<B_AddHat>();
        Drop("Hat 1", 0, 0);
        Until(() => stack.i == 1, 2);
        Drop("Hat 1", 0, 2);
        Until(() => stack.i == 2, 2);
        // Assert.Equal goes through Vector3.Equals, so any position within the 1e-5 tolerance
        // passes.
        Assert.Equal(new Vector3(0, -0.5f, 0), stack.hatPlace.transform.GetChild(1).position);
        Drop("RedHat", 0, 3);
        Until(() => stack.i == 0, 2);
        // The wiped hats turn off only after a frame, so the check waits 0.04 s, a little more
        // than one 1/30 s frame.
        Do("wait 0.04");
        Assert.False(stack.hatPlace.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(stack.hatPlace.transform.GetChild(1).gameObject.activeSelf);
        dropper.SetActive(true);
        // The clock reads 14 right after a restart (see the pause test), so 16 seconds leaves room
        // for the countdown to run out.
        Until(() => Find("Panel_End") != null, 16);
        Do("wait 0.1");
        Assert.Equal("数量：" + stack.i, Text("Count"));
        // Load cleared the saved scores, so the stored best can only be this round's count.
        Assert.Equal(stack.i, PlayerPrefs.GetFloat("MaxScore_b"));
        Assert.Equal("最高分：" + stack.i, Text("MaxScore"));
        for (int j = 0; j < dropper.transform.childCount; j++)
        {
            Assert.False(dropper.transform.GetChild(j).gameObject.activeSelf);
        }
    }

    [Fact]
    public void PauseFreezesResumeGoesOnAgainRestartsAndBackGoesToTheMenu()
    {
        Load("21_2B");
        Do("wait 1");
        Do("press Canvas Stop");
        string paused = Text("Time");
        // While paused, two seconds of frames must leave the Time text unchanged.
        Do("wait 2");
        Assert.NotNull(Find("Panel_Stop"));
        Assert.Equal(paused, Text("Time"));
        Do("press Canvas jixu");
        Do("wait 2");
        Assert.Null(Find("Panel_Stop"));
        Assert.NotEqual(paused, Text("Time"));
        Do("press Canvas Again_2");
        Do("wait 0.1");
        // Again_2 puts the countdown back to 14 and empties the stack.
        Assert.Equal("14", Text("Time"));
        Assert.Equal(0, Find("Player").GetComponent<B_AddHat>().i);
        Do("press Canvas Back");
        // Back first opens the loader scene "test", which then reaches "01" within 30 frames.
        Assert.Equal("test", Application.loadedLevelName);
        Until(() => Application.loadedLevelName == "01", 1);
    }

    [Fact]
    public void PoolReusesAReturnedObjectOfTheSamePrefabOnly()
    {
        Load("21_2B");
        Find("B_DropHat").SetActive(false);
        GameObject hat = Pool.Instance.MakeCoin("Hat 1");
        // Even with a delay of 0, the pooled object turns off only after a frame has run.
        Pool.Instance.DestroyObj(hat, 0);
        Do("wait 0.04");
        Assert.False(hat.activeSelf);
        // A returned object serves only requests for its own prefab: "RedHat" gets a different
        // object, and "Hat 1" gets the same one back.
        Assert.NotSame(hat, Pool.Instance.MakeCoin("RedHat"));
        Assert.Same(hat, Pool.Instance.MakeCoin("Hat 1"));
    }

    [Fact]
    public void RatingsStepUpWithTheCount()
    {
        Load("21_2B");
        B_Score score = Find("B_Score").GetComponent<B_Score>();
        string[] words = { "要坚强", "当然是选择原谅她啦", "要想生活过得去，\n头上就得带点绿", "大男人心胸要宽广" };
        int[] counts = { 2, 3, 9, 15 };
        for (int k = 0; k < counts.Length; k++)
        {
            score.b_AH.i = counts[k];
            // After each count is set and the clock put at 0, one frame later the rating word must
            // match that count; 2, 3, 9 and 15 give the four words in order.
            score.b_UI.myTime = 0;
            Do("wait 0.04");
            Assert.Equal(words[k], score.word.text);
        }
    }
}
