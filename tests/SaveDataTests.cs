/*
 * Checks the TotalData object's save store: what the goal writes to saves and PlayerPrefs, that
 * one instance survives a scene load, and the Z, X and C debug keys. Save slots are addressed as
 * (world, stage, item).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void TheGoalSavesTheItemsTakenAndOneTotalDataOutlivesSceneLoads()
    {
        World.New();
        var stage = new Stage1Scene();
        World.Run(0.1f);
        var data = World.Data;
        // Makes world 2, stage 1 the current slot, so the goal saves under the PlayerPrefs key
        // "2_1_2" for item 2.
        data.stageselect = 2;
        data.stage = 1;
        // Only item index 2 is taken, so the goal saves {0, 0, 1}.
        stage.Player.transform.position = stage.Items[2].ItemChild.transform.position;
        World.Run(0.3f);
        stage.Player.transform.position = stage.Goal.transform.position;
        World.Run(0.2f);
        Assert.Equal(new[] { 0, 0, 1 }, new[] { data.Load(2, 1, 0), data.Load(2, 1, 1), data.Load(2, 1, 2) });
        Assert.Equal(1, PlayerPrefs.GetInt("2_1_2", 0));

        Engine.RegisterScene("Stage1", () => new Stage1Scene());
        SceneManager.LoadSceneAsync("Stage1");
        World.Run(0.2f);
        Assert.Equal("Stage1", Engine.LoadedScene);
        // After the load the same data object is still the instance, and hiding it leaves no other
        // active TotalData, so the loaded scene adds no second one.
        Assert.Same(data, TestStatic.Instance);
        data.gameObject.SetActive(false);
        Assert.Null(GameObject.Find("TotalData"));
        data.gameObject.SetActive(true);

        // Pressing Z clears the saved item.
        Engine.KeysDown.Add(KeyCode.Z);
        Engine.Frame(0.1f);
        Assert.Equal(0, data.Load(2, 1, 2));
    }

    [Fact]
    public void KeyCSavesEveryItemAndKeyXOnlyThoseUpToTheDebugLimits()
    {
        World.New();
        // A bare scene is enough to create the TotalData object that World.Data looks up.
        new SceneBase();
        var data = World.Data;
        data.debug_SelectStageNumber = 1;
        data.debug_ItemNumber = 2;
        Engine.KeysDown.Add(KeyCode.X);
        Engine.Frame(0.1f);
        // With debug limits of world 1 and item 2, X saves (1, 0, 2) but not (1, 1, 0) or anything
        // in world 2.
        Assert.Equal(new[] { 1, 0, 0 }, new[] { data.Load(1, 0, 2), data.Load(1, 1, 0), data.Load(2, 0, 0) });

        Engine.KeysDown.Add(KeyCode.C);
        Engine.Frame(0.1f);
        // C saves everything up to (8, 4, 2) but not (8, 5, 0), so its range ends at world 8,
        // stage 4, item 2.
        Assert.Equal(new[] { 1, 0 }, new[] { data.Load(8, 4, 2), data.Load(8, 5, 0) });
    }
}
