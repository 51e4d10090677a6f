/*
 * Drives a fresh Scene per test, since xUnit builds a new class instance for each. It calls Frame
 * with the held keys, then checks the scene's public fields and the engine statics. The Scene
 * constructor resets those statics, which undoes changes such as the deltaTime one test sets. Run
 * holds the same keys for every frame it runs. Place puts the player at height 1, within the
 * height of every trigger box.
 */
using System;
using UnityEngine;
using Xunit;

// One class, as the tests share the engine's static state.
public class SceneTests
{
    readonly Scene scene = new Scene();

    void Run(int frames, params KeyCode[] keys)
    {
        for(int i = 0; i < frames; i++){
            scene.Frame(keys);
        }
    }

    void Place(float x, float z) => scene.body.position = new Vector3(x, 1, z);

    [Fact]
    public void PlayerIsPushedForwardAndSteered()
    {
        Run(1);
        Assert.Equal(0.2, scene.body.velocity.z, 4);
        Run(1, KeyCode.LeftArrow);
        Assert.Equal(-1, scene.body.velocity.x, 4);
        Run(2, KeyCode.RightArrow);
        Assert.Equal(1, scene.body.velocity.x, 4);
    }

    [Fact]
    public void FallingToDeathBarrierResets()
    {
        scene.body.position = new Vector3(3, -50, 30);
        Run(1);
        Assert.Equal(new Vector3(0, 1, 0), scene.body.position);
    }

    [Fact]
    public void CanvasHidesAfterItsTimerAndEscapeResetsAndShowsIt()
    {
        Run(201);
        Assert.True(scene.canvas.enabled);
        Run(1);
        Assert.False(scene.canvas.enabled);
        Run(1, KeyCode.Escape);
        Assert.Equal(new Vector3(0, 1, 0), scene.body.position);
        Assert.Equal(new Vector3(0, 0, 0), scene.body.velocity);
        Assert.True(scene.canvas.enabled);
        Time.deltaTime = 0.005f;
        Run(700);
        Assert.True(scene.canvas.enabled);
    }

    [Fact]
    public void ReturnPausesOncePerPressAndALaterPressResumes()
    {
        Run(210);
        // Return held for two frames counts as one press, since GetKeyDown needs the key absent
        // the frame before; the third held frame changes nothing either.
        Run(2, KeyCode.Return);
        Assert.False(scene.movement.enabled);
        Run(1, KeyCode.Return);
        Assert.False(scene.movement.enabled);
        Assert.Equal(new Vector3(0, 0, 0), scene.body.velocity);
        Assert.True(scene.canvas.enabled);
        // This empty frame releases Return, so the next frame is a new press.
        Run(1);
        Run(1, KeyCode.Return);
        Assert.True(scene.movement.enabled);
    }

    [Theory]
    [InlineData(3f, 6.0)]
    [InlineData(10f, 16.3)]
    [InlineData(-10f, -16.3)]
    public void CameraFollowsAtItsOffsetAndTilts(float x, double tilt)
    {
        Place(x, 0);
        Run(1);
        Assert.Equal(new Vector3(x, 6, -10), scene.camera.position);
        Assert.Equal(tilt, scene.camera.eulerAngles.z, 3);
    }

    [Fact]
    public void FogZoneSetsTheFogDistances()
    {
        Place(0, 110);
        Run(1);
        Assert.Equal(300, RenderSettings.fogStartDistance);
        Assert.Equal(850, RenderSettings.fogEndDistance);
    }

    [Fact]
    public void JumpPadLiftsOnlyWhileSpaceIsHeldOnIt()
    {
        // z 40 is the jump pad's centre; z 60 later is outside its 35 to 45 span, so the vertical
        // speed stays 2.
        Place(0, 40);
        Run(1);
        Assert.Equal(0, scene.body.velocity.y);
        Run(1, KeyCode.Space);
        Assert.Equal(2, scene.body.velocity.y, 3);
        Place(0, 60);
        Run(1, KeyCode.Space);
        Assert.Equal(2, scene.body.velocity.y, 3);
    }

    [Fact]
    public void BoostPadAddsForwardSpeedOnlyOnIt()
    {
        // On the pad, z speed rises 0.4 above the 0.2 of a plain frame; z 30 is past the pad's 15
        // to 25 span, so the next frame adds only that 0.2.
        Place(0, 20);
        Run(1);
        Assert.Equal(0.6, scene.body.velocity.z, 3);
        Place(0, 30);
        Run(1);
        Assert.Equal(0.8, scene.body.velocity.z, 3);
    }

    [Fact]
    public void SpinnerSpinsAtAThousandAndRotorSpinGrows()
    {
        Run(1);
        Assert.Equal(1000, scene.spinner.angularVelocity.y);
        Assert.Equal(0.4, scene.rotor.angularVelocity.z, 3);
        Run(1);
        Assert.Equal(0.8, scene.rotor.angularVelocity.z, 3);
    }

    [Theory]
    [InlineData(50f, 179.0)]
    [InlineData(25f, 207.5)]
    [InlineData(0f, 236.0)]
    public void TrailColourFadesWithDistanceAhead(float z, double red)
    {
        Place(0, z);
        Run(1);
        Assert.Equal(red / 255, scene.trail.startColor.r, 3);
    }

    [Fact]
    public void PillarsDriftBySummedSineAndPillars2StayWithinTwo()
    {
        Run(3);
        // pillars[1] and pillars2[1] are the first child, at x -6, of each group.
        Assert.Equal((Math.Sin(0.1) + Math.Sin(0.2)) / 5, scene.pillars[1].position.y, 3);
        Assert.Equal(2 * Math.Sin(0.2), scene.pillars2[1].position.y, 3);
        Run(50);
        Assert.All(scene.pillars2, t => Assert.InRange(t.position.y, -2, 2));
    }
}
