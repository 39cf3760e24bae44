/*
 * Exercises menu-scene components in built scenes. Each test resets to a level, builds objects
 * with Make and With, and sets the boolean or index that picks a button's role. It then clicks or
 * enters, steps frames, and asserts the loaded scene, PlayerPrefs keys such as Load, Menu, Mel,
 * Open2Season, Lang and SounList, and UI colour and raycast state. Helpers build a level button
 * with a closed marker, a season button that starts hidden, a season lock, and a TextLang prompt
 * whose starting text length picks its message.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static UnityEngine.Host;

public class MenuTests
{
    [Fact]
    public void MainMenuStartsAGameAndContinuesFromTheLastLevel()
    {
        Reset(1);
        var menu = Make("NewGame").AddComponent<Menu>();
        menu.NewGame = true;
        // NewGame loads scene 2 and stores Load 2.
        menu.Click();
        Frame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("Load"));
        // Contine with level_id 5 loads scene 6, one past the saved level, and stores Load 6.
        PlayerPrefs.SetInt("level_id", 5);
        menu = Make("Contine").AddComponent<Menu>();
        menu.Contine = true;
        menu.Click();
        Frame();
        Assert.Equal(6, Application.loadedLevel);
        Assert.Equal(6, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void ContinueWithNoLevelLoadsNothingAndLevelOpensTheSeasons()
    {
        Reset(1);
        var menu = Make("Contine").AddComponent<Menu>();
        menu.Contine = true;
        // With no level_id saved, Contine loads nothing and the menu object stays.
        menu.Click();
        Frame();
        Assert.False(menu == null);
        // Level opens the seasons scene.
        var level = Make("Level").AddComponent<Menu>();
        level.Level = true;
        level.Click();
        Frame();
        Assert.Equal("seasons", Application.loadedLevelName);
    }

    [Fact]
    public void SeasonLevelListLoadsTheLevelsScene()
    {
        Reset(1);
        var levels = Make("Level3").AddComponent<Levels>();
        levels.Level3 = true;
        // Level3 loads scene 4, and ago returns to scene 0.
        levels.Click();
        Frame();
        Assert.Equal(4, Application.loadedLevel);
        levels = Make("ago").AddComponent<Levels>();
        levels.ago = true;
        levels.Click();
        Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// closed is a marker object that the button removes when its index is open.
    /// </summary>
    static LoadLevelMenu LevelButton(int ind)
    {
        var button = Make("Level" + ind).With<AudioSource>().AddComponent<LoadLevelMenu>();
        button.ind = ind;
        button.closed = Make("closed");
        return button;
    }

    [Fact]
    public void LevelButtonOpensUpToTheNextLevelAndLoadsIt()
    {
        Reset(1);
        PlayerPrefs.SetInt("level_id", 4);
        var open = LevelButton(5);
        var locked = LevelButton(6);
        Frame();
        // level_id 4 opens the button with ind 5, that is 4+1, while ind 6 keeps its closed
        // marker.
        Assert.True(open.closed == null);
        Assert.False(locked.closed == null);
        // Enter loads Lading between 0.4 s and 0.6 s and stores Load 4, one less than ind 5.
        open.Enter(true);
        Run(0.4f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("Lading", Application.loadedLevelName);
        Assert.Equal(4, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void SeasonTwoLevelsLoadThroughLading2AndButtonZeroReturnsToTheSeasons()
    {
        Reset(1);
        var button = LevelButton(30);
        Frame();
        // ind 30 goes through Lading2 with Load 29, which is 30-1.
        button.Enter(true);
        Run(0.6f);
        Assert.Equal("Lading2", Application.loadedLevelName);
        Assert.Equal(29, PlayerPrefs.GetInt("Load"));
        // ind 0 goes back through Lading with Load -2 and Menu set to Season.
        button = LevelButton(0);
        Frame();
        button.Enter(true);
        Run(0.6f);
        Assert.Equal("Lading", Application.loadedLevelName);
        Assert.Equal(-2, PlayerPrefs.GetInt("Load"));
        Assert.Equal("Season", PlayerPrefs.GetString("Menu"));
    }

    /// <summary>
    /// The image starts transparent and unclickable so the checks can see the season screen reveal
    /// it.
    /// </summary>
    static Season SeasonButton(string name)
    {
        var image = Make(name).With<AudioSource>().AddComponent<Image>();
        image.color = new Color(0, 0, 0, 0);
        image.raycastTarget = false;
        return image.gameObject.AddComponent<Season>();
    }

    [Fact]
    public void SeasonScreenShowsItsButtonsAndOpensSeasonOne()
    {
        Reset(1);
        PlayerPrefs.SetString("Menu", "Season");
        var season1 = SeasonButton("Season1");
        season1.Season1 = true;
        var tinted = SeasonButton("Button (1)");
        tinted.Cl = Color.blue;
        Frame();
        // With Menu set to Season, buttons turn white and clickable. The one named Button (1)
        // takes its Cl colour instead.
        Assert.Equal(Color.white, season1.GetComponent<Image>().color);
        Assert.True(season1.GetComponent<Image>().raycastTarget);
        Assert.Equal(Color.blue, tinted.GetComponent<Image>().color);
        // Season1 loads Lading with Load -1.
        season1.Enter(true);
        Run(0.3f);
        Assert.Equal("Lading", Application.loadedLevelName);
        Assert.Equal(-1, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void SeasonTwoNeedsItsUnlockAndEscHidesTheScreen()
    {
        Reset(1);
        PlayerPrefs.SetString("Menu", "Season");
        var season2 = SeasonButton("Season2");
        season2.Season2 = true;
        Frame();
        // Without Open2Season, Season2 loads nothing.
        season2.Enter(true);
        Run(0.3f);
        Assert.Equal("", Application.loadedLevelName);
        var esc = SeasonButton("Esc");
        esc.Esc = true;
        esc.CamMenu = Make("CamMenu").AddComponent<Camera>();
        esc.CamMenu.enabled = false;
        esc.CamSeason = Make("CamSeason").AddComponent<Camera>();
        Frame();
        // Esc keeps its image clickable at 0.1 s. By 0.3 s it swaps to CamMenu and sets Menu back
        // to Menu, and by 0.4 s its image is hidden and unclickable.
        esc.Enter(true);
        Run(0.1f);
        Assert.True(esc.GetComponent<Image>().raycastTarget);
        Run(0.2f);
        Assert.True(esc.CamMenu.enabled);
        Assert.False(esc.CamSeason.enabled);
        Assert.Equal("Menu", PlayerPrefs.GetString("Menu"));
        Run(0.1f);
        Assert.False(esc.GetComponent<Image>().raycastTarget);
        Assert.Equal(0f, esc.GetComponent<Image>().color.a);

        Reset(1);
        PlayerPrefs.SetString("Menu", "Season");
        // With Open2Season 1, Season2 loads Lading2 and stores Load -7.
        PlayerPrefs.SetInt("Open2Season", 1);
        season2 = SeasonButton("Season2");
        season2.Season2 = true;
        Frame();
        season2.Enter(true);
        Run(0.3f);
        Assert.Equal("Lading2", Application.loadedLevelName);
        Assert.Equal(-7, PlayerPrefs.GetInt("Load"));
    }

    static LangLockS SeasonLock()
    {
        var seasonLock = Make("Lock").With<Image>().AddComponent<LangLockS>();
        seasonLock.Glosed = Make("Glosed").With<Image>();
        return seasonLock;
    }

    [Fact]
    public void UnlockingSeasonTwoCostsFifteenChalk()
    {
        Reset(1);
        PlayerPrefs.SetInt("Mel", 20);
        var seasonLock = SeasonLock();
        Frame();
        // Mel 20 pays 15, leaving 5. Open2Season is set and the lock object is removed.
        seasonLock.Enter();
        Frame();
        Assert.Equal(5, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Open2Season"));
        Assert.True(seasonLock == null);
    }

    [Fact]
    public void SeasonLockStaysWithoutEnoughChalkAndGoesOnceUnlocked()
    {
        Reset(1);
        // Mel 10 is short of 15, so nothing changes and the lock stays.
        PlayerPrefs.SetInt("Mel", 10);
        var seasonLock = SeasonLock();
        Frame();
        seasonLock.Enter();
        Frame();
        Assert.Equal(10, PlayerPrefs.GetInt("Mel"));
        Assert.Equal(0, PlayerPrefs.GetInt("Open2Season"));
        Assert.False(seasonLock == null);
        // When Open2Season is already 1, the lock removes itself within the first frame.
        Reset(1);
        PlayerPrefs.SetInt("Open2Season", 1);
        seasonLock = SeasonLock();
        Frame();
        Assert.True(seasonLock == null);
    }

    /// <summary>
    /// The prompt's starting text length picks the message: 54 characters give the skip prompt and
    /// 20 the not-enough message.
    /// </summary>
    static TextMesh Prompt(int length)
    {
        var prompt = Make("Prompt").AddComponent<TextMesh>();
        prompt.text = new string('x', length);
        prompt.gameObject.AddComponent<TextLang>();
        return prompt;
    }

    [Fact]
    public void LanguageTogglesAndThePromptIsLocalized()
    {
        Reset(3);
        var lang = Make("Lang").With<Animator>().AddComponent<Lang>();
        var prompt = Prompt(54);
        Frame();
        // Lang defaults to En with the LangEn bool set, and each Enter toggles between En and Ru.
        Assert.Equal("En", PlayerPrefs.GetString("Lang"));
        Assert.True(lang.GetComponent<Animator>().GetBool("LangEn"));
        Assert.Equal("To skip a level, you must pay \n       the 5 chalk. Do you agree?", prompt.text);
        lang.Enter();
        Frame();
        Assert.Equal("Ru", PlayerPrefs.GetString("Lang"));
        lang.Enter();
        Frame();
        Assert.Equal("En", PlayerPrefs.GetString("Lang"));
    }

    [Fact]
    public void LocalizedTextsFollowTheLanguageAndTheSeason()
    {
        // Level 30 with Ru: the help text, the N=2 score fragment and the 54-character prompt all
        // use Russian, and the prompt names 5 ручек.
        Reset(30);
        PlayerPrefs.SetString("Lang", "Ru");
        var help = Make("TextB").With<Text>().AddComponent<HelpLang>();
        var score = Make("Score").With<Text>().AddComponent<ScoreLang>();
        score.N = 2;
        var skip = Prompt(54);
        Frame();
        Assert.StartsWith("Для того чтобы быстрее", help.GetComponent<Text>().text);
        Assert.Equal("амный ролик)", score.GetComponent<Text>().text);
        Assert.Contains("5 ручек", skip.text);

        // With En, the N=1 fragment is the padded "(watch " part, and the 20-character prompt
        // reads Not enough pen at font size 180.
        Reset(30);
        PlayerPrefs.SetString("Lang", "En");
        help = Make("TextB").With<Text>().AddComponent<HelpLang>();
        score = Make("Score").With<Text>().AddComponent<ScoreLang>();
        score.N = 1;
        var pen = Prompt(20);
        Frame();
        Assert.StartsWith("In order to be faster", help.GetComponent<Text>().text);
        Assert.Equal("                     (watch ", score.GetComponent<Text>().text);
        Assert.Equal("Not enough pen", pen.text);
        Assert.Equal(180, pen.fontSize);
    }

    [Fact]
    public void SoundButtonTurnsTheSoundOffAndOn()
    {
        Reset(1);
        var sound = Make("Sound").With<Animator>().AddComponent<Sound1>();
        Frame();
        // SounList starts at 1. Each Enter flips it along with AudioListener.pause and the
        // Animator's On bool.
        Assert.Equal(1, PlayerPrefs.GetInt("SounList"));
        Assert.False(AudioListener.pause);
        sound.Enter();
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("SounList"));
        Assert.True(AudioListener.pause);
        Assert.False(sound.GetComponent<Animator>().GetBool("On"));
        sound.Enter();
        Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("SounList"));
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void SavedSoundIsAppliedAtSceneStartAndTheSoundPauseButtonFollowsTheMenuImage()
    {
        Reset(3);
        // SoundOO applies a saved SounList of 0 at scene start, and the newcam camera applies a
        // later value of 1.
        PlayerPrefs.SetInt("SounList", 0);
        Make("Sound").AddComponent<SoundOO>();
        Frame();
        Assert.True(AudioListener.pause);
        PlayerPrefs.SetInt("SounList", 1);
        Make("Camera").With<Camera>().AddComponent<newcam>().target = Player().transform;
        Frame();
        Assert.False(AudioListener.pause);
        var menu = Make("Menu").AddComponent<Image>();
        menu.raycastTarget = false;
        // StopSound copies the Menu image's raycastTarget. Its Enter pauses audio, stores SounList
        // 0, sets timeScale to 0.0001 and clears the On bool.
        var sound = Make("SoundStop").With<Animator>().With<Image>().AddComponent<StopSound>();
        Frame();
        Assert.False(sound.GetComponent<Image>().raycastTarget);
        sound.Enter();
        Assert.True(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("SounList"));
        Assert.Equal(0.0001f, Time.timeScale);
        Assert.False(sound.GetComponent<Animator>().GetBool("On"));
    }

    static GameObject[] Group(int count)
    {
        var group = new GameObject[count];
        for (var i = 0; i < count; i++) group[i] = Make("Item").With<Image>();
        return group;
    }

    [Fact]
    public void HelpPagesStepOnToTheMenu()
    {
        // On level 10, the Blue group is shown first and Red is hidden and unclickable. Each Esc
        // enter steps on a page, and four steps load scene 1.
        Reset(10);
        var help = Make("Help").AddComponent<HelpMenu>();
        help.Blue = Group(9);
        help.Red = Group(9);
        help.Chec = Group(12);
        help.Next = Group(12);
        help.Esc = Group(5);
        foreach (var esc in help.Esc) esc.AddComponent<HelpButtonEsc>();
        Frame();
        Assert.Equal(1f, help.Blue[1].GetComponent<Image>().color.a);
        Assert.Equal(0f, help.Red[1].GetComponent<Image>().color.a);
        Assert.False(help.Red[1].GetComponent<Image>().raycastTarget);
        // After the first step, Blue is hidden and Red is clickable.
        help.Esc[0].GetComponent<HelpButtonEsc>().Enter(true);
        Frame();
        Assert.Equal(0f, help.Blue[8].GetComponent<Image>().color.a);
        Assert.True(help.Red[8].GetComponent<Image>().raycastTarget);
        for (var i = 1; i < 4; i++)
        {
            help.Esc[i].GetComponent<HelpButtonEsc>().Enter(true);
            Frame();
        }
        Assert.Equal(1, Application.loadedLevel);
    }
}
