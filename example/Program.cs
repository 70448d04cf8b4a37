// The start: does the host's part with the engine stand-in, as the scenes and the Unity engine
// would, and plays a stage from the stage-select screen, printing what the scripts did.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Each frame advances 0.05 s, so Run's cap of 200 frames comes to 10 s of play.
    /// </summary>
    const float FrameTime = 0.05f;
    static StageSelectScene select;
    static Stage1Scene stage;

    public static void Main()
    {
        // A builder runs when a load takes effect at the end of a frame and stores the new scene
        // in its field for the later steps. Loading the same scene again replaces the field, as
        // happens when Stage1 returns to the stage-select screen.
        Engine.RegisterScene("StageSelectScene", () => select = new StageSelectScene());
        Engine.RegisterScene("Stage1", () => stage = new Stage1Scene());
        SceneManager.LoadSceneAsync("StageSelectScene");
        // The select null check comes first because the field is set only once the load finishes
        // at the end of the first frame.
        Run(() => select != null && select.Total.ItemTotal.text != null);
        Report("the stage-select screen", select.Sound);

        // Kept before leaving the scene: the next scene brings its own AudioSource, so only this
        // one holds what the button played.
        var sound = select.Sound;
        select.Stage1Button.OnButtonClicked();
        Run(() => Engine.LoadedScene == "Stage1");
        Report("tapped the Stage 1 button", sound);

        // mesh486 pushes the ball by this axis every frame. With speed 4 and 0.05 s frames, its
        // velocity grows by 0.2 per frame along x, carrying it past item 0 at x = 3 to the goal at
        // x = 8.
        Engine.Axes["Horizontal"] = 1;
        Run(() => stage.Goal.GOALNUMBER == 1);
        // Set back to zero so the following runs add no more push.
        Engine.Axes["Horizontal"] = 0;
        Report("rolled right into item 0 and the goal", stage.Sound);

        Run(() => stage.Goal.BlackOut.color.a >= 1);
        Console.WriteLine($"black-out alpha {stage.Goal.BlackOut.color.a:0.##}; buttons: stage select {stage.Goal.HomeButton.activeSelf}, retry {stage.Goal.RetryButton.activeSelf}, next {stage.Goal.NextButton.activeSelf}");

        sound = stage.Sound;
        stage.Result.OnButtonClickStageSelect();
        Run(() => Engine.LoadedScene == "StageSelectScene");
        // After the load, the wait goes on until the first icon's Clear object is shown.
        Run(() => select.Icons[0].Clear.activeSelf);
        Report("tapped the stage-select button", sound);
    }

    /// <summary>Runs frames until the condition holds, ten seconds at most.</summary>
    static void Run(Func<bool> until)
    {
        for (int i = 0; i < 200; i++)
        {
            Engine.Frame(FrameTime);
            if (until()) return;
        }
        throw new InvalidOperationException("the run did not get there");
    }

    static void Report(string step, AudioSource sound)
    {
        var data = GameObject.Find("TotalData").GetComponent<TestStatic>();
        var saved = new List<string>();
        // Checks all 9 × 5 × 3 = 135 slots and lists, as w_s_i, each one where Load gives 1.
        for (int w = 0; w <= 8; w++)
            for (int s = 0; s <= 4; s++)
                for (int i = 0; i <= 2; i++)
                    if (data.Load(w, s, i) == 1) saved.Add(w + "_" + s + "_" + i);
        Console.WriteLine($"== {step} (t = {Engine.time:0.00} s)");
        Console.WriteLine($"scene: {Engine.LoadedScene}");
        Console.WriteLine($"sounds: {string.Join(", ", sound.played.Select(c => c.name))}");
        Console.WriteLine($"saved items: {(saved.Count == 0 ? "none" : string.Join(", ", saved))}");
        // The stage's items are live only while Stage1 is loaded; on any other scene, the select
        // screen's total and icons are printed instead.
        if (Engine.LoadedScene == "Stage1")
            Console.WriteLine("items: " + string.Join(", ", stage.Items.Select((p, i) =>
                $"{i} {(p.ItemChild.activeSelf ? "in place" : "taken")} (state {data.itemn[i]})")));
        else
            Console.WriteLine($"total: {select.Total.ItemTotal.text}; icons: " +
                string.Join(", ", select.Icons.Select(icon => icon.Clear.activeSelf ? "collected" : "not collected")));
    }
}
