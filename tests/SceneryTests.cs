/*
 * Checks the level scenery scripts: a patrolling mover, a blob spawner and puddle, a rotating
 * wheel, a scale that returns to its spot, a conveyor belt, a vanishing drop, a floor that gives
 * way, two hint sequences, and the follow camera with its overlay. Each test builds its objects
 * with the Scene helpers, runs frames or simulated seconds, and then reads back the transforms,
 * physics bodies, colours and object names that the scripts set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static UnityEngine.Host;

public class SceneryTests
{
    [Fact]
    public void PatrolTurnsAtItsEndsAndBlobsFallIntoThePuddle()
    {
        Reset(30);
        var patrol = Make("Saw").With<Rigidbody2D>().AddComponent<Motion2>();
        // With Speed1 10 and DeltaX 5, the test expects the mover to go left at -10 at 0.7 s and
        // right at 10 by 0.82 s.
        patrol.Speed1 = 10;
        patrol.DeltaX = 5;
        // The blob template sits far away at (100, 100), so only its clones reach the puddle below
        // the spawner.
        var blob = Make("RedBlob", 100, 100).With<Rigidbody2D>().AddComponent<CircleCollider2D>();
        var spawner = Make("Spawner", 0, -10).AddComponent<Spawn>();
        spawner.Blob = blob.gameObject;
        spawner.T = 1;
        var puddle = Make("Puddle", 0, -10).With<Animator>().With<AudioSource>().Box(true).AddComponent<Puddle>();
        Run(0.7f);
        Assert.Equal(-10, patrol.GetComponent<Rigidbody2D>().velocity.x);
        GameObject clone = null;
        // Runs up to 100 frames until the first "RedBlob(Clone)" appears, and stops as soon as it
        // does.
        for (var i = 0; i < 100 && clone == null; i++)
        {
            Frame();
            clone = GameObject.Find("RedBlob(Clone)");
        }
        // A spawner with a blob assigned is expected to rename itself RedBlobS.
        Assert.Equal("RedBlobS", spawner.name);
        Assert.True(puddle.GetComponent<Animator>().GetBool("Off"));
        Run(0.12f);
        Assert.Equal(10, patrol.GetComponent<Rigidbody2D>().velocity.x);
        // The clone falls onto the puddle trigger; the puddle sets its Off flag, and the clone is
        // gone within the next 0.12 s.
        Assert.True(clone == null);
    }

    [Fact]
    public void SceneryTurnsReturnsDrivesVanishesAndGivesWay()
    {
        Reset(3);
        var wheel = Make("Wheel").AddComponent<Rotation>();
        // Spid 2 is expected to add 2 degrees to the wheel's z angle in one frame.
        wheel.Spid = 2;
        var libra = Make("Libra", 4, 1).AddComponent<Libra>();
        // The belt's kinematic velocity of 3 is expected to be copied into the SurfaceEffector2D
        // speed, and the object renamed Konweer.
        var belt = Make("Belt").With<SurfaceEffector2D>().AddComponent<Rigidbody2D>();
        belt.isKinematic = true;
        belt.velocity = new Vector2(3, 0);
        belt.gameObject.AddComponent<KonweerScript>();
        var drop = Make("Drop").AddComponent<Kaply>();
        var floor = Make("Floor", 0, -3).With<Rigidbody2D>().Box().AddComponent<floor>();
        floor.GetComponent<Rigidbody2D>().isKinematic = true;
        var spawner = Make("Spawner").AddComponent<Spawn>();
        spawner.T = 100;
        Frame();
        Assert.Equal(2, wheel.transform.eulerAngles.z);
        // This spawner has no blob assigned and is expected to name itself KaplyS instead.
        Assert.Equal("KaplyS", spawner.name);
        Assert.Equal("Konweer", belt.name);
        Assert.Equal(3, belt.GetComponent<SurfaceEffector2D>().speed);
        Assert.Equal("Kaply", drop.name);
        // The scale is moved from (4, 1) to (6, 3) and is expected to return to x 4 within 0.1 s.
        libra.transform.position = new Vector3(6, 3);
        // An object named "player" touching the kinematic floor makes it dynamic and turns its
        // collider into a trigger.
        Make("player", 0, -3).With<Rigidbody2D>().Box();
        Run(0.1f);
        Assert.Equal(4, libra.transform.position.x, 2);
        Assert.False(floor.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(floor.GetComponent<BoxCollider2D>().isTrigger);
        Run(3);
        // The drop is expected to destroy itself within 3 s.
        Assert.True(drop == null);
    }

    /// <summary>
    /// Hint sprites start white with the given alpha, so the tests can read visibility from
    /// color.a.
    /// </summary>
    static SpriteRenderer Sprite(float alpha = 1)
    {
        var sprite = Make("Hint").AddComponent<SpriteRenderer>();
        sprite.color = new Color(1, 1, 1, alpha);
        return sprite;
    }

    [Fact]
    public void HintsShowOneAtATimeAsThePlayerPasses()
    {
        Reset(3);
        var hints = Make("Hints").AddComponent<Help1>();
        // help1 starts transparent, and the first frame is expected to show it while hiding help2
        // and help3.
        hints.help1 = Sprite(0).gameObject;
        hints.help2 = Make("Hint").With<Image>();
        hints.help3 = Sprite().gameObject;
        hints.help4 = Make("Hint").With<Image>();
        var trigger = Make("Help", 10).Box(true).AddComponent<Help>();
        trigger.help = hints.help1;
        trigger.NextHelp = hints.help2;
        // A Cub inside the Help trigger must not move the hints on; only an object named "player"
        // does, hiding help1 and showing help2.
        Make("Cub", 10).With<Rigidbody2D>().Box();
        Frame();
        Assert.Equal(1f, hints.help1.GetComponent<SpriteRenderer>().color.a);
        Assert.Equal(0f, hints.help2.GetComponent<Image>().color.a);
        Assert.Equal(0f, hints.help3.GetComponent<SpriteRenderer>().color.a);
        Make("player", 10).With<Rigidbody2D>().Box();
        Frame();
        Assert.Equal(0f, hints.help1.GetComponent<SpriteRenderer>().color.a);
        Assert.Equal(1f, hints.help2.GetComponent<Image>().color.a);
    }

    [Fact]
    public void LongHintListStartsWithOneShownAndTheCubeAndTextHintsFollow()
    {
        Reset(3);
        var hints = Make("Hints").AddComponent<Help2>();
        hints.help1 = Sprite(0).gameObject;
        hints.help2 = Make("Hint").With<Image>();
        hints.help3 = Sprite().gameObject;
        hints.help3_1 = Sprite().gameObject;
        hints.help4 = Sprite().gameObject;
        hints.help5 = Make("Hint").With<Image>();
        // CubHelp moves from help3 to help4 when the cube is inside it.
        var cubHelp = Make("CubHelp").Box(true).AddComponent<CubHelp>();
        cubHelp.help = hints.help3;
        cubHelp.NextHelp = hints.help4;
        Make("Cub").With<Rigidbody2D>().Box();
        var source = Make("Source").AddComponent<Text>();
        source.color = Color.red;
        // HelpChec1 is expected to copy the Text colour of its Ob object, here red, in the first
        // frame.
        var copy = Make("Copy").With<Text>().AddComponent<HelpChec1>();
        copy.Ob = source.gameObject;
        Frame();
        Assert.Equal(1f, hints.help1.GetComponent<SpriteRenderer>().color.a);
        Assert.Equal(0f, hints.help5.GetComponent<Image>().color.a);
        Assert.Equal(Color.red, copy.GetComponent<Text>().color);
        Frame();
        Assert.Equal(1f, hints.help4.GetComponent<SpriteRenderer>().color.a);
        // help3 is made opaque again by hand, and the test expects it to stay at alpha 1 through
        // the next frame.
        hints.help3.GetComponent<SpriteRenderer>().color = Color.white;
        Frame();
        Assert.Equal(1f, hints.help3.GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void CameraFollowsThePlayerAndZooms()
    {
        Reset(3);
        var player = Player();
        player.transform.position = new Vector3(10, 5);
        var cam = Make("Camera").With<Camera>().AddComponent<newcam>();
        cam.target = player.transform;
        var overlay = Make("Fail").AddComponent<fail>();
        overlay.Player = player.gameObject;
        overlay.target = player.transform;
        // After 2 s the camera is expected to sit at the player's x, 0.75 above its y and at z
        // -100; the overlay is expected at y 10 and z 1200.
        Run(2);
        Assert.Equal(10, cam.transform.position.x, 2);
        Assert.Equal(5.75f, cam.transform.position.y, 2);
        Assert.Equal(-100, cam.transform.position.z, 2);
        Assert.Equal(10, overlay.transform.position.y, 2);
        Assert.Equal(1200, overlay.transform.position.z, 2);
        var camera = cam.GetComponent<Camera>();
        Assert.Equal(35, camera.orthographicSize);
        // ZoomOn raises the orthographic size from 35 to 90, and a Stop of 1 in PlayerPrefs brings
        // it back to 35.
        cam.ZoomOn(true);
        Frame();
        Assert.Equal(90, camera.orthographicSize);
        PlayerPrefs.SetInt("Stop", 1);
        Frame();
        Assert.Equal(35, camera.orthographicSize);
        PlayerPrefs.SetInt("Stop", 0);
        // With Stop cleared again, a second ZoomOn leaves the size at 35.
        cam.ZoomOn(true);
        Frame();
        Assert.Equal(35, camera.orthographicSize);
    }
}
