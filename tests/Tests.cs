/*
 * Tests that drive the Town scene through Program.Frame and check the player, the camera and scene
 * loading. The constructor reloads Town, and xUnit creates a new instance for each test, so every
 * test starts from a fresh scene.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    /// <summary>
    /// The player is at index 0 because Load creates it first.
    /// </summary>
    Transform player => GameObject.all[0].transform;

    public Tests() => Program.Load("Town");

    [Fact]
    public void CameraFollowsThePlayer()
    {
        var camera = GameObject.all[1].transform;
        player.position = new(10, 0, 0);
        Program.Frame(0, 0);
        Assert.Equal(5.4f, camera.GetComponent<Camera>().orthographicSize);
        Assert.Equal(new(1, 0.008f, -1), camera.position);
    }

    [Fact]
    public void PlayerWalksTurnsAndJumps()
    {
        Program.Frame(-1, 1);
        Assert.Equal(2, player.GetComponent<Animator>().GetFloat("speed"));
        Assert.Equal(-1, player.localScale.x);
        Program.Frame(0, 0, "space");
        Program.Frame(0, 0);
        Assert.Equal(new(-0.04f, 2.04f, 0), player.position);
    }

    [Fact]
    public void DoorAndShopMenuLoadScenesOnF()
    {
        Program.Frame(0, 0, "f");
        Assert.Equal("Town", Program.scene);
        player.position = new(5.5f, 0, 0);
        Program.Frame(0, 0, "f");
        Program.Frame(0, 0, "f");
        Assert.Equal(new(6, 0, 0), player.position);
    }

    [Fact]
    public void TiltAboveNinetyOrOutsideTheMiddleIsReset()
    {
        // Each tuple holds the x position, the tilt and the z angle expected after one frame. A
        // tilt of -30 wraps to (-30 % 360 + 360) % 360 = 330, which is kept.
        foreach (var (x, tilt, kept) in new[] { (0, -30, 330), (0, 120, 0), (6, 30, 0) })
        {
            player.position = new(x, 0, 0);
            player.rotation = Quaternion.Euler(0, 0, tilt);
            Program.Frame(0, 0);
            Assert.Equal(kept, player.rotation.eulerAngles.z);
        }
    }
}
