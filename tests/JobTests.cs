/*
 * Drives the game scene by scene through Player and checks what it saves in PlayerPrefs, which
 * objects are active, what the web host is asked for and what gets printed. Each test starts from
 * NewRun and then advances game time with Player.Run in small steps, where 0.05 s is three frames,
 * so that Awake, Start and the first coroutine steps have run before any tap. A tap is a
 * SendMessage of a script's own method name to an active object. The helpers at the end cover the
 * consent gate, entering a level from the select screen and activating an object again and again.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : Game
{
    [Fact]
    public void Splash_saves_zero_then_loads_the_next_scene_after_two_seconds()
    {
        // The key is seeded with 10 before the run, and three frames later the splash has written
        // 0 over it.
        PlayerPrefs.SetInt("saveaktifatautidak", 10);
        NewRun("splash");
        Player.Run(0.05f);
        Assert.Equal(0, PlayerPrefs.GetInt("saveaktifatautidak", -1));
        // 114 frames bring the clock to 1.95 s, still on the splash. Six more frames reach 2.05 s,
        // past two seconds, and by then the menu has been loaded.
        Player.Run(1.9f);
        Assert.NotNull(Find("Splash"));
        Player.Run(0.1f);
        Assert.Null(Find("Splash"));
        Assert.NotNull(Find("Gate"));
    }

    [Fact]
    public void Gate_saves_10_and_hides_when_the_host_answers_and_the_real_panel_shows_next_time()
    {
        answers["aktif.txt"] = "aktif";
        Consent();
        Assert.Equal(10, PlayerPrefs.GetInt("saveaktifatautidak"));
        Assert.Null(Find("Gate"));
        // A second menu load reads the saved 10: the real panel is active, and neither the fake
        // panel nor the gate is.
        Load("menu");
        Assert.NotNull(Find("RealPanel"));
        Assert.Null(Find("FakePanel"));
        Assert.Null(Find("Gate"));
    }

    [Fact]
    public void Gate_saves_20_and_loads_gametest_when_the_host_does_not_answer()
    {
        Consent();
        Assert.Equal(20, PlayerPrefs.GetInt("saveaktifatautidak"));
        Assert.NotNull(Find("FakeGame"));
        Load("menu");
        Assert.NotNull(Find("FakePanel"));
        Assert.Null(Find("RealPanel"));
    }

    [Fact]
    public void Online_flag_is_set_when_the_host_answers_and_the_first_copy_outlives_scene_loads()
    {
        answers["online.txt"] = "online";
        NewRun("menu");
        var online = Find("Online");
        Player.Run(0.1f);
        Assert.True(DontDestroyInter.onlineatautidak);
        Load("levels");
        // The first menu's Online survives the load of levels. After a second menu load, only one
        // Online remains.
        Assert.Same(online, Find("Online"));
        Load("menu");
        Assert.Single(GameObject.FindObjectsOfType<GameObject>(), g => g.name == "Online");
    }

    [Fact]
    public void News_shows_the_update_text_and_hides_8_seconds_after_the_second_answer()
    {
        answers["update.txt"] = "Version 2";
        NewRun("menu");
        Player.Run(0.1f);
        Assert.Equal("Version 2", Find("News").GetComponent<Text>().text);
        // 0.1 s plus 7.9 s makes 8.0 s, and News is still active; 0.2 s more and it is not.
        Player.Run(7.9f);
        Assert.NotNull(Find("News"));
        Player.Run(0.2f);
        Assert.Null(Find("News"));
        // With each answer given once, later requests for update.txt get 404, and the script asks
        // between three and seven times in its first 0.1 s.
        answerOnce = true;
        asked.Clear();
        NewRun("menu");
        Player.Run(0.1f);
        Assert.InRange(asked.Count(p => p == "update.txt"), 3, 7);
    }

    [Fact]
    public void Rate_stays_shown_from_the_fifth_activation_while_online_until_rated_on_later_runs_too()
    {
        answers["online.txt"] = "online";
        NewRun("menu");
        // The activation at the start of the scene plus four more make five, the count saved under
        // logicnya.
        var rate = Activate("Rate", 4);
        Assert.True(rate.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("logicnya"));
        Said();
        Tap("Rate", "KLIKRATE");
        Assert.Equal("open: https://play.google.com/store/apps/details?id=com.example.test\n", Said());
        Assert.Equal(10, PlayerPrefs.GetInt("ratebelum"));
        Player.Run(0.05f);
        Assert.False(rate.activeSelf);
        NewRun("menu");
        Assert.False(Activate("Rate", 4).activeSelf);
    }

    [Fact]
    public void A_silent_host_leaves_the_online_flag_off_News_empty_and_Rate_hidden_whatever_the_count()
    {
        NewRun("menu");
        Assert.False(Activate("Rate", 4).activeSelf);
        Assert.False(DontDestroyInter.onlineatautidak);
        Assert.Equal("", Find("News").GetComponent<Text>().text);
    }

    [Fact]
    public void AdLoader_replaces_the_four_addresses_by_their_answers_then_KLIKTAMPIL_shows_the_interstitial()
    {
        // ad1 to ad4 answer unit1 to unit4. MULAISEARCH replaces each url field with its answer
        // and ends with the "SUDAH DONE" toast.
        for (int i = 1; i <= 4; i++) answers[$"ad{i}.txt"] = "unit" + i;
        NewRun("menu");
        Player.Run(0.05f);
        Tap("AdLoader", "MULAISEARCH");
        Player.Run(0.1f);
        var loader = Find("AdLoader").GetComponent<clicktoloadinterstitial>();
        Assert.Equal(new[] { "unit1", "unit2", "unit3", "unit4" }, new[] { loader.url, loader.url2, loader.url3, loader.url4 });
        Assert.EndsWith("android: admob.admob(SUDAH DONE, 0)\n", Said());
        Tap("AdLoader", "KLIKTAMPIL");
        Assert.Equal("ad: interstitial shown\n", Said());
    }

    [Fact]
    public void AdLoader_fetches_nothing_while_iklan_is_set()
    {
        answers["ad1.txt"] = "unit1";
        NewRun("menu");
        Player.Run(0.05f);
        var loader = Find("AdLoader").GetComponent<clicktoloadinterstitial>();
        loader.iklan = true;
        Said();
        Tap("AdLoader", "MULAISEARCH");
        Player.Run(0.1f);
        Assert.EndsWith("/ad1.txt", loader.url);
        Assert.Equal("", Said());
    }

    [Fact]
    public void About_shows_the_interstitial_and_loads_its_scene()
    {
        NewRun("menu");
        Player.Run(0.05f);
        Said();
        Tap("About", "KLIKIKLAN");
        // GANTISCENE asks for levels, which is loaded at the end of the next frame, so Level1
        // exists after the run.
        Tap("About", "GANTISCENE");
        Player.Run(0.05f);
        Assert.Equal("ad: interstitial shown\nscene: levels\n", Said());
        Assert.NotNull(Find("Level1"));
    }

    [Fact]
    public void Banner_controls_call_the_sdk_and_toast_and_the_layout_ones_need_an_AdmobVNTIS()
    {
        NewRun("menu");
        Player.Run(0.05f);
        Said();
        foreach (var name in new[] { "ShowBanner", "HideBanner", "Margin", "MarginAlign", "Rules" }) Tap(name);
        Assert.Equal("ad: banner shown\nandroid: admob.admob(You've just clicked showBanner, 0)\n" +
            "ad: banner hidden\nandroid: admob.admob(You've just clicked hideBanner, 0)\n" +
            "ad: margins 0.3 0.3\nandroid: admob.admob(You've just clicked margin, 0)\n" +
            "ad: margins 0.1 0\nad: rules ALIGN_PARENT_BOTTOM (1)\nandroid: admob.admob(You've just clicked margin&align, 0)\n" +
            "ad: rules ALIGN_PARENT_LEFT CENTER_VERTICAL (2)\nandroid: admob.admob(You've just clicked rules, 0)\n", Said());
        // With no AdmobVNTIS left, the three layout controls print nothing, not even their toast.
        Object.Destroy(Find("Ads"));
        foreach (var name in new[] { "Margin", "MarginAlign", "Rules" }) Tap(name);
        Assert.Equal("", Said());
    }

    [Fact]
    public void Level_select_shows_stars_done_and_locks_and_opens_only_an_unlocked_level()
    {
        // Levels up to 2 are unlocked and level 1 has a highscore of 0.25. Star1 fills to 0.25,
        // and only Done1 and Lock3 are active.
        PlayerPrefs.SetInt("selectlevelPERMANENT", 2);
        PlayerPrefs.SetFloat("savehighscorelevel1", 0.25f);
        NewRun("levels");
        Player.Run(0.05f);
        Assert.Equal(0.25f, Find("Star1").GetComponent<Image>().fillAmount);
        Assert.Equal(new[] { "Done1", "Lock3" }, new[] { "Done1", "Done2", "Done3", "Lock1", "Lock2", "Lock3" }.Where(n => Find(n) != null));
        Said();
        Tap("Level3", "CHANGESCENE");
        Player.Run(1);
        Assert.Null(Find("Fade"));
        Assert.Equal("", Said());
        Tap("Level2", "CHANGESCENE");
        Assert.NotNull(Find("Fade"));
        Assert.Equal("ad: interstitial shown\n", Said());
        Assert.Equal(2, PlayerPrefs.GetInt("selectlevelsementara"));
        Assert.Equal("level2", PlayerPrefs.GetString("levelberapa"));
        // Gameplay is loaded after the 27th and by the 33rd frame after the tap on level 2.
        Player.Run(0.45f);
        Assert.Null(Find("Ice"));
        Player.Run(0.1f);
        Assert.NotNull(Find("Ice"));
    }

    [Fact]
    public void Level_one_is_won_over_five_marks_saving_its_highscore_and_unlocking_level_two()
    {
        // Level 1 has five marks at x 2 to 6. After 5 s the ice is near x 3 and the score shows
        // 0.1.
        PlayLevel(1);
        Player.Run(5);
        Assert.InRange(Find("Ice").transform.position.x, 2.9f, 3.1f);
        Assert.Equal("Score : 0.1", Find("Score").GetComponent<Text>().text);
        Assert.Equal(0.1f, Find("Bar").GetComponent<Image>().fillAmount);
        // At 17 s the result panel is shown but Win is not. By 21 s Win is shown, the 0.25 score
        // is saved, and selectlevelPERMANENT stays 2.
        Player.Run(12);
        Assert.NotNull(Find("Result"));
        Assert.Null(Find("Win"));
        Player.Run(4);
        Assert.NotNull(Find("Win"));
        Assert.Equal("Score : 0.25", Find("Score").GetComponent<Text>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("levellevel1"));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("savehighscorelevel1"));
        Assert.Equal(2, PlayerPrefs.GetInt("selectlevelPERMANENT"));
    }

    [Fact]
    public void Level_two_over_three_marks_is_lost_and_saves_nothing()
    {
        PlayerPrefs.SetInt("selectlevelPERMANENT", 2);
        PlayLevel(2);
        // Level 2 has only three marks, at x 2 to 4. After 21 s it ends in Lose, with no score or
        // pass saved and the unlock left at 2.
        Player.Run(21);
        Assert.NotNull(Find("Lose"));
        Assert.Null(Find("Win"));
        Assert.Equal(0, PlayerPrefs.GetInt("levellevel2"));
        Assert.Equal(0, PlayerPrefs.GetFloat("savehighscorelevel2"));
        Assert.Equal(2, PlayerPrefs.GetInt("selectlevelPERMANENT"));
    }

    [Fact]
    public void Winning_a_passed_level_again_keeps_a_better_saved_highscore_and_unlocks_nothing()
    {
        PlayerPrefs.SetInt("selectlevelPERMANENT", 2);
        // The saved 0.3 beats this run's score, so it stays. Level 2 was already unlocked, so
        // selectlevelPERMANENT stays 2.
        PlayerPrefs.SetFloat("savehighscorelevel1", 0.3f);
        PlayLevel(1);
        Player.Run(21);
        Assert.NotNull(Find("Win"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("savehighscorelevel1"));
        Assert.Equal(2, PlayerPrefs.GetInt("selectlevelPERMANENT"));
    }

    [Fact]
    public void Popup_counts_down_one_a_second_and_hides_at_zero()
    {
        NewRun("menu");
        Player.Run(0.05f);
        var popup = Find("Popup");
        var text = popup.GetComponent<Text>();
        Assert.Equal("CLOSE IN 5 second", text.text);
        Player.Run(1.05f);
        Assert.Equal("CLOSE IN 4 second", text.text);
        Player.Run(4.1f);
        Assert.Null(Find("Popup"));
        // Once reactivated, the popup counts from 5 again, so 1.1 s later it shows 4.
        popup.SetActive(true);
        Player.Run(1.1f);
        Assert.Equal("CLOSE IN 4 second", text.text);
    }

    [Fact]
    public void Menu_sets_the_song_index_to_zero()
    {
        NewRun("menu");
        // The song index is set after the build but before the first frame, so the menu's script
        // overwrites it with 0 when it starts.
        mainmenuaktiflevelberapa.menulaguberapa = 3;
        Player.Run(0.05f);
        Assert.Equal(0, mainmenuaktiflevelberapa.menulaguberapa);
    }

    static void Consent()
    {
        NewRun("menu");
        Player.Run(0.05f);
        Tap("Gate", "KLIKSETUJU");
        Player.Run(0.1f);
    }

    // From the level select to the level's start.
    static void PlayLevel(int n)
    {
        NewRun("levels");
        Player.Run(0.05f);
        Tap("Level" + n, "CHANGESCENE");
        Player.Run(0.5f);
    }

    // The object as the scene starts, activated again the given times once the menu has run a little.
    static GameObject Activate(string name, int times)
    {
        var shown = Find(name);
        Player.Run(0.1f);
        for (int i = 0; i < times; i++)
        {
            shown.SetActive(true);
            Player.Run(0.05f);
        }
        return shown;
    }
}
