/*
 * Tests for the gimmick scripts, run in small worlds built from the SceneBase helpers rather than
 * from full scenes. Each test starts with World.New, places boxes with tags, bodies and triggers,
 * drives frames with World.Run or Engine.Frame, and then asserts on positions, angles, velocities
 * or whether an object still exists. Contacts come from the engine's box overlap, so at least one
 * of the two touching objects needs a Rigidbody. The Courses helper reduces a value's
 * frame-by-frame changes to a short pattern string, so a movement cycle can be checked whatever
 * the length of each phase.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static SceneBase;

public class GimmickTests
{
    [Fact]
    public void EachTurnButtonTurnsTheViewAQuarterTurnAgainAndAgainAndTheCameraFollows()
    {
        // The test expects a right turn cut short halfway by a left turn to end at 270. From
        // there, each full left turn adds 90 (270, 360, 90), a right turn takes the view back, and
        // a final left turn at small 0.02 s frames still ends exactly at 90.
        World.New();
        var rig = Make<Cameraidou>("CameraRig");
        World.Set(rig, "rotateTime", 0.5f);
        rig.Rotate = new GameObject("Rotate").transform;
        var player = Box("ball", new Vector3(1, 0, 0), body: true);
        player.GetComponent<Rigidbody>().velocity = new Vector3(2, 0, 1);
        var camera = Make<FollowPlayer>("Camera", new Vector3(1, 5, -10));
        camera.targetBall = player.transform;
        float Angle() => rig.Rotate.eulerAngles.y;

        rig.OnStartButtonClickedRight();
        World.Run(0.25f, 0.125f);
        rig.OnButtonClickedLeft();
        World.Run(0.25f, 0.125f);
        Assert.Equal(270, Angle(), 2);
        rig.OnButtonClickedLeft();
        World.Run(0.5f, 0.125f);
        // The remainder maps a 360 or 359.99 reading to about 0, so either form of a full turn
        // passes.
        Assert.Equal(0, Math.IEEERemainder(Angle(), 360), 2);
        rig.OnButtonClickedLeft();
        World.Run(0.5f, 0.125f);
        Assert.Equal(90, Angle(), 2);
        rig.OnStartButtonClickedRight();
        World.Run(0.5f, 0.125f);
        Assert.Equal(0, Math.IEEERemainder(Angle(), 360), 2);
        rig.OnButtonClickedLeft();
        World.Run(0.6f, 0.02f);
        Assert.Equal(90, Angle(), 2);

        // The runs above add up to 2.6 s, so a body moving at 2 units per second from x = 1 ends
        // near x = 6.2, while the camera must keep its starting offset of (0, 5, -10).
        var offset = camera.transform.position - player.transform.position;
        Assert.True(player.transform.position.x > 3);
        Assert.Equal(0, offset.x, 3);
        Assert.Equal(5, offset.y, 3);
        Assert.Equal(-10, offset.z, 3);
    }

    /// <summary>Each value's course over the frames: + rising, - falling, 0 holding, each run once.</summary>
    static string[] Courses(Func<float>[] reads, int frames)
    {
        var courses = reads.Select(read => "").ToArray();
        for (int frame = 0; frame < frames; frame++)
        {
            var before = reads.Select(read => read()).ToArray();
            Engine.Frame(0.1f);
            for (int i = 0; i < reads.Length; i++)
            {
                float step = reads[i]() - before[i];
                char mark = Math.Abs(step) < 1e-3 ? '0' : step > 0 ? '+' : '-';
                if (!courses[i].EndsWith(mark)) courses[i] += mark;
            }
        }
        return courses;
    }

    [Fact]
    public void MovingGimmicksGoOutHoldComeBackHoldAndRepeatButNotWhilePaused()
    {
        World.New();
        // One pause button is shared by every gimmick, so setting its flag later freezes them all
        // at once.
        var pause = Make<Pouse>("PauseButton").gameObject;
        var floor = Make<MoveFloor>("MoveFloor");
        (floor.Distance, floor.speed, floor.StopTime, floor.pous_button) = (1, 1, 0.5f, pause);
        var lift = Make<UpDown>("UpDown");
        (lift.Distance, lift.speed, lift.StopTime, lift.pouse_button) = (1, 1, 0.5f, pause);
        var table = Make<RotateTable>("RotateTable");
        table.transform.eulerAngles = new Vector3(0, 10, 0);
        (table.angleset, table.speed, table.StopTime, table.pous_button) = (3, 10, 0.5f, pause);
        var tablePastTurn = Make<RotateTable>("RotateTable");
        // A table starting at 358 must cross the 0/360 boundary. The read below uses IEEERemainder
        // so that 358 reads as -2 and the crossing is not mistaken for a fall.
        tablePastTurn.transform.eulerAngles = new Vector3(0, 358, 0);
        (tablePastTurn.angleset, tablePastTurn.speed, tablePastTurn.StopTime, tablePastTurn.pous_button) = (3, 10, 0.5f, pause);
        var tableZ = Make<RotateTabeleZ>("RotateTabeleZ");
        tableZ.transform.eulerAngles = new Vector3(0, 0, 10);
        (tableZ.time_time, tableZ.speed, tableZ.StopTime, tableZ.pous_button) = (1, 10, 0.5f, pause);
        var tableX = Make<RotateTabelwX>("RotateTabelwX");
        tableX.transform.eulerAngles = new Vector3(10, 0, 0);
        (tableX.time_time, tableX.speed, tableX.StopTime, tableX.pous_button) = (1, 10, 0.5f, pause);
        var spinner = Make<around>("around");
        (spinner.speed, spinner.pous_button) = (5, pause);
        var reads = new Func<float>[] { () => floor.transform.position.x, () => lift.transform.position.y,
            () => table.transform.localEulerAngles.y, () => tableZ.transform.eulerAngles.z,
            () => tableX.transform.eulerAngles.x, () => spinner.transform.eulerAngles.y,
            () => MathF.IEEERemainder(tablePastTurn.transform.localEulerAngles.y, 360) };

        var courses = Courses(reads, 40);
        // Every course except index 5, the around spinner, must begin with out, hold, back, hold,
        // out. The spinner must only ever rise.
        Assert.All(courses.Take(5).Concat(courses.Skip(6)), course => Assert.StartsWith("+0-0+", course));
        Assert.Equal("+", courses[5]);

        pause.GetComponent<Pouse>().time_stop_chack = true;
        // With the pause flag set, every value must hold for five more frames.
        Assert.All(Courses(reads, 5), course => Assert.Equal("0", course));
    }

    /// <summary>
    /// Box names each object after its tag, so renaming lets Find tell apart two objects that share
    /// a tag.
    /// </summary>
    static GameObject Named(string name, GameObject o)
    {
        o.name = name;
        return o;
    }

    [Fact]
    public void TheFallingFloorFallsUnderTheSquareOnlyAndComesBack()
    {
        World.New();
        // The floor is 4 × 1 × 4 and sits 0.9 below a size-1 box at the origin, so they touch; as
        // a kinematic body, the engine does not move it.
        var floor = Make<FallFloor>("FallFloor", new Vector3(0, -0.9f, 0));
        (floor.delay, floor.risettime) = (0.2f, 1);
        floor.gameObject.AddComponent<Collider>().size = new Vector3(4, 1, 4);
        floor.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        var ball = Box("ball", Vector3.zero, body: true);
        World.Run(0.5f);
        Assert.Equal(-0.9f, floor.transform.position.y);
        ball.transform.position = new Vector3(20, 0, 0);
        var square = Box("square", Vector3.zero, body: true);
        World.Run(0.5f);
        // Once the floor is no longer kinematic, its Rigidbody falls under gravity, because
        // useGravity keeps its default of true.
        Assert.False(floor.GetComponent<Rigidbody>().isKinematic);
        Assert.True(floor.transform.position.y < -0.9f);
        square.transform.position = new Vector3(-20, 0, 0);
        World.Run(0.6f);
        // After a short touch on the sunken floor and a full second away, the floor must again be
        // back at its start and kinematic.
        square.transform.position = floor.transform.position;
        World.Run(0.1f);
        square.transform.position = new Vector3(-20, 0, 0);
        World.Run(1);
        Assert.Equal(new Vector3(0, -0.9f, 0), floor.transform.position);
        Assert.True(floor.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void TheConveyorCarriesABodyAlongItsForward()
    {
        World.New();
        var conveyor = Make<Move>("Conveyor");
        World.Set(conveyor, "m_moveSpeed", 2f);
        // Turned 90 degrees about y, so the conveyor's forward is +x. At speed 2 for 1 s the ball
        // should move about 2 along x; the range allows for frame steps.
        conveyor.transform.rotation = Quaternion.Euler(0, 90, 0);
        conveyor.gameObject.AddComponent<Collider>().size = new Vector3(20, 1, 20);
        var body = Box("ball", Vector3.zero, body: true);
        World.Run(1);
        Assert.InRange(body.transform.position.x, 1.7f, 2.1f);
        Assert.Equal(0, body.transform.position.z, 3);
    }

    [Fact]
    public void TheWindLiftsBallAndRingButNotTheSquare()
    {
        World.New();
        Box("wind", Vector3.zero, 10, trigger: true).AddComponent<WindScript>();
        var lifted = new[] { "ball", "ring", "square" }.Select(tag => Box(tag, Vector3.zero, body: true)).ToArray();
        World.Run(0.5f);
        Assert.Equal(new[] { true, true, false }, lifted.Select(o => o.GetComponent<Rigidbody>().velocity.y > 0));
    }

    [Fact]
    public void ABulletDiesOnAHitAndOnTriggersButPassesLasers()
    {
        // The laser is a trigger at bullet1's start and must not destroy it. bullet2 starts on a
        // damage trigger and must be gone. A solid wall at x = 10 then destroys bullet1, since the
        // bullet's own body makes the contact count.
        World.New();
        Box("laser", new Vector3(0, 0, 0), trigger: true);
        Box("wall", new Vector3(10, 0, 0));
        Box("damage", new Vector3(20, 0, 0), trigger: true);
        var bullet = Named("bullet1", Box("bullet", Vector3.zero, body: true));
        bullet.AddComponent<DestroyBullet>();
        Named("bullet2", Box("bullet", new Vector3(20, 0, 0), body: true)).AddComponent<DestroyBullet>();
        World.Run(0.2f);
        Assert.NotNull(GameObject.Find("bullet1"));
        Assert.Null(GameObject.Find("bullet2"));
        bullet.transform.position = new Vector3(10, 0, 0);
        World.Run(0.1f);
        Assert.Null(GameObject.Find("bullet1"));
    }

    /// <summary>
    /// Each row gives the script, the hazard's tag, whether the hazard is a trigger, and whether
    /// the object should be destroyed. For example, SampleSquare survives damage of either kind but
    /// not damage2.
    /// </summary>
    [Theory]
    [InlineData("destroye_ring", "Fire", true, true)]
    [InlineData("destroye_ring", "damage", true, false)]
    [InlineData("SampleBall", "damage", false, true)]
    [InlineData("SampleBall", "damage2", true, true)]
    [InlineData("SampleSquare", "damage", false, false)]
    [InlineData("SampleSquare", "damage2", true, true)]
    [InlineData("SampleSquare", "damage2", false, true)]
    public void RingsAndSamplesDieOnlyByTheHazardsOfTheirKind(string script, string hazard, bool trigger, bool dies)
    {
        World.New();
        Box(hazard, Vector3.zero, trigger: trigger);
        var thing = Box("thing", Vector3.zero, body: true);
        // AddComponent is generic, so the script type is looked up by name and added through
        // reflection.
        thing.GetType().GetMethod("AddComponent").MakeGenericMethod(Type.GetType(script + ", Assembly-CSharp")).Invoke(thing, null);
        World.Run(0.2f);
        // Find skips destroyed objects, so a null result means the script destroyed the object.
        Assert.Equal(dies, GameObject.Find("thing") == null);
    }
}
