/*
 * Drives Stage1Scene through the World helper to check the player's controls, shape change, pause,
 * death, respawn and hazard rules. Each test starts an empty world, builds the scene, sets Engine
 * axes or moves objects, advances fixed 0.1 s frames with World.Run, then asserts on object state
 * and on the sounds played. Placing the player at (0, 0, -8) is how these tests bring about a
 * death.
 */
using UnityEngine;
using Xunit;
using static SceneBase;

public class PlayerTests
{
    [Fact]
    public void TheJoystickMovesThePlayerAndTheButtonChangesBallAndShadowToSquare()
    {
        // World.New resets the Engine and clears TestStatic.Instance, so no objects, saves or data
        // object carry over from an earlier test.
        World.New();
        var stage = new Stage1Scene();
        // The stick points left and forward; the player must end with x below 0 and z above 0, and
        // y stays exactly 0, so the vertical axis drives z.
        Engine.Axes["Horizontal"] = -1;
        Engine.Axes["Vertical"] = 1;
        // 0.5 s at the default 0.1 s frame is Round(5) = 5 frames.
        World.Run(0.5f);
        var moved = stage.Player.transform.position;
        Assert.True(moved.x < 0 && moved.z > 0 && moved.y == 0);

        // The first press turns the ball into a square, changing the tag and both meshes; the
        // second press turns it back.
        stage.Control.change_button.GetComponent<PlayerCange>().CangeButton();
        Assert.Equal("square", stage.Player.tag);
        Assert.Equal("square", stage.Player.GetComponent<MeshFilter>().mesh.name);
        Assert.Equal("square", stage.Shadow.GetComponent<MeshFilter>().mesh.name);
        stage.Control.change_button.GetComponent<PlayerCange>().CangeButton();
        Assert.Equal("ball", stage.Player.tag);
        Assert.Equal("ball", stage.Shadow.GetComponent<MeshFilter>().mesh.name);

        // The stick is still held, so an unchanged position after 0.5 s shows that the pause stops
        // movement.
        stage.Pause.PouseButton();
        moved = stage.Player.transform.position;
        World.Run(0.5f);
        Assert.Equal(moved, stage.Player.transform.position);
    }

    [Fact]
    public void ADeathResetsTheSeesawAndBulletsAndRespawnsThePlayer()
    {
        World.New();
        var stage = new Stage1Scene();
        // With body: true the box has a Rigidbody, whose velocities are set below; the seesaw sits
        // at z = -20 and is the only one the controller resets.
        var seesaw = Box("seesaw", new Vector3(0, 0, -20), body: true).AddComponent<siisooContoroll>();
        stage.Control.siisoo = new[] { seesaw.gameObject };
        stage.Control.SiisooMax = 1;
        // The bullet is far from the player; the death must remove it.
        Box("bullet", new Vector3(50, 0, 0));
        // One frame lets the scene start before the seesaw is tilted and pushed, so its reset can
        // be compared with the starting pose (0, 0, -20) and identity rotation.
        World.Run(0.1f);
        seesaw.transform.rotation = Quaternion.Euler(0, 0, 20);
        seesaw.GetComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
        seesaw.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 1);
        World.Run(0.2f);
        stage.Player.transform.position = new Vector3(0, 0, -8);
        World.Run(0.1f);

        // Right after the death the player and pause button are hidden, the seesaw is back at
        // rest, a damage effect exists and only DeathSE has played.
        Assert.False(stage.Player.activeSelf);
        Assert.False(stage.Control.pouse_button.activeSelf);
        Assert.Equal(new Vector3(0, 0, -20), seesaw.transform.position);
        Assert.Equal(Quaternion.identity, seesaw.transform.rotation);
        Assert.Equal(Vector3.zero, seesaw.GetComponent<Rigidbody>().angularVelocity);
        Assert.NotNull(GameObject.Find("DamageEffect(Clone)"));
        Assert.Null(GameObject.Find("bullet"));
        Assert.Equal(new[] { "DeathSE" }, World.Played(stage.Sound));

