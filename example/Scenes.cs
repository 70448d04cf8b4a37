// The scenes that the start plays, made as a Unity scene holds them: the objects, their components
// and the fields that the scene would set. Engine scenes are not written; art is a blank placeholder.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>What every scene holds: the save data and the sound player.</summary>
public class SceneBase
{
    /// <summary>
    /// The AudioSource on the PlaySE object. Play_SE looks up the AudioSource on its own object, so
    /// every clip it plays is recorded in this source's played list.
    /// </summary>
    public readonly AudioSource Sound;

    public SceneBase()
    {
        // Made before anything else in the scene, with three state slots, one for each item that
        // Stage1Scene places (ItemN 0 to 2).
        Make<TestStatic>("TotalData").itemn = new int[3];
        var se = Make<Play_SE>("PlaySE");
        // Every AudioClip field of Play_SE gets a clip named after the field, so the sound lists
        // that Program prints read as field names, for example GetItemSE.
        foreach (var field in typeof(Play_SE).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
            field.SetValue(se, new AudioClip { name = field.Name });
        Sound = se.gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Returns the component the new object already has, if any. Every GameObject is created with a
    /// Transform, so Make&lt;Transform&gt; returns that one instead of adding a second.
    /// </summary>
    public static T Make<T>(string name, Vector3 position = default, string tag = "Untagged") where T : Component, new()
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = position;
        return o.GetComponent<T>() ?? o.AddComponent<T>();
    }

    /// <summary>
    /// An inactive object is not live, so the engine gives its scripts no Awake, Start or Update
    /// until SetActive(true) is called.
    /// </summary>
    public static GameObject Hidden(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    /// <summary>An object with a box collider, and a body without gravity where it moves.</summary>
    public static GameObject Box(string tag, Vector3 position, float size = 1, bool trigger = false, bool body = false)
    {
        // The tag also serves as the object's name. The engine reports a contact only when at
        // least one of the two boxes has a Rigidbody, so boxes without a body meet only moving
        // bodies.
        var o = Make<Collider>(tag, position, tag);
        o.size = new Vector3(size, size, size);
        o.isTrigger = trigger;
        // Without gravity, a body stays at y = 0 with the boxes it should touch. For size-1 boxes,
        // contact needs a height gap under 1, which a fall would soon exceed.
        if (body) o.gameObject.AddComponent<Rigidbody>().useGravity = false;
        return o.gameObject;
    }
}

public class StageSelectScene : SceneBase
{
    public readonly HorizontalSelect Select;
    public readonly TotalItam Total;
    public readonly Stage Stage1Button;
    public readonly StageSelectItem[] Icons = new StageSelectItem[3];

    public StageSelectScene()
    {
        Total = Make<TotalItam>("ItemTotal");
        Total.ItemTotal = Make<Text>("TotalText");
        int threshold = 0;
        // Each int field receives the next multiple of 3 (3, then 6, then 9), in the order
        // reflection lists the fields.
        foreach (var field in typeof(TotalItam).GetFields())
        {
            if (field.FieldType == typeof(int)) field.SetValue(Total, threshold += 3);
            if (field.FieldType == typeof(GameObject))
            {
                var page = new GameObject(field.Name);
                // Pages whose names start with Open, and the page named text1, start hidden; every
                // other page starts shown.
                page.SetActive(!field.Name.StartsWith("Open") && field.Name != "text1");
                field.SetValue(Total, page);
            }
        }

        Select = Make<HorizontalSelect>("SelectRender");
        Select.speed = 1000;
        Select.CanvasNumber = 8;
        Select.ItemTotal = Total.gameObject;
        // Nine world pages, index 0 to 8, spaced 2000 apart on x: World1 at 0, World3 at 4000,
        // World9 at 16000.
        Select.Canvas1 = new GameObject[9];
        for (int i = 0; i <= 8; i++)
            Select.Canvas1[i] = Make<Transform>("World" + (i + 1), new Vector3(2000 * i, 0, 0)).gameObject;

        Stage1Button = Make<Stage>("Stage1Button");
        Stage1Button.SceneStageNumber = 1;
        Stage1Button.S = 0;

        // Icon i shows item i. Clear starts hidden and NotClear shown, and Program reads
        // Clear.activeSelf to report an item as collected.
        for (int i = 0; i <= 2; i++)
        {
            Icons[i] = Make<StageSelectItem>("Icon" + i);
            Icons[i].Itemnumber = i;
            Icons[i].NotClear = new GameObject("NotClear" + i);
            Icons[i].Clear = Hidden("Clear" + i);
        }
    }
}

public class Stage1Scene : SceneBase
{
    public readonly GameObject Player, Shadow;
    public readonly PlayerContoroll1 Control;
    public readonly RespownContoroll1 Respawn;
    public readonly ItemPrent[] Items = new ItemPrent[3];
    public readonly goal Goal;
    public readonly ResultScene Result;
    public readonly Pouse Pause;
    public readonly PouseOut Resume;

    public Stage1Scene()
    {
        // The player and its shadow share the same two Mesh objects. mesh4860 compares meshes by
        // reference, so the shadow follows the player's shape only while the meshes are shared.
        Mesh ball = new Mesh { name = "ball" }, square = new Mesh { name = "square" };
        // The player starts with the ball tag; mesh486.Cange switches the tag between ball and
        // square.
        Player = Box("ball", Vector3.zero, body: true);
        Player.AddComponent<MeshFilter>().mesh = ball;
        var move = Player.AddComponent<mesh486>();
        move.BallMesh = ball;
        move.SquareMesh = square;
        move.speed = 4;
        Shadow = new GameObject("Shadow");
        Shadow.AddComponent<MeshFilter>().mesh = ball;
        var shadow = Shadow.AddComponent<mesh4860>();
        shadow.BallMesh = ball;
        shadow.SquareMesh = square;

        var change = Make<PlayerCange>("ChangeButton");
        change.Player = Player;
        change.Player_shadow = Shadow;
        Pause = Make<Pouse>("PauseButton");
        Pause.Player = Player;
        // Pause and resume are given the same joystick, canvases and pause canvas, so each acts on
        // the objects the other one shows or hides.
        Pause.Joystick = new GameObject("Joystick");
        Pause.GameCanvas = new GameObject("GameCanvas");
        Pause.PouseCanvas = Hidden("PauseCanvas");
        Resume = Make<PouseOut>("ResumeButton");
        Resume.Player = Player;
        Resume.Joystick = Pause.Joystick;
        Resume.GamaCanvas = Pause.GameCanvas;
        Resume.PouseCanvas = Pause.PouseCanvas;
        Resume.pousu_button = Pause.gameObject;

        Respawn = Make<RespownContoroll1>("Respawn");
        Respawn.Player = Player;
        // Two respawn points: Start at the origin and Checkpoint at z = 30.
        Respawn.respawn = new[] { Make<Transform>("Start"), Make<Transform>("Checkpoint", new Vector3(0, 0, 30)) };
        var effect = Engine.Prefab("DamageEffect");
        effect.AddComponent<ParticleSystem>();
        effect.AddComponent<Destroyeffect>();
        Control = Player.AddComponent<PlayerContoroll1>();
        Control.RespawnControll = Respawn.gameObject;
        Control.PlayerShadow = Shadow;
        // Empty because this stage has no seesaws.
        Control.siisoo = new GameObject[0];
        Control.damage_prefab = effect;
        Control.change_button = change.gameObject;
        Control.pouse_button = Pause.gameObject;
        Control.jyoistick = Pause.Joystick;
        // A damage box at z = -8. Program's run pushes only along x at z = 0, where a contact
        // would need a z gap under 1, so that run never reaches it.
        Box("damage", new Vector3(0, 0, -8));

        // A 2-unit trigger at x = 8. With the player's half-size of 0.5, contact begins once the
        // player's centre passes x = 6.5.
        Goal = Box("goal", new Vector3(8, 0, 0), 2, trigger: true).AddComponent<goal>();
        Goal.StageNumber = 1;
        Goal.FadeStartTime = 1;
        Goal.FadeTime = 1;
        // Starts hidden and fully transparent; Program waits until the alpha reaches 1.
        Goal.BlackOut = Hidden("BlackOut").AddComponent<Image>();
        Goal.BlackOut.color = new Color(0, 0, 0, 0);
        Goal.ClearText = Hidden("ClearText");
        Result = Make<ResultScene>("Result");
        Goal.HomeButton = Hidden("StageSelectButton");
        Goal.RetryButton = Hidden("RetryButton");
        Goal.NextButton = Hidden("NextButton");
        foreach (var button in new[] { Goal.HomeButton, Goal.RetryButton, Goal.NextButton })
            button.AddComponent<Image>();
        var background = Make<ResutBG>("ResultBG");
        background.Image = background.gameObject.AddComponent<Image>();
        background.StageImage = new[] { new Sprite { name = "Stage1" } };

        // Item 0 lies on the player's path along x and is touched for x between 2 and 4. Items 1
        // and 2 lie along z, so a run along x takes only item 0.
        var places = new[] { new Vector3(3, 0, 0), new Vector3(0, 0, 6), new Vector3(0, 0, 12) };
        for (int i = 0; i <= 2; i++)
        {
            var item = Box("item", places[i], trigger: true).AddComponent<Item>();
            item.ItemN = i;
            Items[i] = Make<ItemPrent>("Item" + i);
            Items[i].ItemChild = item.gameObject;
            // Placed under its ItemPrent, so hiding the parent also takes the item out of play;
            // the item's position stays in world space.
            item.transform.parent = Items[i].transform;
            Items[i].Player = Player;
            Items[i].Goal = Goal.gameObject;
        }
    }
}
