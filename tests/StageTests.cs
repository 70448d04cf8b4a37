/*
 * Checks items taken in a stage, the pause and result icons that show them, the goal sequence, the
 * result buttons and the sounds each action plays. Items are held in World.Data.itemn until the
 * goal saves them, and a death gives them back.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static SceneBase;

public class StageTests
{
    /// <summary>
    /// Makes a pause icon with active Clear and NotClear objects, tied to the given item's parent
    /// so it can show that item's state.
    /// </summary>
    static PauseItem PauseIcon(ItemPrent item)
    {
        var icon = Make<PauseItem>("PauseIcon");
        World.SetObjects(icon);
        icon.ItemParent = item.gameObject;
        return icon;
    }

    [Fact]
    public void TouchingAnItemTakesItAndADeathGivesItBack()
    {
        World.New();
        var stage = new Stage1Scene();
        var icon = PauseIcon(stage.Items[0]);
        var item = stage.Items[0].ItemChild;
        // A ring box placed at the item does not take it, and plays no sound.
        Box("ring", new Vector3(3, 0, 0), body: true);
        World.Run(0.3f);
        Assert.True(item.activeSelf);
        Assert.Empty(stage.Sound.played);

        stage.Player.transform.position = item.transform.position;
        World.Run(0.3f);
        Assert.False(item.activeSelf);
        // Touching the item hides it, sets GItem to 1 and records item 0 as taken.
        Assert.Equal(1, item.GetComponent<Item>().GItem);
        Assert.Equal(new[] { 1, 0, 0 }, World.Data.itemn);
        Assert.True(icon.ClearItem.activeSelf && !icon.NotClearItem.activeSelf);

        // A death returns the item and clears the record, and the icon turns back to not
        // collected.
        stage.Player.transform.position = new Vector3(0, 0, -8);
        World.Run(0.2f);
        Assert.True(item.activeSelf);
        Assert.Equal(new[] { 0, 0, 0 }, World.Data.itemn);
        Assert.True(icon.NotClearItem.activeSelf && !icon.ClearItem.activeSelf);
    }

    [Fact]
    public void AnItemSavedBeforeIsHiddenAtStartAndShownCollectedOnPauseAndResult()
    {
        World.New();
        var stage = new Stage1Scene();
        World.Data.stage = 2;
        // Saves item 1 of stage 2 in world 0, the stage set just above.
        World.Data.save(0, 2, 1, 1);
        var icon = PauseIcon(stage.Items[1]);
        // Result icons for items 0 and 1 start with Clear hidden, so any shown Clear comes from
        // the saved data.
        var results = new[] { 0, 1 }.Select(n =>
        {
            var result = Make<ResultItem>("ResultIcon");
            result.ItemNumber = n;
            result.NotClear = new GameObject("NotClear");
            result.Clear = Hidden("Clear");
            return result;
        }).ToArray();
        World.Run(0.2f);
        Assert.False(stage.Items[1].gameObject.activeSelf);
        Assert.True(stage.Items[0].gameObject.activeSelf);
        Assert.Equal(2, stage.Items[1].ChildN);
        Assert.True(icon.ClearItem.activeSelf);
        Assert.Equal(new[] { false, true }, results.Select(r => r.Clear.activeSelf));
        Assert.Equal(new[] { true, false }, results.Select(r => r.NotClear.activeSelf));

        // The saved item's parent is hidden, so touching its child neither plays GetItemSE nor
        // records it.
        stage.Player.transform.position = stage.Items[1].ItemChild.transform.position;
        World.Run(0.3f);
        Assert.DoesNotContain("GetItemSE", World.Played(stage.Sound));
        Assert.Equal(0, World.Data.itemn[1]);
    }

    [Theory]
    [InlineData(2, true)]
    [InlineData(3, false)]
    public void TheGoalShowsTheClearTextThenFadesInTheBlackOutAndButtons(int stageNumber, bool next)
    {
        World.New();
        var stage = new Stage1Scene();
        World.Data.stage = stageNumber;
        World.Run(0.1f);
        stage.Player.transform.position = stage.Goal.transform.position;
        // Two frames at the goal show the clear text but not yet the black-out.
        World.Run(0.2f);
        Assert.Equal(1, stage.Goal.GOALNUMBER);
        Assert.True(stage.Goal.ClearText.activeSelf);
        Assert.False(stage.Goal.BlackOut.gameObject.activeSelf);

        // After 1.5 s more the black-out is mid-fade, alpha between 0.1 and 0.9, and the retry
        // button's alpha follows it.
        World.Run(1.5f);
        Assert.True(stage.Goal.BlackOut.gameObject.activeSelf);
        Assert.InRange(stage.Goal.BlackOut.color.a, 0.1f, 0.9f);
        Assert.True(stage.Goal.HomeButton.activeSelf && stage.Goal.RetryButton.activeSelf);
        // Stage 2 shows a Next button; stage 3 does not.
        Assert.Equal(next, stage.Goal.NextButton.activeSelf);
        Assert.Equal(stage.Goal.BlackOut.color.a, stage.Goal.RetryButton.GetComponent<UnityEngine.UI.Image>().color.a);
        Assert.Equal("Stage1", GameObject.Find("ResultBG").GetComponent<UnityEngine.UI.Image>().sprite.name);
    }

    [Theory]
    [InlineData("OnButtonClickRetry", "Stage1")]
    [InlineData("OnButtonClickNextStage", "Stage2")]
    [InlineData("OnButtonClickStageSelect", "StageSelectScene")]
    public void EachResultButtonLoadsItsSceneOnce(string button, string scene)
    {
        World.New();
        var stage = new Stage1Scene();
        World.Run(0.1f);
        World.Data.stage = 0;
        World.Data.itemn[2] = 1;
        // Calls the result button by name, then presses Next as well; only the first press counts,
        // so the stage advances and item 2 is cleared only when Next came first.
        typeof(ResultScene).GetMethod(button).Invoke(stage.Result, null);
        stage.Result.OnButtonClickNextStage();
        Assert.Equal(scene == "Stage2" ? 1 : 0, World.Data.stage);
        Assert.Equal(scene == "Stage2" ? 0 : 1, World.Data.itemn[2]);
        // Only one TapSE plays, and the loaded scene is the first button's.
        Assert.Equal(new[] { "TapSE" }, World.Played(stage.Sound));
        World.Run(0.1f);
        Assert.Equal(scene, Engine.LoadedScene);
    }

    [Fact]
    public void EachActionPlaysItsOwnSoundOnce()
    {
        World.New();
        var stage = new Stage1Scene();
        World.Run(0.1f);
        // An item sits at (3, 0, 0), so moving there plays GetItemSE once.
        stage.Player.transform.position = new Vector3(3, 0, 0);
        World.Run(0.2f);
        Assert.Equal(new[] { "GetItemSE" }, World.Played(stage.Sound));

        stage.Player.transform.position = new Vector3(0, 0, -8);
        // A death and 2.2 s of waiting add DeathSE and RespownSE before the pause, resume and
        // retry sounds.
        World.Run(2.2f);
        stage.Pause.PouseButton();
        stage.Resume.PouseOutButton();
        stage.Result.OnButtonClickRetry();
        Assert.Equal(new[] { "GetItemSE", "DeathSE", "RespownSE", "PauseInSE", "PauseOutSE", "TapSE" }, World.Played(stage.Sound));
    }
}
