/*
 * Checks the stage select screens: the sliding world panels of StageSelectScene, the StageSwich
 * canvases, the item total pages of TotalItam, the StageItemRender item pages and the stage and
 * back buttons. World.SaveItems(n) marks the first n items saved, 15 per world, which decides
 * which worlds are open.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static SceneBase;

public class SelectTests
{
    /// <summary>
    /// Gives the x position of each world panel; the panel on screen sits at 0 and neighbours are
    /// 2000 apart.
    /// </summary>
    static float[] Panels(StageSelectScene scene) => scene.Select.Canvas1.Select(p => p.transform.position.x).ToArray();

    [Fact]
    public void ClickLeftSlidesToTheNextWorldOnlyWhenEnoughItemsAreSaved()
    {
        World.New();
        var scene = new StageSelectScene();
        // Three saved items open world 1 but not world 2.
        World.SaveItems(3);
        World.Run(0.1f);
        // From the first world a right click does not move the panels or leave Push set.
        scene.Select.ClickRight();
        World.Run(0.5f);
        Assert.Equal(0, Panels(scene)[0]);
        Assert.False(scene.Select.Push);

        scene.Select.ClickLeft();
        // 2.5 s is long enough for the slide to finish, leaving panels at -2000, 0 and 2000 and
        // storing world 1 as the chosen one.
        World.Run(2.5f);
        Assert.Equal(new float[] { -2000, 0, 2000 }, Panels(scene).Take(3));
        Assert.Equal(1, scene.Select.SelectN);
        Assert.Equal(1, World.Data.stageselect);

        // World 2 is still locked, so panel 1 stays on screen; each of the four clicks still plays
        // TapSE.
        scene.Select.ClickLeft();
        World.Run(0.5f);
        Assert.Equal(0, Panels(scene)[1]);
        Assert.Equal(new[] { "TapSE", "TapSE", "TapSE", "TapSE" }, World.Played(scene.Sound));
    }

    [Fact]
    public void TheLastWorldIsRestoredAtStartAndASelectJumpFromAfarArrives()
    {
        World.New();
        var scene = new StageSelectScene();
        // All 135 items are saved, and world 5 was the last chosen, so at start panel 5 is on
        // screen and panel 8 is three panels right at 6000.
        World.SaveItems(135);
        World.Data.stageselect = 5;
        World.Run(0.1f);
        Assert.Equal(0, Panels(scene)[5]);
        Assert.Equal(6000, Panels(scene)[8]);
        Assert.Equal(5, scene.Select.SelectN);

        // A jump four panels away must arrive within 3 s, with panel 1 at 0 and its neighbours
        // past 1000 to either side.
        scene.Select.Select2();
        World.Run(3);
        Assert.Equal(0, Panels(scene)[1]);
        Assert.True(Panels(scene)[0] < -1000 && Panels(scene)[2] > 1000);
        Assert.Equal(1, World.Data.stageselect);
        Assert.False(scene.Select.Push);
    }

    /// <summary>
    /// Builds a standalone StageSwich with nine hidden canvases and every GameObject field hidden.
    /// Worlds 2 to 9 need 3 × (world - 1) saved items, so world 2 needs 3, world 3 needs 6 and
    /// world 9 needs 24, and each gets its own locked marker.
    /// </summary>
    static StageSwich Canvases(int saved)
    {
        new SceneBase();
        World.SaveItems(saved);
        var swich = Make<StageSwich>("StageSwich");
        swich.SelectCanvas = Enumerable.Range(0, 9).Select(i => new GameObject("Canvas" + i)).ToArray();
        World.SetObjects(swich, false);
        for (int world = 2; world <= 9; world++)
        {
            World.Set(swich, "GoStageSelect" + world, 3 * (world - 1));
            World.Set(swich, "NotSelectButton" + world, new GameObject("Locked" + world));
        }
        World.Run(0.1f);
        return swich;
    }

    [Fact]
    public void CanvasesUnlockWorldsBySavedItemsAndRefuseALockedOne()
    {
        World.New();
        // Four items unlock world 2 (needs 3) but not world 3 (needs 6).
        var swich = Canvases(4);
        Assert.Equal(4, swich.TotalLoad);
        Assert.True(swich.SelectButton2.activeSelf && !swich.NotSelectButton2.activeSelf);
        Assert.True(!swich.SelectButton3.activeSelf && swich.NotSelectButton3.activeSelf);

        // Index 2 is locked, so the second right click and SelectStage3 both leave the selection
        // on index 1, the only active canvas.
        swich.ClickRight();
        swich.ClickRight();
        swich.SelectStage3();
        World.Run(0.1f);
        Assert.Equal(1, World.Data.stageselect);
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, 9).Where(i => swich.SelectCanvas[i].activeSelf));
        // The selection ends at 0 rather than wrapping to locked index 8.
        swich.ClickLeft();
        swich.ClickLeft();
        Assert.Equal(0, swich.Stageselect);
    }

    [Fact]
    public void CanvasesWrapAroundFromTheLastWorldToTheFirstAndBack()
    {
        World.New();
        // Sixty items pass every threshold, so stepping right from the last world wraps to 0 and
        // stepping left wraps back to 8.
        var swich = Canvases(60);
        Assert.Equal(60, swich.TotalLoad);
        swich.SelectStage9();
        swich.ClickRight();
        Assert.Equal(0, swich.Stageselect);
        swich.ClickLeft();
        Assert.Equal(8, swich.Stageselect);
        Assert.True(swich.SelectCanvas[8].activeSelf && !swich.SelectCanvas[0].activeSelf);
    }

    [Theory]
    [InlineData(7, "NEXT 7/9", 2, false)]
    [InlineData(135, "NEXT 135/120", 7, true)]
    public void TheItemTotalOpensThePagesItReachesAndShowsTheNextThreshold(int saved, string text, int open, bool complete)
    {
        World.New();
        var scene = new StageSelectScene();
        World.SaveItems(saved);
        World.Run(0.1f);
        Assert.Equal(text, scene.Total.ItemTotal.text);
        // Reads OpenScene2 to OpenScene8 by reflection, since Range(2, 7) covers pages 2 through
        // 8.
        Assert.Equal(open, Enumerable.Range(2, 7).Count(page => ((GameObject)typeof(TotalItam).GetField("OpenScene" + page).GetValue(scene.Total)).activeSelf));
        Assert.Equal(7 - open, Enumerable.Range(2, 7).Count(page => ((GameObject)typeof(TotalItam).GetField("NotOpenScene" + page).GetValue(scene.Total)).activeSelf));
        Assert.Equal(complete, scene.Total.text1.activeSelf);
        Assert.Equal(!complete, scene.Total.text.activeSelf);
    }

    [Fact]
    public void SavedItemsShowAsCollectedOnThePageAndForTheChosenStage()
    {
        World.New();
        var scene = new StageSelectScene();
        var page = Make<StageItemRender>("Page2");
        page.StageSelectNumber = 1;
        World.SetObjects(page);
        // The page names use one-based stage and item, so slot (1, 4, 2) shows as Stage5on3.
        World.Data.save(1, 0, 0, 1);
        World.Data.save(1, 4, 2, 1);
        World.Data.save(1, 2, 1, 1);
        World.Data.stageselect = 1;
        World.Data.stage = 2;
        World.Run(0.1f);
        Assert.True(page.ClearItemStage1on1.activeSelf && !page.NotClearItemStage1on1.activeSelf);
        Assert.True(page.ClearItemStage5on3.activeSelf && !page.NotClearItemStage5on3.activeSelf);
        // Stage 3, item 2 is saved while stage 1, item 2 is not.
        Assert.True(page.ClearItemStage3on2.activeSelf && page.NotClearItemStage1on2.activeSelf);
        // For the chosen stage 2 of world 1, only item index 1 is saved.
        Assert.Equal(new[] { false, true, false }, scene.Icons.Select(icon => icon.Clear.activeSelf));
        Assert.Equal(new[] { true, false, true }, scene.Icons.Select(icon => icon.NotClear.activeSelf));
    }

    [Fact]
    public void TheStageButtonClearsTheItemsSetsTheStageAndLoadsItsSceneOnce()
    {
        World.New();
        var scene = new StageSelectScene();
        scene.Stage1Button.S = 3;
        World.Run(0.1f);
        World.Data.itemn = new[] { 1, 1, 1 };
        // The first click clears the items taken and sets the stage; the second click changes
        // nothing but still plays its sound.
        scene.Stage1Button.OnButtonClicked();
        Assert.Equal(new[] { 0, 0, 0 }, World.Data.itemn);
        Assert.Equal(3, World.Data.stage);
        World.Data.itemn[0] = 1;
        scene.Stage1Button.OnButtonClicked();
        Assert.Equal(1, World.Data.itemn[0]);
        Assert.Equal(new[] { "SelectStageSE", "SelectStageSE" }, World.Played(scene.Sound));
        // Only one Stage1 load follows the two clicks.
        World.Run(0.1f);
        Assert.Equal("Stage1", Engine.LoadedScene);
    }

    [Fact]
    public void TheBackButtonsLoadTheirSelectScenes()
    {
        World.New();
        // StageSelect1 loads StageSelectScene, while StageSelect2 loads the scene StageSelect2.
        Make<StageSelect1>("Back").Push();
        World.Run(0.1f);
        Assert.Equal("StageSelectScene", Engine.LoadedScene);
        Make<StageSelect2>("Back").OnButtonClicked();
        World.Run(0.1f);
        Assert.Equal("StageSelect2", Engine.LoadedScene);
    }
}
