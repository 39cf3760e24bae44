/*
 * Drives the player controllers and the pickups, door, colour lines, helicopter and hook around
 * them. Each test calls Reset, builds its own objects with the Scene helpers, and then advances
 * time with Frame (one update) or Run (simulated seconds). Input reaches the player through direct
 * calls such as Move, Jump, Red and Blue, or through the Axis table and Press for the keyboard
 * controller. State passes between the game scripts both through fields such as RedTable and key
 * and through PlayerPrefs entries such as Color, Key and Wert, which the assertions read back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static UnityEngine.Host;

public class PlayerTests
{
    [Fact]
    public void PlayerRunsJumpsAndTurnsBlue()
    {
        Reset(3);
        var player = Player();
        var body = player.GetComponent<Rigidbody2D>();
        // One blue table is what lets Blue take effect later; the test expects Blue to spend it
        // back to zero.
        player.BlueTable = 1;
        player.Move(1);
        // Run gives the physics step time to apply the move; before any colour change, Move(1) is
        // expected to give a horizontal speed of 15.
        Run(0.1f);
        Assert.Equal(15, body.velocity.x);
        // A turn is expected to flip localScale.x to -1 at once, with no frame in between.
        player.Move(-1);
        Assert.Equal(-1, player.transform.localScale.x);
        // The player is on the ground, so Jump gives a vertical speed of 19; after Blue the same
        // call is expected to give 26.
        player.Jump(true);
        Assert.Equal(19, body.velocity.y);
        // Blue is expected to store "Blue" under Color, raise playerSpeed to 25, set the mass to
        // 0.45 and use up the only blue table.
        player.Blue(true);
        Assert.Equal("Blue", PlayerPrefs.GetString("Color"));
        Assert.Equal(25, player.playerSpeed);
        Assert.Equal(0.45f, body.mass);
        Assert.Equal(0, player.BlueTable);
        player.Jump(true);
        Assert.Equal(26, body.velocity.y);
    }

    [Fact]
    public void ColourNeedsATableAndJumpNeedsGround()
    {
        Reset(3);
        var player = Player();
        var body = player.GetComponent<Rigidbody2D>();
        Frame();
        // RedTable is still zero, so Red(true) must leave the stored colour at White.
        player.Red(true);
        Assert.Equal("White", PlayerPrefs.GetString("Color"));
        // The ground box is at y -2, so moving groundCheck up to y 50 takes it off the ground
        // layer; after the next frame Jump must do nothing.
        player.groundCheck.position = new Vector3(0, 50);
        Frame();
        player.Jump(true);
        Assert.Equal(0, body.velocity.y);
    }

    [Fact]
    public void RedLineLetsOnlyARedPlayerThroughAndBleachWhitens()
    {
        Reset(3);
        var line = Make("RedLine", 0, 10).Box().AddComponent<Red>();
        var player = Player();
        player.RedTable = 1;
        Frame();
        // Before the player turns red, the line sits on layer 8, the layer the player's
        // whatIsGround mask treats as ground.
        Assert.Equal(8, line.gameObject.layer);
        player.Red(true);
        // After Red and one frame, the line is expected to be a trigger on layer 0, so a red
        // player passes through it.
        Frame();
        Assert.True(line.GetComponent<BoxCollider2D>().isTrigger);
        Assert.Equal(0, line.gameObject.layer);
        // The Bleach trigger overlaps the player at the origin; within 0.1 s it must reset the
        // colour to White, make the material white, and make the red line solid on layer 8 again.
        Make("Bleach").Box(true);
        Run(0.1f);
        Assert.Equal("White", PlayerPrefs.GetString("Color"));
        Assert.Equal(Color.white, player.GetComponent<Renderer>().material.color);
        Assert.False(line.GetComponent<BoxCollider2D>().isTrigger);
        Assert.Equal(8, line.gameObject.layer);
    }

    /// <summary>
    /// Builds the same scene as Scene.Player, but with a characterController named "player" and no
    /// Right transform set.
    /// </summary>
    static characterController KeyboardPlayer()
    {
        var ground = Make("Ground", 0, -2).Box();
        ground.layer = 8;
        var player = Make("player").With<SpriteRenderer>().With<Animator>().With<Rigidbody2D>().Box().AddComponent<characterController>();
        player.groundCheck = Make("GroundCheck", 0, -1.6f).transform;
        player.whatIsGround = 1 << 8;
        return player;
    }

    [Fact]
    public void KeyboardPlayerRunsJumpsAndChangesForm()
    {
        Reset(3);
        var player = KeyboardPlayer();
        var body = player.GetComponent<Rigidbody2D>();
        player.RedTable = 1;
        // The Axis entry stands for the Horizontal input axis, so this drives the keyboard
        // controller without a Move call.
        Axis["Horizontal"] = 1;
        Run(0.1f);
        Assert.Equal(15, body.velocity.x);
        Press(KeyCode.W);
        Frame();
        Assert.True(body.velocity.y > 0);
        // N is expected to switch to red form, which renames the object to playerR, sets the mass
        // to 5 and spends the red table; V restores the name "player".
        Press(KeyCode.N);
        Frame();
        Assert.Equal("playerR", player.name);
        Assert.Equal(5, body.mass);
        Assert.Equal(0, player.RedTable);
        Press(KeyCode.V);
        Frame();
        Assert.Equal("player", player.name);
    }

    [Fact]
    public void KeyboardPlayerQuitsReloadsAndIsRemovedByEndGame()
    {
        Reset(3);
        var player = KeyboardPlayer();
        // Escape is expected to raise QuitRequested, and R to reload level 3, which destroys the
        // player.
        Press(KeyCode.Escape);
        Frame();
        Assert.True(QuitRequested);
        Press(KeyCode.R);
        Frame();
        Assert.True(player == null);
        Assert.Equal(3, Application.loadedLevel);
        // The reload removed the old objects, so the player is built again before the EndGame
        // check.
        player = KeyboardPlayer();
        Make("EndGame").Box(true);
        // The EndGame trigger is expected to remove the player after a delay between 0.4 and 0.6
        // s.
        Run(0.4f);
        Assert.False(player == null);
        Run(0.2f);
        Assert.True(player == null);
    }

    [Fact]
    public void PlayerPicksUpTablesAndAKeyThatOpensADoor()
    {
        Reset(3);
        var player = Player();
        // An AudioSource and the Sound script are added so the test can check that a pickup plays
        // a sound.
        player.gameObject.AddComponent<AudioSource>();
        player.gameObject.AddComponent<Sound>();
        // The two tables and the key are triggers at the origin, so they overlap the player in the
        // first physics step.
        var red = Make("RedTable").Box(true);
        Make("BlueTable").Box(true);
        Make("key").Box(true);
        var count = Make("ColR").With<Text>().AddComponent<ColTable>();
        var blueCount = Make("ColB").With<Text>().AddComponent<ColTable>();
        blueCount.Player = player.gameObject;
        // The test expects RedOn to set its On flag while the assigned player holds a red table.
        var redOn = Make("RedOn").With<Animator>().AddComponent<RedOn>();
        redOn.Player = player.gameObject;
        Run(0.1f);
        Assert.Equal(1, player.RedTable);
        Assert.Equal(1, player.BlueTable);
        Assert.True(red == null);
        Assert.Equal("1", count.GetComponent<Text>().text);
        Assert.Equal("1", blueCount.GetComponent<Text>().text);
        Assert.True(redOn.GetComponent<Animator>().GetBool("On"));
        Assert.True(player.GetComponent<AudioSource>().isPlaying);
        // The door is at x 2 and the player is moved to 1.2, so their boxes touch; the door is
        // expected to open (Bool1 set, collider made a trigger) and use up the key.
        var door = Make("Door", 2).With<Animator>().With<AudioSource>().Box().AddComponent<Door1>();
        player.transform.position = new Vector3(1.2f, 0);
        Run(0.1f);
        Assert.True(door.GetComponent<Animator>().GetBool("Bool1"));
        Assert.True(door.GetComponent<BoxCollider2D>().isTrigger);
        Assert.Equal(0, player.key);
    }

    [Fact]
    public void DoorStaysShutWithoutAKeyAndTheRedLightGoesOutWhenSpent()
    {
        Reset(3);
        var player = Player();
        player.RedTable = 1;
        var redOn = Make("RedOn").With<Animator>().AddComponent<RedOn>();
        redOn.Player = player.gameObject;
        // The door already overlaps the player, but with no key it must stay shut and solid.
        var door = Make("Door", 0.8f).With<Animator>().With<AudioSource>().Box().AddComponent<Door1>();
        Run(0.1f);
        Assert.False(door.GetComponent<Animator>().GetBool("Bool1"));
        Assert.False(door.GetComponent<BoxCollider2D>().isTrigger);
        Assert.True(redOn.GetComponent<Animator>().GetBool("On"));
        // Spending the only red table is expected to switch RedOn off on the next frame.
        player.Red(true);
        Frame();
        Assert.False(redOn.GetComponent<Animator>().GetBool("On"));
    }

    /// <summary>
    /// Places the helicopter as a trigger over the player and gives it a separate object, Wert1,
    /// for its sound.
    /// </summary>
    static Wert Helicopter(CharacterController1 player)
    {
        var wert = Make("Wert").With<Animator>().With<AudioSource>().With<Rigidbody2D>().Box(true).AddComponent<Wert>();
        wert.Player = player.gameObject;
        wert.Wert1 = Make("WertSound").With<AudioSource>();
        return wert;
    }

    [Fact]
    public void HelicopterFliesForThePlayerAndCollectsForIt()
    {
        Reset(3);
        var player = Player();
        var wert = Helicopter(player);
        Frame();
        // One frame of overlap is expected to set WklWert on the player.
        Assert.True(player.WklWert);
        // wert(true) is expected to store 1 under Wert, play the Wert1 sound and set the Off flag.
        wert.wert(true);
        Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Wert"));
        Assert.True(wert.Wert1.GetComponent<AudioSource>().isPlaying);
        Assert.True(wert.GetComponent<Animator>().GetBool("Off"));
        player.Move(1);
        wert.Move(1);
        Run(0.1f);
        // While the player is in the helicopter, the player's own Move has no effect and only the
        // helicopter moves, at 15. Its localScale.x turns to -1 when moving right, the opposite
        // sign to the player.
        Assert.Equal(0, player.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(15, wert.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(-1, wert.transform.localScale.x);
        // Up is expected to flip gravityScale to -1.
        wert.Up(true);
        Frame();
        Assert.Equal(-1, wert.GetComponent<Rigidbody2D>().gravityScale);
        // Stopping the helicopter keeps the pickups placed at its current x under it.
        wert.Move(0);
        Frame();
        var x = wert.transform.position.x;
        Make("RedTable", x).Box(true).AddComponent<RedTable>();
        var kept = Make("RedTable", x).Box(true);
        // Of two overlapping red tables, the one with Sost set must not be destroyed, and only one
        // table is counted.
        kept.AddComponent<RedTable>().Sost = true;
        Make("key", x).Box(true).AddComponent<KeyTable>();
        // A kinematic belt moving at 3 drives whatever stands on it, and the test expects the
        // helicopter to take that speed.
        var belt = Make("Belt", x).With<SurfaceEffector2D>().Box(true).AddComponent<Rigidbody2D>();
        belt.isKinematic = true;
        belt.velocity = new Vector2(3, 0);
        belt.gameObject.AddComponent<KonweerScript>();
        Run(0.1f);
        Assert.Equal(1, player.RedTable);
        Assert.False(kept == null);
        Assert.Equal(1, PlayerPrefs.GetInt("Key"));
        Assert.Equal(3, wert.GetComponent<Rigidbody2D>().velocity.x);
        wert.Move(1);
        wert.wert(true);
        // A second wert(true) is expected to leave the helicopter at once: Wert goes to 0, WklWert
        // is cleared and InputAxis0 is zeroed.
        Assert.Equal(0, PlayerPrefs.GetInt("Wert"));
        Assert.False(player.WklWert);
        Assert.Equal(0, player.InputAxis0);
        Run(0.1f);
        // After leaving, Move(1) no longer drives the helicopter, so the belt speed of 3 remains.
        Assert.Equal(3, wert.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void HookCarriesTheCubeWhileTakenAndLetsItGo()
    {
        Reset(3);
        var hook = Make("Kruk").Box(true).AddComponent<Kruk>();
        // The cube starts 0.5 below the hook, inside the hook's trigger box.
        var cube = Make("Cub", 0, -0.5f).With<Rigidbody2D>().Box();
        var button = Make("Take").With<Image>().AddComponent<EnterCubWert>();
        button.Kruk = hook.gameObject;
        Run(0.1f);
        Assert.True(hook.Cub);
        // The hook is expected to set Cub and enable the Take button's raycast once the cube is
        // inside.
        Assert.True(button.GetComponent<Image>().raycastTarget);
        button.Enter();
        Assert.True(hook.CubK);
        Frame();
        // A body is added to the hook only after the cube is taken, so the hook then moves 5 units
        // in one simulated second.
        var body = hook.gameObject.AddComponent<Rigidbody2D>();
        body.velocity = new Vector2(5, 0);
        Run(1);
        // While the cube is held, it is expected to track the hook's x to three decimals and keep
        // its y of -0.5.
        Assert.Equal(hook.transform.position.x, cube.transform.position.x, 3);
        Assert.Equal(-0.5f, cube.transform.position.y, 3);
        // A second Enter releases the cube; the hook then pulls more than 4 units ahead, and Cub
        // and the button's raycast are cleared.
        button.Enter();
        Run(1);
        Assert.True(hook.transform.position.x - cube.transform.position.x > 4);
        Assert.False(hook.Cub);
        Assert.False(button.GetComponent<Image>().raycastTarget);
    }
}
