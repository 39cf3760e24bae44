/*
 * Checks the ways the player gets chalk (Mel) and pens: ad buttons, the spinning bonus wheel,
 * store purchases and the credit and exit screens that go back through the loading scene.
 * Random.InitState fixes the random sequence so the prizes repeat from run to run. The observed
 * outputs are Advertisement.shownCount, the PlayerPrefs counters and Application.loadedLevelName,
 * and the loads happen only after a delay of 0.4 to 0.6 s.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static UnityEngine.Host;

public class ShopTests
{
    [Fact]
    public void WatchingAnAdGivesChalkAndTheSecondButtonGivesPen()
    {
        Reset(1);
        // A fixed seed keeps the random pen reward repeatable, inside the checked range of 1 to 5.
        Random.InitState(1);
        var chalk = Make("Button (1)").With<Animator>().AddComponent<Score>();
        var pen = Make("Button (2)").With<Animator>().AddComponent<Score>();
        var count = Make("Mel").With<Text>().AddComponent<ScoreMel>();
        Frame();
        var shown = Advertisement.shownCount;
        // Tisk is expected to show the ad between 0.1 and 0.3 s after the press, and then to
        // credit one chalk, which the ScoreMel text shows.
        chalk.Tisk();
        Run(0.1f);
        Assert.Equal(shown, Advertisement.shownCount);
        Run(0.2f);
        Assert.Equal(shown + 1, Advertisement.shownCount);
        Assert.Equal(1, PlayerPrefs.GetInt("Mel"));
        Assert.Equal("1", count.GetComponent<Text>().text);
        // The second button gives 1 to 5 pens and leaves the chalk count unchanged.
        pen.Tisk();
        Run(0.3f);
        Assert.InRange(PlayerPrefs.GetInt("Pen"), 1, 5);
        Assert.Equal(1, PlayerPrefs.GetInt("Mel"));
    }

    /// <summary>
    /// Resets level 5, seeds the random sequence, wires the wheel's Button and Fon objects, runs
    /// one frame and presses the button once.
    /// </summary>
    static Get_free Wheel(int seed)
    {
        Reset(5);
        Random.InitState(seed);
        var wheel = Make("Baraban").AddComponent<Get_free>();
        wheel.Button = Make("GetFree").With<Get_free_But>();
        wheel.Fon = Make("Fon");
        Frame();
        wheel.Button.GetComponent<Get_free_But>().Enter();
        return wheel;
    }

    [Fact]
    public void BonusWheelShowsAnAdSpinsToItsSectorAndGivesThePrize()
    {
        var shown = Advertisement.shownCount;
        var wheel = Wheel(9);
        Frame();
        // The first press only shows one ad; the second press starts the spin without showing
        // another ad.
        Assert.Equal(shown + 1, Advertisement.shownCount);
        wheel.Button.GetComponent<Get_free_But>().Enter();
        Run(0.6f);
        Assert.Equal(shown + 1, Advertisement.shownCount);
        // After the spin starts, n is expected to lie above 40.01 and up to 55, and Rot plus the
        // current z angle to make about 1845.
        Assert.InRange(wheel.n, 40.01f, 55);
        Assert.InRange(wheel.Rot + wheel.transform.eulerAngles.z, 1844.9f, 1845.1f);
        Run(12.9f);
        Assert.InRange(wheel.transform.eulerAngles.z, 1840, 1845);
        Assert.Equal(0, PlayerPrefs.GetInt("Mel"));
        Run(0.2f);
        // At about 13.1 s the wheel is expected to pay out three chalk and then destroy itself.
        Assert.Equal(3, PlayerPrefs.GetInt("Mel"));
        Assert.True(wheel == null);
    }

    [Fact]
    public void WheelPrizeChangesAtTheSectorBound()
    {
        var wheel = Wheel(9);
        Run(0.6f);
        // Setting n to 40 gives two pens, and 40.01 gives three chalk. Each Wheel call resets the
        // scene, so the two results don't add up.
        wheel.n = 40;
        Run(13);
        Assert.Equal(2, PlayerPrefs.GetInt("Pen"));
        Assert.Equal(0, PlayerPrefs.GetInt("Mel"));
        wheel = Wheel(9);
        Run(0.6f);
        wheel.n = 40.01f;
        Run(13);
        Assert.Equal(3, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(0, PlayerPrefs.GetInt("Pen"));
    }

    [Fact]
    public void WheelBackgroundShowsForFourteenSecondsAndGetFreeLoadsItsScene()
    {
        Reset(5);
        var button = Make("GetFree").AddComponent<Get_free_But>();
        var fon = Make("Fon").With<Image>().AddComponent<Get_free_Fon>();
        fon.Button = button.gameObject;
        fon.Baraban = Make("Baraban").With<Image>();
        fon.Str = Make("Str").With<Image>();
        // dt is set before the first Run.
        fon.dt = true;
        Run(2);
        button.Enter();
        Frame();
        Assert.Equal(Color.white, fon.Baraban.GetComponent<Image>().color);
        Assert.True(fon.GetComponent<Image>().raycastTarget);
        // After the press, the wheel and background are expected to be shown with clicks enabled.
        // Str still takes clicks at 13.9 s, but is transparent and unclickable by about 14.1 s.
        Run(13.9f);
        Assert.True(fon.Str.GetComponent<Image>().raycastTarget);
        Run(0.2f);
        Assert.Equal(0f, fon.Str.GetComponent<Image>().color.a);
        Assert.False(fon.GetComponent<Image>().raycastTarget);
        // Ent is expected to load the GetFree scene between 0.4 and 0.6 s later.
        Make("Load").AddComponent<Get_Free_load>().Ent();
        Run(0.4f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("GetFree", Application.loadedLevelName);
    }

    [Fact]
    public void ChalkIsBoughtOnlyWhenTheStoreConfirmsThePayment()
    {
        Reset(1);
        var shop = Make("Shop").AddComponent<ScoreP>();
        shop.gameObject.AddComponent<ScoreG>();
        // Loading level 1 clears the first shop, so a second one is built in the loaded scene and
        // given a frame before buying.
        Application.LoadLevel(1);
        Frame();
        shop = Make("Shop").AddComponent<ScoreP>();
        shop.gameObject.AddComponent<ScoreG>();
        Frame();
        // Until UnityPurchasing.approve is set, a purchase must not add chalk; once it is set, the
        // chalk product adds 30 chalk and the pen product adds 60 pens.
        shop.BuyProductID("buy_30_chalk");
        Assert.Equal(0, PlayerPrefs.GetInt("Mel"));
        UnityPurchasing.approve = true;
        shop.BuyProductID("buy_30_chalk");
        Assert.Equal(30, PlayerPrefs.GetInt("Mel"));
        shop.BuyProductID("buy_60_pen");
        Assert.Equal(60, PlayerPrefs.GetInt("Pen"));
    }

    [Fact]
    public void ExitButtonsReturnThroughTheLoadingScene()
    {
        Reset(45);
        // The Esc button is expected to load Lading after 0.4 to 0.6 s and to store -2 under Load.
        Make("Esc").AddComponent<Esc>().Ent();
        Run(0.4f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Lading", Application.loadedLevelName);
        Assert.Equal(-2, PlayerPrefs.GetInt("Load"));
        var final = Make("Final").With<AudioSource>().AddComponent<Final>();
        final.Esc = true;
        Frame();
        // Final with Esc set is expected to store 1 under TimeLoad and -3 under Load within 0.3 s.
        final.Enter(true);
        Run(0.3f);
        Assert.Equal(1, PlayerPrefs.GetInt("TimeLoad"));
        Assert.Equal(-3, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void CreditsLeaveOnlyOnATruePressAndTheScrollListTakesClicksBackOnDrag()
    {
        Reset(46);
        var credits = Make("Titri").With<AudioSource>().AddComponent<Titri>();
        credits.Esc = true;
        var list = Make("List").AddComponent<Image>();
        list.gameObject.AddComponent<Scrol>();
        Frame();
        // A false press on the credits must not load any scene.
        credits.Enter(false);
        Run(0.3f);
        Assert.Equal("", Application.loadedLevelName);
        list.gameObject.SendMessage("OnMouseEnter");
        // Entering and dragging the list turns its raycast off; a drag 0.3 s later turns it back
        // on.
        list.gameObject.SendMessage("OnMouseDrag");
        Assert.False(list.raycastTarget);
        Run(0.3f);
        list.gameObject.SendMessage("OnMouseDrag");
        Assert.True(list.raycastTarget);
        // A true press is expected to store 1 under TimeLoad and -2 under Load, and to load
        // Lading.
        credits.Enter(true);
        Run(0.3f);
        Assert.Equal(1, PlayerPrefs.GetInt("TimeLoad"));
        Assert.Equal(-2, PlayerPrefs.GetInt("Load"));
        Assert.Equal("Lading", Application.loadedLevelName);
    }
}
