/*
 * Checks the player's movement rules on a player that the constructor builds fresh for each test,
 * with ground, water or a ladder added as a test needs. Input is faked before frames run, then
 * velocity, gravity scale, facing (the sign of localScale.x), collider state and the animator's
 * Speed are compared with expected values.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Run and face, jump and land, crouch, swim, climb.
public class PlayerTests : SceneTest
{
    readonly GameObject player;
    readonly Rigidbody2D body;

    public PlayerTests()
    {
        player = Scenes.Player();
        body = player.GetComponent<Rigidbody2D>();
    }

    [Fact]
    public void RunsTowardTenTimesHisMoveAndFacesTheWayHeRuns()
    {
        Scenes.Ground(0, -1, 100);
        Input.SetAxisRaw("Horizontal", 1);
        Frames(3);
        // After three frames the speed is still rising, so only a range is checked, and Speed is
        // the input 1 times the run speed 40.
        Assert.InRange(body.velocity.x, 1f, 7f);
        Assert.True(player.transform.localScale.x > 0);
        Assert.Equal(40, player.GetComponent<Animator>().GetFloat("Speed"));
        Frames(50);
        // The settled speed is 40 per fixed step times 10, e.g. 40 * 0.02 * 10 = 8 for a 0.02 s
        // step.
        Assert.Equal(40 * Time.fixedDeltaTime * 10, body.velocity.x, 2);

        Input.SetAxisRaw("Horizontal", -1);
        Frames(2);
        Assert.True(player.transform.localScale.x < 0);
    }

    [Fact]
    public void JumpsFromTheGroundAfterLanding()
    {
        Scenes.Ground(0, -1, 100);
        var controller = player.GetComponent<CharacterController2D>();
        int landings = 0;
        controller.OnLandEvent.AddListener(() => landings++);
        Frames(2);
        // Standing on ground fires the landing event once within the first two frames.
        Assert.Equal(1, landings);
        Assert.True(controller.m_Grounded);
        Assert.Equal(0, body.velocity.y);

        Input.SetButtonDown("Jump");
        Frames(2);
        // The jump gives an upward speed of 400 times the fixed step, e.g. 8 for a 0.02 s step.
        Assert.Equal(400 * Time.fixedDeltaTime, body.velocity.y, 4);

        player.transform.position = new Vector3(0, 3, 0); // where the jump has carried him
        Frames(1);
        Assert.False(controller.m_Grounded);
    }

    [Fact]
    public void InTheAirHeNeitherSteersNorJumps()
    {
        Input.SetAxisRaw("Horizontal", -1);
        Input.SetButtonDown("Jump");
        // With no ground he is never grounded, so neither the input nor the jump changes his
        // velocity or facing.
        Frames(3);
        Assert.Equal(new Vector2(0, 0), body.velocity);
        Assert.True(player.transform.localScale.x > 0);
    }

    [Fact]
    public void CrouchesWhileTheButtonIsHeldThenStandsAgain()
    {
        Scenes.Ground(0, -1, 100);
        Collider2D head = player.GetComponent<Collider2D>();
        var crouches = new List<bool>();
        player.GetComponent<CharacterController2D>().OnCrouchEvent.AddListener(crouches.Add);
        Frames(1);
        Input.SetButtonDown("Vertical");
        Frames(2);
        // Pressing down raises exactly one crouch event and disables the collider, and holding for
        // another frame raises none.
        Assert.Equal(new[] { true }, crouches);
        Assert.False(head.enabled);

        Frames(1);
        Assert.Equal(new[] { true }, crouches);
        Input.SetButtonUp("Vertical");
        Frames(2);
        // Releasing raises one stand-up event (false) and enables the collider again.
        Assert.Equal(new[] { true, false }, crouches);
        Assert.True(head.enabled);
    }

    [Fact]
    public void UnderACeilingHeStaysCrouchedAtCrouchSpeed()
    {
        Scenes.Ground(0, -1, 100);
        GameObject crouched = Scenes.Player(5);
        // This block sits over the second player at x 5, so that player stays crouched while the
        // first runs free.
        Scenes.Ground(5, 1, 1);
        Input.SetAxisRaw("Horizontal", 1);
        Frames(4);
        Assert.False(crouched.GetComponent<Collider2D>().enabled);
        Assert.True(player.GetComponent<Collider2D>().enabled);
        Assert.Equal(0.36 * body.velocity.x, crouched.GetComponent<Rigidbody2D>().velocity.x, 4);
    }

    [Fact]
    public void SwimsInTheWaterAtHalfSpeedAndCannotJump()
    {
        Scenes.Ground(0, -1, 100);
        var water = Add<WaterSwim>();
        Frames(1);
        Touch(water, player.transform);
        Input.SetAxisRaw("Swim", 1);
        Input.SetAxisRaw("Horizontal", 1);
        Input.SetButtonDown("Jump");
        Frames(1);
        Assert.True(WaterSwim.inWater);
        // In water the swim axis gives an upward 2.5 with no horizontal speed, the jump is
        // ignored, and Speed halves to 20.
        Assert.Equal(new Vector2(0, 2.5f), body.velocity);
        Assert.Equal(20, player.GetComponent<Animator>().GetFloat("Speed"));

        Leave(water, player.transform);
        Input.SetAxisRaw("Swim", -1);
        Frames(1);
        Assert.False(WaterSwim.inWater);
        // Once out of the water, the swim axis no longer acts, so vertical speed stays 2.5 and
        // Speed returns to 40.
        Assert.Equal(2.5f, body.velocity.y);
        Assert.Equal(40, player.GetComponent<Animator>().GetFloat("Speed"));

        var reset = Add<WaterSwimReset>();
        Touch(water, player.transform);
        reset.Press();
        Assert.False(WaterSwim.inWater);
        Touch(water, player.transform);
        // The reset clears the water flag both when pressed and when the player touches it.
        Touch(reset, player.transform);
        Assert.False(WaterSwim.inWater);
    }

    [Fact]
    public void ClimbsTheLadderWithoutGravity()
    {
        var ladder = Add<LadderScript>();
        Frames(1);
        Touch(ladder, player.transform);
        Input.SetAxisRaw("Vertical", 1);
        Frames(1);
        // On the ladder gravity is off and vertical input 1 gives an upward speed of 5.
        Assert.Equal(0, body.gravityScale);
        Assert.Equal(new Vector2(0, 5), body.velocity);

        Leave(ladder, player.transform);
        Input.SetAxisRaw("Vertical", -1);
        Frames(1);
        // Leaving restores gravity 2.5, and the vertical input no longer changes the speed.
        Assert.Equal(2.5f, body.gravityScale);
        Assert.Equal(5, body.velocity.y);
    }
}