        // After 21 more frames the player is already at the origin, the respawn point when no
        // checkpoint was touched, but stays hidden; 11 frames later the player, shadow and pause
        // button all return.
        World.Run(2.1f);
        Assert.Equal(Vector3.zero, stage.Player.transform.position);
        Assert.False(stage.Player.activeSelf);
        Assert.Null(GameObject.Find("DamageEffect(Clone)"));
        World.Run(1.1f);
        Assert.True(stage.Player.activeSelf && stage.Shadow.activeSelf && stage.Control.pouse_button.activeSelf);
    }

    /// <summary>
    /// Per the table, a ball dies on dameido and on a trigger laser but not on a solid laser; a
    /// square survives solid damage and dies on damage2 whether or not it is a trigger.
    /// </summary>
    [Theory]
    [InlineData("ball", "dameido", false, true)]
    [InlineData("ball", "laser", true, true)]
    [InlineData("ball", "laser", false, false)]
    [InlineData("square", "damage", false, false)]
    [InlineData("square", "damage2", true, true)]
    [InlineData("square", "damage2", false, true)]
    public void AHazardKillsByTheRulesOfItsTagAndThePlayersShape(string shape, string hazard, bool trigger, bool dies)
    {
        World.New();
        var stage = new Stage1Scene();
        stage.Player.tag = shape;
        Box(hazard, new Vector3(0, 0, 40), trigger: trigger);
        // One frame runs before the player is moved, so the hazard is in place when they meet.
        World.Run(0.1f);
        stage.Player.transform.position = new Vector3(0, 0, 40);
        World.Run(0.1f);
        Assert.Equal(dies, !stage.Player.activeSelf);
    }

    [Fact]
    public void AfterTheCheckpointIsTouchedThePlayerRespawnsThere()
    {
        World.New();
        var stage = new Stage1Scene();
        // The checkpoint is linked to the stage's respawn object; after it is touched, a death
        // brings the player back at z = 30, ten units past the checkpoint box.
        Box("checkpoint", new Vector3(0, 0, 20)).AddComponent<RespawnCount>().RespawnControll1 = stage.Respawn.gameObject;
        World.Run(0.1f);
        stage.Player.transform.position = new Vector3(0, 0, 20);
        World.Run(0.1f);
        stage.Player.transform.position = new Vector3(0, 0, -8);
        World.Run(2.1f);
        Assert.Equal(new Vector3(0, 0, 30), stage.Player.transform.position);
    }

    [Fact]
    public void PauseStopsTimeThePlayerAndTheFloorsAndResumeUndoesEachStep()
    {
        World.New();
        var stage = new Stage1Scene();
        // Distance 5 and speed 1 make the floor move, and it is given the pause button object.
        var floor = Make<MoveFloor>("floor");
        floor.Distance = 5;
        floor.speed = 1;
        floor.pous_button = stage.Pause.gameObject;
        Engine.Axes["Horizontal"] = 1;
        // Three frames of holding right leave both the player and the floor moving before the
        // pause.
        World.Run(0.3f);

        stage.Pause.PouseButton();
        Vector3 player = stage.Player.transform.position, moving = floor.transform.position;
        World.Run(0.5f);
        Assert.Equal(0, Time.timeScale);
        // While paused, the player's mesh486 is off, the joystick and game canvas are hidden and
        // only the pause canvas shows.
        Assert.Equal(new[] { false, false, false, true }, new[] { stage.Player.GetComponent<mesh486>().enabled,
            stage.Pause.Joystick.activeSelf, stage.Pause.GameCanvas.activeSelf, stage.Pause.PouseCanvas.activeSelf });
        Assert.Equal(player, stage.Player.transform.position);
        Assert.Equal(moving, floor.transform.position);

        // Resuming must undo each step: time runs again, the time-stop flag is cleared, the
        // canvases swap back and both the player and the floor move on.
        stage.Resume.PouseOutButton();
        World.Run(0.3f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(stage.Pause.time_stop_chack);
        Assert.Equal(new[] { true, true, true, false }, new[] { stage.Player.GetComponent<mesh486>().enabled,
            stage.Pause.Joystick.activeSelf, stage.Pause.GameCanvas.activeSelf, stage.Pause.PouseCanvas.activeSelf });
        Assert.True(stage.Player.transform.position.x > player.x);
        Assert.True(floor.transform.position.x > moving.x);
        Assert.Equal(new[] { "PauseInSE", "PauseOutSE" }, World.Played(stage.Sound));
    }
}
