/*
 * Drives level components through small built scenes. Each test calls Reset with a level index,
 * builds GameObjects with Make and the With/Box helpers, and wires their fields. It then steps the
 * scene with Frame or Run and asserts on transforms, colliders, colours and PlayerPrefs keys. The
 * static helpers build a checkpoint flag, move a component and step one frame, build a Stop1 menu
 * button and a level finisher. Another helper builds a dead-after-checkpoint scene that the revive
 * and retry tests reuse. Tests that call Reset or DeadAfterCheckpoint a second time go on in a
 * newly built scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static UnityEngine.Host;

public class LevelTests
{
    [Fact]
    public void BodyOnAButtonSlidesAPlatformOutAndBack()
    {
        // The crate placed half a unit up rests on the button's trigger box. The platform starts
        // at x=10 with offset X=5, so while the button is held the platform is expected at
        // 10+5=15.
        Reset(3);
        var button = Make("Button").Box(true).AddComponent<Button>();
        var crate = Make("Cub", 0, 0.5f).With<Rigidbody2D>().Box();
        var platform = Make("Platform", 10).AddComponent<EnterButton>();
        platform.Button = button.gameObject;
        platform.X = 5;
        Run(2);
        Assert.True(button.On);
        Assert.Equal(15, platform.transform.position.x, 2);
        // Lifting the crate to y=10 frees the button, so two seconds later the platform is
        // expected back at its start, x=10.
        crate.transform.position = new Vector3(0, 10);
        Run(2);
        Assert.False(button.On);
        Assert.Equal(10, platform.transform.position.x, 2);
    }

    [Fact]
    public void PlatformsFollowTheirButtonEachInItsOwnWay()
    {
        Reset(3);
        var button = Make("Button").Box(true).AddComponent<Button>();
        var crate = Make("Cub", 0, 0.5f).With<Rigidbody2D>().Box();
        var stays = Make("Stays", 10).AddComponent<EnterButton>();
        stays.Button = button.gameObject;
        stays.X = 5;
        // Mod 0 makes this platform stay at 15 after the button is released, as asserted below,
        // unlike the default mode in the first test.
        stays.Mod = 0;
        var lift = Make("Lift", 20).AddComponent<EnterBut29_1>();
        lift.Button = button.gameObject;
        // The lift runs between marker A at x=20 and marker B at x=30. While the button is held it
        // is expected at B, and after release at A.
        lift.A = Make("A", 20);
        lift.B = Make("B", 30);
        var slider = Make("Slider", 40).With<Rigidbody2D>().AddComponent<EnterButton2>();
        slider.Button = button.gameObject;
        // With Speed1 2 and DeltaX 3 from x=40, the slider is expected just past 43 while held and
        // just under 40 after release.
        slider.Speed1 = 2;
        slider.DeltaX = 3;
        var point = Make("Point").Box(true).AddComponent<Point>();
        // The point counts as reached while its Objekt, the crate, overlaps its trigger at the
        // origin.
        point.Objekt = crate;
        var wall = Make("Wall", 0, 20).Box();
        // PointStart at y=20 with Ob set to the wall. The wall collider is expected solid here and
        // a trigger only after a body named player enters this trigger.
        var start = Make("Start", 0, 20).Box(true).AddComponent<PointStart>();
        start.Ob = wall;
        Run(2);
        Assert.True(point.point);
        Assert.Equal(30, lift.transform.position.x, 2);
        Assert.InRange(slider.transform.position.x, 43, 43.1f);
        Assert.False(wall.GetComponent<BoxCollider2D>().isTrigger);
        crate.transform.position = new Vector3(0, 20);
        Run(2.5f);
        Assert.False(point.point);
        Assert.Equal(15, stays.transform.position.x, 2);
        Assert.Equal(20, lift.transform.position.x, 2);
        Assert.InRange(slider.transform.position.x, 39.9f, 40);
        // A body named player appears inside the PointStart trigger, and one frame later the
        // wall's collider is expected to be a trigger.
        Make("player", 0, 20).With<Rigidbody2D>().Box();
        Frame();
        Assert.True(wall.GetComponent<BoxCollider2D>().isTrigger);
    }

    /// <summary>
    /// Builds a Checpoint trigger at x with an Animator and an AudioSource and links it to the
    /// player. Callers then set the counts and requirements it checks.
    /// </summary>
    static Checpoint Flag(CharacterController1 player, float x)
    {
        var flag = Make("Flag", x).With<Animator>().With<AudioSource>().Box(true).AddComponent<Checpoint>();
        flag.Player = player.gameObject;
        return flag;
    }

    /// <summary>
    /// Places the component at (x, 0) and steps one frame so trigger callbacks can run. Moving to 0
    /// and then back to 10 is how the tests make the player enter the flag again.
    /// </summary>
    static void MoveTo(Component c, float x)
    {
        c.transform.position = new Vector3(x, 0);
        Frame();
    }

    [Fact]
    public void CheckpointIsTakenAndSaved()
    {
        Reset(3);
        var player = Player();
        // Player and flag both use RedTable 2, and the saved count later appears under
        // PlayerNumberRedTable3, carrying the level index from Reset(3).
        player.RedTable = 2;
        var flag = Flag(player, 10);
        flag.RedTable = 2;
        var save = Make("Save").AddComponent<Save>();
        save.Player = player.gameObject;
        save.ChecPoint = new[] { flag.gameObject };
        Run(1);
        MoveTo(player, 10);
        Assert.True(flag.Chec);
        Assert.True(flag.GetComponent<Animator>().GetBool("On"));
        // Some keys carry the level suffix, such as Chec3 and SavePosPlayerX3. ChecPointX and
        // ChecTime do not, and ChecTime holds the level time at which the flag was taken.
        Assert.Equal(1, PlayerPrefs.GetInt("Chec3"));
        Assert.Equal(10, PlayerPrefs.GetFloat("ChecPointX"));
        Assert.Equal(Time.timeSinceLevelLoad, PlayerPrefs.GetFloat("ChecTime"), 3);
        Assert.Equal(10, PlayerPrefs.GetFloat("SavePosPlayerX3"));
        Assert.Equal(2, PlayerPrefs.GetInt("PlayerNumberRedTable3"));
        Assert.True(PlayerPrefs.HasKey("PlayerNumberLastik3"));
        // After a further 0.6 seconds, Chec3 is expected back at 0.
        Run(0.6f);
        Assert.Equal(0, PlayerPrefs.GetInt("Chec3"));
    }

    [Fact]
    public void CheckpointWantsItsCountsColourAndButtonsAndHintsFollowIt()
    {
        Reset(3);
        var player = Player();
        // The player carries BlueTable 1, yet the first entry below does not take the flag. The
        // steps that follow add requirements on both sides, and the flag is first taken only after
        // the last one is met.
        player.BlueTable = 1;
        var flag = Flag(player, 10);
        var button = Make("Button", 20).Box(true).AddComponent<Button>();
        // The second button at x=30 is pressed by the crate made on the next line. The button at
        // x=20 stays free until a crate is added there later.
        var pressed = Make("Button", 30).Box(true);
        Make("Cub", 30).With<Rigidbody2D>().Box();
        var hint = Make("Hint").AddComponent<SpriteRenderer>();
        Make("HelpChec").AddComponent<HelpChec>().help = hint.gameObject;
        var badge = Make("ChecPointB").AddComponent<Image>();
        badge.color = Color.red;
        // Help8 and Help8_1 take the ChecPointB badge colour once the flag is taken. Before that,
        // the Help8 image is expected fully transparent and the HelpChec hint fully visible.
        var copy = Make("Help8").With<Image>().AddComponent<Help8>();
        copy.ChecPointB = badge.gameObject;
        copy.ChecPoint = flag.gameObject;
        var copy1 = Make("Help8_1").With<Image>().AddComponent<Help8_1>();
        copy1.ChecPointB = badge.gameObject;
        copy1.ChecPoint = flag.gameObject;
        MoveTo(player, 10);
        Assert.False(flag.Chec);
        // Setting BlueTable 1 and Blue on the flag still leaves it untaken on the next entry. The
        // player's own Blue state is switched on only further down.
        flag.BlueTable = 1;
        flag.Blue = true;
        MoveTo(player, 0);
        MoveTo(player, 10);
        Assert.False(flag.Chec);
        player.BlueTable = 2;
        player.Blue(true);
        flag.NumberButton = 2;
        flag.Button[0] = button.gameObject;
        // With NumberButton 2, both listed buttons are checked, and only the one at x=30 is under
        // a crate, so entry is still refused.
        flag.Button[1] = pressed.With<Button>();
        MoveTo(player, 0);
        MoveTo(player, 10);
        Assert.False(flag.Chec);
        Assert.Equal(0f, copy.GetComponent<Image>().color.a);
        Assert.Equal(1f, hint.color.a);
        var mark = Make("Mark", 40).With<Rigidbody2D>().Box();
        // Two points share the mark at x=40. The one at x=60 is not reached and the one at x=40
        // is, while a new crate at x=20 now presses the first button.
        var unset = Make("Point", 60).Box(true).AddComponent<Point>();
        unset.Objekt = mark;
        var reached = Make("Point", 40).Box(true).AddComponent<Point>();
        reached.Objekt = mark;
        flag.NumberPoint = 2;
        flag.Point[0] = unset.gameObject;
        flag.Point[1] = reached.gameObject;
        Make("Cub", 20).With<Rigidbody2D>().Box();
        MoveTo(player, 0);
        MoveTo(player, 10);
        Assert.False(flag.Chec);
        // Moving the unreached point onto the mark meets the last requirement, so the next entry
        // takes the flag.
        unset.transform.position = new Vector3(40, 0);
        MoveTo(player, 0);
        MoveTo(player, 10);
        Assert.True(flag.Chec);
        // One more frame lets both Help8 copies pick up the red badge and the hint fade to alpha
        // 0.
        Frame();
        Assert.Equal(Color.red, copy.GetComponent<Image>().color);
        Assert.Equal(Color.red, copy1.GetComponent<Image>().color);
        Assert.Equal(0f, hint.color.a);
    }

    /// <summary>
    /// Builds a Stop1 on an Image that starts unclickable, with a Music AudioSource attached. Tests
    /// pass the names Menu, RetruDead, Retru and MenuDead and expect different results from each.
    /// </summary>
    static Stop1 MenuButton(string name, CharacterController1 player)
    {
        var button = Make(name).AddComponent<Image>();
        button.raycastTarget = false;
        var stop = button.gameObject.AddComponent<Stop1>();
        stop.Player = player.gameObject;
        stop.Audio1 = Make("Music").With<AudioSource>();
        return stop;
    }

    [Fact]
    public void PlayerDiesOnEndGameAndTheDeathMenuHidesUntilRevived()
    {
        Reset(3);
        var player = Player();
        var menu = Make("DeadMenu").AddComponent<DeadMenu>();
        menu.Player = player.gameObject;
        // Button[0] is a Text timer and slots 1 to 12 are Images. Slot 12 is the one whose colour
        // and raycast state are checked.
        menu.Button[0] = Make("Timer").With<Text>();
        for (var i = 1; i < 13; i++) menu.Button[i] = Make("Item").With<Image>();
        Frame();
        // The EndGame box at the origin overlaps the player. After a second the player is dead but
        // its object still exists, the EndGame sound plays, and the menu items are still at alpha
        // 0.
        var sound = Make("EndGame").With<AudioSource>().Box().AddComponent<EndGame>().GetComponent<AudioSource>();
        Run(1);
        Assert.True(player.dead);
        Assert.False(player == null);
        Assert.True(sound.isPlaying);
        Assert.Equal(0f, menu.Button[12].GetComponent<Image>().color.a);
        Assert.Equal(0f, menu.Button[0].GetComponent<Text>().color.a);
        // Clearing dead is followed one frame later by slot 12 turning white and clickable.
        player.dead = false;
        Frame();
        Assert.Equal(Color.white, menu.Button[12].GetComponent<Image>().color);
        Assert.True(menu.Button[12].GetComponent<Image>().raycastTarget);
    }

    [Fact]
    public void SeasonTwoDeathMenuIsDarkBlueAndTheFailOverlayShowsWhileFailed()
    {
        // On level 27, after one frame, the timer text and the slot-1 Key image take the dark blue
        // colour while the last slot is white; this level's menu has 14 slots.
        Reset(27);
        var player = Player();
        var menu = Make("DeadMenu").AddComponent<DeadMenu>();
        menu.Player = player.gameObject;
        menu.Button = new GameObject[14];
        menu.Button[0] = Make("Timer").With<Text>();
        for (var i = 1; i < 14; i++) menu.Button[i] = Make(i == 1 ? "Key" : "Item").With<Image>();
        var overlay = Make("Fail").AddComponent<fail>();
        overlay.Player = player.gameObject;
        overlay.target = player.transform;
        Frame();
        var darkBlue = new Color(0.0078f, 0.019f, 0.2588f, 1);
        Assert.Equal(darkBlue, menu.Button[0].GetComponent<Text>().color);
        Assert.Equal(darkBlue, menu.Button[1].GetComponent<Image>().color);
        Assert.Equal(Color.white, menu.Button[13].GetComponent<Image>().color);
        // Failed 1 with TimeFail set to the current time brings the overlay to Z=-10. After 2.1
        // seconds Failed is cleared and the overlay is back at Z=1200.
        PlayerPrefs.SetInt("Failed", 1);
        PlayerPrefs.SetFloat("TimeFail", Time.time);
        Frame();
        Assert.Equal(-10, overlay.Z);
        Run(2.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Failed"));
        Assert.Equal(1200, overlay.Z);
        // While the player is dead, setting Failed again leaves the overlay at Z=1200.
        player.dead = true;
        PlayerPrefs.SetInt("Failed", 1);
        Frame();
        Assert.Equal(1200, overlay.Z);
    }

    [Fact]
    public void HazardsHideOtherBodiesButNotThePlayerOrTheHelicopter()
    {
        // An EndGame box sits at the origin with Cub and Wert, and DeletePrefab spikes at x=10
        // hold the circle-collider Blob. Cub and Blob are expected hidden at alpha 0, kinematic
        // and set as triggers, while Wert is left as it was.
        Reset(3);
        Make("EndGame").With<AudioSource>().Box().AddComponent<EndGame>();
        var crate = Make("Cub").With<SpriteRenderer>().With<Rigidbody2D>().Box();
        var wert = Make("Wert").With<SpriteRenderer>().With<Rigidbody2D>().Box();
        Make("Spikes", 10).Box(true).AddComponent<DeletePrefab>();
        var blob = Make("Blob", 10).With<SpriteRenderer>().With<Rigidbody2D>().AddComponent<CircleCollider2D>();
        Run(0.1f);
        Assert.Equal(0f, crate.GetComponent<SpriteRenderer>().color.a);
        Assert.True(crate.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(crate.GetComponent<BoxCollider2D>().isTrigger);
        Assert.Equal(1f, wert.GetComponent<SpriteRenderer>().color.a);
        Assert.False(wert.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal(0f, blob.GetComponent<SpriteRenderer>().color.a);
        Assert.True(blob.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(blob.isTrigger);
    }

    // A player who took the checkpoint at x=10 with a key, then opened the door at x=20 with it,
    // raised the lift (Mod 0) by its button and died at x=30, with a "Yes" button.
    static (CharacterController1, ChecPointLog1) DeadAfterCheckpoint(int level, bool withSave = true)
    {
        // The level index decides which death-menu rules apply. Level 3 is used for the Mel revive
        // and level 26 for the Pen revive.
        Reset(level);
        var player = Player();
        player.key = 1;
        var flag = Flag(player, 10);
        flag.Key = 1;
        // withSave false leaves out the Save component, which the level-26 revive check uses.
        if (withSave)
        {
            var save = Make("Save").AddComponent<Save>();
            save.Player = player.gameObject;
            save.ChecPoint = new[] { flag.gameObject };
        }
        Make("Door", 20).With<Animator>().With<AudioSource>().Box().AddComponent<Door1>();
        var lift = Make("Lift", 50).AddComponent<EnterBut29_1>();
        lift.Button = Make("Button", 40).Box(true).With<Button>();
        lift.Mod = 0;
        lift.A = Make("A", 50);
        lift.B = Make("B", 50, 10);
        var yes = Make("Yes").With<Animator>().AddComponent<ChecPointLog1>();
        yes.Player = player.gameObject;
        Run(0.5f);
        MoveTo(player, 10);
        Run(1);
        MoveTo(player, 19.2f);
        // The crate reaches the lift button only after the flag was taken, so the lift's rise to B
        // at y=10 comes after the saved checkpoint. The crate is then lifted off, and because of
        // Mod 0 the lift stays up.
        var crate = Make("Cub", 40, 0.5f).With<Rigidbody2D>().Box();
        Run(1);
        crate.transform.position = new Vector3(40, 30);
        Make("EndGame", 30).Box();
        MoveTo(player, 30);
        return (player, yes);
    }

    [Fact]
    public void YesRevivesThePlayerAtTheCheckpointWithTheDoorShutAgain()
    {
        var (player, yes) = DeadAfterCheckpoint(3);
        Assert.True(player.dead);
        // Mel 2 lets the Yes click revive the player, spending one and leaving 1.
        PlayerPrefs.SetInt("Mel", 2);
        var door = GameObject.Find("Door");
        var lift = GameObject.Find("Lift").transform;
        Assert.True(door.GetComponent<Animator>().GetBool("Bool1"));
        Assert.Equal(0, player.key);
        Assert.Equal(10, lift.position.y, 2);
        yes.Click();
        Run(0.1f);
        Assert.False(player.dead);
        Assert.Equal(1, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(10, player.transform.position.x);
        // DeltaTimeGame is expected to equal timeSinceLevelLoad minus ChecTime, the time since the
        // checkpoint, within the 0.1 s that passed after the click.
        Assert.InRange(PlayerPrefs.GetFloat("DeltaTimeGame"), Time.timeSinceLevelLoad - PlayerPrefs.GetFloat("ChecTime") - 0.1f, Time.timeSinceLevelLoad - PlayerPrefs.GetFloat("ChecTime"));
        Assert.False(door.GetComponent<Animator>().GetBool("Bool1"));
        Assert.False(door.GetComponent<BoxCollider2D>().isTrigger);
        // LoadChecPoint3 is 1 right after the revive and 0 half a second later. By then the lift
        // is back at y=0 and the key is restored to 1, so standing at 19.2 opens the door again.
        Assert.Equal(1, PlayerPrefs.GetInt("LoadChecPoint3"));
        Run(0.5f);
        Assert.Equal(0, PlayerPrefs.GetInt("LoadChecPoint3"));
        Assert.Equal(0, lift.position.y, 2);
        Assert.Equal(1, player.key);
        MoveTo(player, 19.2f);
        Assert.True(door.GetComponent<Animator>().GetBool("Bool1"));
    }

    [Fact]
    public void ReviveWithoutATokenFailsAndSeasonTwoSpendsPenAndKeepsCountsWithoutSave()
    {
        // No Mel is set, so the click fails. The player stays dead, and Failed and TimeFail are
        // written for the fail overlay.
        var (player, yes) = DeadAfterCheckpoint(3);
        yes.Click();
        Run(0.1f);
        Assert.True(player.dead);
        Assert.Equal(1, PlayerPrefs.GetInt("Failed"));
        Assert.InRange(PlayerPrefs.GetFloat("TimeFail"), Time.time - 0.1f, Time.time);
        (player, yes) = DeadAfterCheckpoint(26, withSave: false);
        // Level 26 without Save: RedTable is changed to 1 after death. With Mel 5 and Pen 1, the
        // click revives by spending the Pen, leaving Mel at 5 and RedTable at 1.
        player.RedTable = 1;
        PlayerPrefs.SetInt("Mel", 5);
        PlayerPrefs.SetInt("Pen", 1);
        yes.Click();
        Run(0.1f);
        Assert.False(player.dead);
        Assert.Equal(0, PlayerPrefs.GetInt("Pen"));
        Assert.Equal(5, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(1, player.RedTable);
    }

    [Fact]
    public void NoReloadsTheLevelAndLoadChecPointClearsTheLog()
    {
        Reset(3);
        var no = Make("No").With<Animator>().AddComponent<ChecPointLog1>();
        no.Player = Player().gameObject;
        var load = Make("Load").AddComponent<LoadChecPoint>();
        Frame();
        // EnterLoad clears ChecPointLog at once. Ent is expected true at 0.9 s and false by 1.1 s.
        PlayerPrefs.SetInt("ChecPointLog", 1);
        load.EnterLoad(true);
        Assert.Equal(0, PlayerPrefs.GetInt("ChecPointLog"));
        Run(0.9f);
        Assert.True(load.Ent);
        Run(0.2f);
        Assert.False(load.Ent);
        // No reloads level 3, so a frame later the old No object is gone and loadedLevel reads 3.
        no.Click();
        Frame();
        Assert.True(no == null);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void PauseStopsTimeAndTheMenuButtonFollowsIt()
    {
        Reset(3);
        var player = Player();
        var pause = Make("Pause").AddComponent<Stop>();
        pause.Player = player.gameObject;
        var menu = MenuButton("Menu", player);
        var music = menu.Audio1.GetComponent<AudioSource>();
        Frame();
        Assert.True(music.isPlaying);
        // After the first StopFunction1 call and 0.3 s, timeScale is 0, Stop and Next are 1, the
        // menu button is clickable and the music is paused.
        pause.StopFunction1(true);
        Run(0.3f);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("Stop"));
        Assert.Equal(1, PlayerPrefs.GetInt("Next"));
        Assert.True(menu.GetComponent<Image>().raycastTarget);
        Assert.False(music.isPlaying);
        // The second call restores timeScale and clears Stop at once. The menu button and the
        // music follow one frame later.
        pause.StopFunction1(true);
        Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("Stop"));
        Frame();
        Assert.False(menu.GetComponent<Image>().raycastTarget);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void DeathEndsThePauseAndRetryOrMenuLeavesTheLevel()
    {
        Reset(3);
        var player = Player();
        var pause = Make("Pause").AddComponent<Stop>();
        pause.Player = player.gameObject;
        var retry = MenuButton("RetruDead", player);
        Frame();
        pause.StopFunction1(true);
        Run(0.3f);
        // Dying while paused brings timeScale back to 1 and Stop to 0 within a frame.
        player.dead = true;
        Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("Stop"));
        // RetruDead leaves the scene, so the button object is gone after 0.3 s.
        retry.EnterMenuTrue(true);
        Run(0.3f);
        Assert.True(retry == null);

        var (dead, _) = DeadAfterCheckpoint(3);
        retry = MenuButton("Retru", dead);
        Frame();
        // After a checkpoint, Retru clears ChecPointLog and its button object stays.
        PlayerPrefs.SetInt("ChecPointLog", 1);
        retry.EnterMenuTrue(true);
        Run(0.3f);
        Assert.False(retry == null);
        Assert.Equal(0, PlayerPrefs.GetInt("ChecPointLog"));

        // On level 26, MenuDead stores Load -2 and loads Lading2.
        Reset(26);
        var menu = MenuButton("MenuDead", Player());
        Frame();
        menu.EnterMenuTrue(true);
        Run(0.3f);
        Assert.Equal(-2, PlayerPrefs.GetInt("Load"));
        Assert.Equal("Lading2", Application.loadedLevelName);
    }

    /// <summary>
    /// Adds LoadLevel to the player itself, together with a Music source.
    /// </summary>
    static LoadLevel Finisher(CharacterController1 player)
    {
        var finish = player.gameObject.AddComponent<LoadLevel>();
        finish.Audio1 = Make("Music").With<AudioSource>();
        return finish;
    }

    [Fact]
    public void FinishingALevelRaisesProgressAndLoadsTheNext()
    {
        Reset(3);
        var player = Player();
        Finisher(player);
        Frame();
        // TimeGame 7 is copied to TimeWiner when the player meets the EndLevel trigger. The
        // player's Win bool is set and TimeLoad is set to 2.
        PlayerPrefs.SetFloat("TimeGame", 7);
        Make("EndLevel").Box(true);
        Frame();
        Assert.Equal(7, PlayerPrefs.GetFloat("TimeWiner"));
        Assert.True(player.GetComponent<Animator>().GetBool("Win"));
        Assert.Equal(2, PlayerPrefs.GetInt("TimeLoad"));
        // NextLevel 1 starts the move on. Nothing is loaded at 1.9 s, Lading is loaded by 2.1 s,
        // and level_id and Load are both 3.
        PlayerPrefs.SetInt("NextLevel", 1);
        Run(1.9f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Lading", Application.loadedLevelName);
        Assert.Equal(3, PlayerPrefs.GetInt("level_id"));
        Assert.Equal(3, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void LevelTwentyFiveStoresMinusFiveAndTheFinishCountsOnce()
    {
        Reset(25);
        var player = Player();
        // Season 2 on level 25: the WinEndGame goal at x=50 sets its Win bool when the body named
        // winner overlaps it.
        player.Season = 2;
        Finisher(player);
        var goal = Make("Goal", 50).With<Animator>().Box(true).AddComponent<WinEndGame>();
        Make("winner", 50).With<Rigidbody2D>().Box();
        Frame();
        PlayerPrefs.SetFloat("TimeGame", 7);
        var end = Make("EndLevel").Box(true);
        Frame();
        // Leaving and re-entering EndLevel with TimeGame 9 leaves TimeWiner at 7, so the finish is
        // counted once.
        PlayerPrefs.SetFloat("TimeGame", 9);
        end.transform.position = new Vector3(0, 10);
        Frame();
        end.transform.position = Vector3.zero;
        Frame();
        Assert.Equal(7, PlayerPrefs.GetFloat("TimeWiner"));
        Assert.True(goal.GetComponent<Animator>().GetBool("Win"));
        PlayerPrefs.SetInt("NextLevel", 1);
        Run(2.1f);
        // Level 25 stores Load -5 and loads Lading2.
        Assert.Equal(-5, PlayerPrefs.GetInt("Load"));
        Assert.Equal("Lading2", Application.loadedLevelName);
    }

    [Fact]
    public void QuickFinishEarnsOneChalkToken()
    {
        Reset(3);
        PlayerPrefs.SetInt("Mel", 3);
        var timer = Make("Timer").With<Text>().AddComponent<Timer>();
        var board = Make("TimerChec").With<Animator>().With<Text>().AddComponent<ChecTime>();
        board.TimeWin = 20;
        var token = Make("mel").With<Animator>().With<Image>().AddComponent<ChecTime>();
        var plus = Make("Plys").With<Text>().AddComponent<Plys1>();
        Frame();
        Assert.Equal(0f, plus.GetComponent<Text>().color.a);
        // DeltaTimeGame -12 offsets the timer, so about 0.48 s in it reads 12 + 0.48 ≈ 12.5,
        // followed by the Mel count 3.
        PlayerPrefs.SetFloat("DeltaTimeGame", -12);
        Run(0.48f);
        Assert.Equal("Time: 12.5\n    3", timer.GetComponent<Text>().text);
        // TimeWiner 10 is under TimeWin 20, so one Mel is added between 2.4 s and 2.6 s. level_id
        // becomes 3 and the board lists TimeWin, the hour time and Mel.
        PlayerPrefs.SetFloat("TimeWiner", 10);
        Run(2.4f);
        Assert.Equal(3, PlayerPrefs.GetInt("Mel"));
        Run(0.2f);
        Assert.Equal(4, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(3, PlayerPrefs.GetInt("level_id"));
        Assert.Equal("Time Win: 20\nHour Time: 10\n\nMel: 4", board.GetComponent<Text>().text);
        Assert.False(token.AniMel);
        // A further second adds no more Mel, and the Plys text becomes fully white.
        Run(1);
        Assert.Equal(4, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(Color.white, plus.GetComponent<Text>().color);
    }

    [Fact]
    public void SlowFinishEarnsNothingAndTheWinButtonsRetryOrGoOn()
    {
        Reset(26);
        PlayerPrefs.SetInt("Pen", 2);
        var timer = Make("Timer").With<Text>().AddComponent<Timer>();
        Make("TimerChec").With<Animator>().With<Text>().AddComponent<ChecTime>().TimeWin = 5;
        Make("pen").With<Animator>().With<Image>().AddComponent<ChecTime>();
        var next = Make("NextLevel").With<Animator>().With<Image>().AddComponent<ChecTime>();
        var retry = Make("RetruWin").With<Animator>().With<Image>().AddComponent<ChecTime>();
        Frame();
        // On level 26, TimeWiner 10 is over TimeWin 5, so Pen stays 2 and the timer line ends with
        // the Pen count.
        PlayerPrefs.SetFloat("TimeWiner", 10);
        Run(3);
        Assert.Equal(2, PlayerPrefs.GetInt("Pen"));
        Assert.Equal(26, PlayerPrefs.GetInt("level_id"));
        Assert.EndsWith("\n    2", timer.GetComponent<Text>().text);
        // NextLevel's Enter sets NextLevel 1, and RetruWin's Enter leaves the scene within 0.3 s.
        next.Enter();
        Assert.Equal(1, PlayerPrefs.GetInt("NextLevel"));
        retry.Enter();
        Run(0.3f);
        Assert.True(retry == null);
    }
}
