using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void TheGoalSavesTheItemsTakenAndOneTotalDataOutlivesSceneLoads()
    {
        World.New();
        var data = World.TotalData();
        data.stageselect = 2;
        data.stage = 1;
        var goal = World.Make<goal>("goal", position: new Vector3(5, 0, 0));
        goal.gameObject.AddComponent<Collider>().isTrigger = true;
        goal.ClearText = World.Object("clear", false);
        goal.FadeStartTime = 10;
        World.Run(0.2f);
        data.itemn[0] = 1;
        data.itemn[2] = 1;
        World.Body("ball", new Vector3(5, 0, 0));
        World.Run(0.2f);

        Assert.Equal(new[] { 1, 0, 1 }, new[] { data.Load(2, 1, 0), data.Load(2, 1, 1), data.Load(2, 1, 2) });
        Assert.Equal(1, PlayerPrefs.GetInt("2_1_2", 0));
        Assert.True(goal.ClearText.activeSelf);

        Engine.RegisterScene("Stage2", () => World.TotalData());
        SceneManager.LoadSceneAsync("Stage2");
        World.Run(0.2f);
        Assert.Equal("Stage2", Engine.LoadedScene);
        Assert.Same(data, GameObject.Find("TotalData").GetComponent<TestStatic>());
        Assert.Same(data, TestStatic.Instance);

        Engine.KeysDown.Add(KeyCode.Z);
        Engine.Frame(0.1f);
        Assert.Equal(0, data.Load(2, 1, 0) + data.Load(2, 1, 2));
    }

    [Fact]
    public void KeyCSavesEveryItemAndKeyXOnlyThoseUpToTheDebugLimits()
    {
        World.New();
        var data = World.TotalData();
        data.debug_SelectStageNumber = 1;
        data.debug_StageNumber = 0;
        data.debug_ItemNumber = 2;
        Engine.KeysDown.Add(KeyCode.X);
        Engine.Frame(0.1f);
        Assert.Equal(1, data.Load(1, 0, 2));
        Assert.Equal(0, data.Load(1, 1, 0));
        Assert.Equal(0, data.Load(2, 0, 0));

        Engine.KeysDown.Add(KeyCode.C);
        Engine.Frame(0.1f);
        Assert.Equal(1, data.Load(8, 4, 2));
        Assert.Equal(0, data.Load(8, 5, 0));
    }
}
