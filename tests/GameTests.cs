/*
 * Each test drives the game through the same text commands the console host reads. It boots a
 * scene, feeds lines such as step, tap, press, hit and drag to Program.Do, then checks the scene
 * name, which objects Find returns, their texts and positions, the prefs, and the lines printed on
 * stdout. The constructor captures stdout in a StringWriter so that Count and Contains can read
 * printed sound, ad, open and quit lines. It also replaces the Play Games instance and clears the
 * store's paid list. Engine, prefs, Time and Console are static and shared, so tests run one at a
 * time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Tests of what the game does, each driving the example's scenes with the player's actions.</summary>
public class GameTests
{
    /// <summary>
    /// Holds only what this test prints to Console.Out; xUnit builds a new instance per test, so
    /// the counts start from zero each time.
    /// </summary>
    readonly StringWriter screen = new StringWriter();

    public GameTests()
    {
        // Must come before any Program call, or lines printed during boot go to the previous
        // writer and Count misses them.
        Console.SetOut(screen);
        // A new platform instance for each test; the achievement checks read what this instance
        // prints from ShowAchievementsUI.
        PlayGamesPlatform.Instance = new PlayGamesPlatform();
        // Paid is static, so without clearing it a purchase added in one test would make NoAds
        // taps succeed in later tests.
        StandardPurchasingModule.Paid.Clear();
    }

    /// <summary>
    /// Each string is one command, handled in order as if typed into the host.
    /// </summary>
    static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Do(line);
        }
    }

    static void Menu()
    {
        Program.Boot("menu");
        // One fixed step, so the menu's scripts have run before a test taps or reads anything.
        Run("step 1");
    }

    /// <summary>From the menu into a game past its start screen.</summary>
    static void Play()
    {
        Menu();
        // Set before the tap so the main scene skips its start screen, which otherwise waits for a
        // BeginGame tap; three steps then carry out the pending scene load.
        PlayerPrefs.SetInt("BeginGame", 1);
        Run("tap StartGame", "step 3");
    }

    /// <summary>The trigger moves on up the map, past the block it spawned last.</summary>
    static void Climb(string trigger) => GameObject.Find(trigger).transform.position += new Vector3(0, 2, 0);
    /// <summary>
    /// Find skips inactive objects, and Destroy removes objects from Engine.Objects, so this is
    /// false both for hidden and for destroyed objects.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name) != null;
    /// <summary>
    /// Throws if the object is inactive, gone or has no Text.
    /// </summary>
    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    static int Pref(string key) => PlayerPrefs.GetInt(key);
    static float X(string name) => GameObject.Find(name).transform.position.x;
    /// <summary>
    /// Splitting on the whole string counts its occurrences; for example "sound Track\nsound
    /// Track\n" splits into three pieces, giving 2. It also counts the string inside longer lines.
    /// </summary>
    int Count(string line) => screen.ToString().Split(line).Length - 1;

    [Fact]
    public void Splash_OpensTheMenuAfterThreeSeconds()
    {
        Program.Boot("Load");
        // 145 steps of 0.02 s make 2.9 s, still short of three seconds; the ten more below reach
        // 3.1 s.
        Run("step 145");
        Assert.Equal("Load", Engine.SceneName);
        Run("step 10");
        Assert.Equal("menu", Engine.SceneName);
    }

    [Fact]
    public void SignIn_AtLaunchKeptAcrossScenes()
    {
        Menu();
        bool reported = false;
        // The default platform would call back false, so a true result shows a signed-in platform
        // is already active on the menu.
        Social.ReportProgress("id", 100, ok => reported = ok);
        Assert.True(reported);
        // LoadScene only sets Engine.Pending, so a step is needed before the scene name changes.
        Run("tap StartGame", "step 1");
        Assert.Equal("main", Engine.SceneName);
        Assert.True(Shown("OpenGPS"));
    }

    [Fact]
    public void Sound_ButtonsSetTheFlagAndShowTheMatchingButton()
    {
        Menu();
        Assert.True(Shown("VolOn"));
        Assert.False(Shown("VolOff"));
        // VolumeOnOff 1 means sound off: the Music test sets it to 1 and then sees the volume at
        // 0.
        Run("tap VolOn", "step 1");
        Assert.Equal(1, Pref("VolumeOnOff"));
        Assert.False(Shown("VolOn"));
        Run("tap VolOff", "step 1");
        Assert.Equal(0, Pref("VolumeOnOff"));
        Assert.True(Shown("VolOn"));
        Assert.False(Shown("VolOff"));
    }

    [Fact]
    public void RateApp_OpensTheStoreAndTheButtonStaysHidden()
    {
        Menu();
        Run("tap RateApp", "step 1");
        // OpenURL prints "open " followed by the link, so the store page is checked on the
        // captured screen.
        Assert.Contains("open market://details?id=com.LandaRa.MADRISEBALL", screen.ToString());
        Assert.False(Shown("RateApp"));
        // Going to the skins screen and back rebuilds the menu, so the button staying hidden must
        // come from state that outlives the scene.
        Run("tap Skins", "step 1", "tap Back", "step 2");
        Assert.False(Shown("RateApp"));
    }

    [Fact]
    public void MenuScore_ShowsTheSavedRecord()
    {
        Menu();
        PlayerPrefs.SetInt("ScoreSaveRecord", 42);
        // The record is set after the menu has loaded, and one step is enough for the Record text
        // to show it.
        Run("step 1");
        Assert.Equal("42", Text("Record"));
    }

    [Fact]
    public void AchievementsAndLeaderboard_ListWhatTheGameReported()
    {
        Play();
        Run("step 30", "tap Pause", "tap PauseMenu", "step 1", "tap Achievements", "tap Leaderboard");
        Assert.Contains("YOUR_ACHIEVEMENT_1_ID 100%", screen.ToString());
        Assert.Contains("leaderboard: YOUR_LEADERBOARD_ID 1", screen.ToString());
    }

    [Fact]
    public void Exit_SignsOutAndEndsTheRun()
    {
        // Main reads commands from Console.In. After 160 steps the splash has gone on to the menu
        // (155 are enough), so ExitGame is tapped there; the trailing show must then print no
        // prefs, because the run has already stopped at the quit.
        Console.SetIn(new StringReader("step 160\ntap ExitGame\nshow\n"));
        Program.Main();
        Assert.Contains("quit", screen.ToString());
        Assert.DoesNotContain("prefs", screen.ToString());
        bool reported = true;
        // A false callback after the exit shows that reports no longer succeed, which is the
        // sign-out.
        Social.ReportScore(5, "YOUR_LEADERBOARD_ID", ok => reported = ok);
        Assert.False(reported);
    }

    [Fact]
    public void MenuBackground_SpawnsAboveCapsAtTenTurnsAndFollows()
    {
        Menu();
        Run("pass spawmmenu spawmmenu");
        // The first pass spawns no block.
        Assert.Empty(GameObject.FindGameObjectsWithTag("BlockMenu"));
        Run("pass spawmmenu", "pass spawmmenu");
        GameObject oldest = GameObject.FindGameObjectsWithTag("BlockMenu").Single();
        Assert.Equal(13, oldest.transform.position.y);
        for (int i = 0; i < 10; i++)
        {
            // Moving the trigger 2 up before each pass makes every new block spawn above the last
            // one, as during real play.
            Climb("spawmmenu");
            Run("pass spawmmenu");
        }
        Run("step 1");
        // Ten more spawns push the count past the cap, so the oldest block must be gone one step
        // later.
        Assert.DoesNotContain(oldest, Engine.Objects);
        Run("step 1");
        Assert.Equal(9, GameObject.FindGameObjectsWithTag("BlockMenu").Length);
        Assert.Equal(6, GameObject.Find("Vrashenie").transform.eulerAngles.y, 3);
        Assert.Equal(-4.7f, GameObject.Find("Follower").transform.position.y, 3);
        // After 100 more steps the Follower has moved from -4.7 to 0.
        Run("step 100");
        Assert.Equal(0, GameObject.Find("Follower").transform.position.y);
    }

    [Fact]
    public void RemoveAds_OnlyAPaidPurchaseSetsTheFlagAndTheStoreRestoresIt()
    {
        Menu();
        // Without an entry in Paid the purchase fails, is printed as not paid, and the flag stays
        // 0.
        Run("tap NoAds");
        Assert.Contains("store: noadsview not paid", screen.ToString());
        Assert.Equal(0, Pref("NoADSBuyed"));
        StandardPurchasingModule.Paid.Add("noadsview");
        Run("tap NoAds");
        Assert.Equal(1, Pref("NoADSBuyed"));
        // DeleteAll wipes the flag, so the 1 seen after the menu reloads has to come back from the
        // store.
        PlayerPrefs.DeleteAll();
        Run("tap Skins", "step 1", "tap Back", "step 2");
        Assert.Equal(1, Pref("NoADSBuyed"));
        Assert.False(Shown("NoAds"));
    }

    [Fact]
    public void StartGame_ShowsTheStartScreenOnlyOnTheFirstGame()
    {
        Menu();
        // BeginGame is not set here, so the start screen appears and the score stays 0 until it is
        // tapped.
        Run("tap StartGame", "step 1");
        Assert.Equal("main", Engine.SceneName);
        Run("step 50");
        Assert.True(Shown("BeginGame"));
        Assert.Equal(0, Pref("Score"));
        Run("tap BeginGame", "step 50");
        Assert.False(Shown("BeginGame"));
        Assert.True(Shown("Game"));
        Assert.True(Pref("Score") > 0);
        // After a restart the start screen does not come back.
        Run("tap Pause", "tap PauseRestart", "step 2");
        Assert.False(Shown("BeginGame"));
    }

    [Fact]
    public void Steering_MovesBallAndSkinLeftFirstInsideTheViewNotWhilePaused()
    {
        Play();
        // With both buttons held, the ball goes left: ten steps move it 0.9, which is 0.09 per
        // step.
        Run("press LeftButtonMove", "press RightButtonMove", "step 10");
        Assert.Equal(-0.9f, X("Player"), 3);
        Assert.Equal(-1f, X("Skin_Green(Clone)"), 3);
        Run("release LeftButtonMove", "step 100");
        // Holding right for 100 steps would move the ball 9, but it stops at 2.8125, the edge of
        // the view.
        Assert.Equal(2.8125f, X("Player"), 3);
        Assert.Equal(2.8125f, X("Skin_Green(Clone)"), 3);
        Run("press LeftButtonMove", "tap Pause", "step 10");
        // While paused, the held left button moves nothing.
        Assert.Equal(2.8125f, X("Player"), 3);
        Run("tap PauseContinue", "step 10");
        // After Continue, ten steps left take the ball from 2.8125 to 1.9125, the same 0.09 per
        // step.
        Assert.Equal(1.9125f, X("Player"), 3);
    }

    [Fact]
    public void Score_GrowsSavesTheRecordReportsAndAnnouncesANewSkinOnce()
    {
        Play();
        Run("step 57");
        // 57 steps give a score of 2, which is also saved as the new record and starts the record
        // animation.
        Assert.Equal("2", Text("Score"));
        Assert.Equal(2, Pref("ScoreSaveRecord"));
        Assert.True(Shown("RecordAnimation"));
        Run("step 740");
        Assert.True(Shown("NewSkin"));
        Run("step 100");
        Assert.False(Shown("NewSkin"));
        // A crash, a declined continue and a restart replay the score past the same threshold; the
        // NewSkin sound must still be heard only once.
        Run("hit", "step 1", "tap NoGameContinue", "tap Restart", "step 800");
        Assert.Equal(1, Count("sound NewSkin"));
        // ShowAchievementsUI prints each reported id with its percentage, so the checks below read
        // what was reported during the run.
        PlayGamesPlatform.Instance.ShowAchievementsUI();
        foreach (string id in new[] { "1", "2", "3", "9" })
        {
            Assert.Contains("YOUR_ACHIEVEMENT_" + id + "_ID 100%", screen.ToString());
        }
        Assert.DoesNotContain("YOUR_ACHIEVEMENT_4_ID", screen.ToString());
    }

    [Fact]
    public void Map_SpawnsAheadCapsAtEightAndClearsForTheCountdown()
    {
        Play();
        Run("pass SpawnMap", "pass SpawnMap");
        GameObject oldest = GameObject.FindGameObjectsWithTag("Block").Single();
        // Two passes of the trigger give exactly one Block, at y 41.
        Assert.Equal(41, oldest.transform.position.y);
        for (int i = 0; i < 8; i++)
        {
            Climb("SpawnMap");
            Run("pass SpawnMap");
        }
        Run("step 2");
        Assert.DoesNotContain(oldest, Engine.Objects);
        // The eight climbs push the oldest block out, leaving 7 after two steps.
        Assert.Equal(7, GameObject.FindGameObjectsWithTag("Block").Length);
        Run("hit", "step 1");
        // A crash removes every Block at once.
        Assert.Empty(GameObject.FindGameObjectsWithTag("Block"));
    }

    [Fact]
    public void Crash_StopsPlayAndShowsTheContinuePanelOnlineTheRestartPanelOffline()
    {
        Play();
        Run("step 60", "hit", "step 1");
        Assert.Equal(1, Pref("StopGame"));
        Assert.Contains("sound GameOver", screen.ToString());
        Assert.False(Shown("Skin_Green(Clone)") || Shown("LeftButtonMove") || Shown("RightButtonMove"));
        Assert.True(Shown("ContinuePanel"));
        Assert.False(Shown("RestartPanel"));
        // 60 steps give a score of 2, and the record is also 2, so both labels read 2.
        Assert.Equal("2", Text("ContinueScore"));
        Assert.Equal("2", Text("ContinueRecord"));
        // Offline, the crash right after a restart shows the restart panel with a score of 0 and
        // the record kept at 2.
        Application.internetReachability = NetworkReachability.NotReachable;
        Run("tap NoGameContinue", "tap Restart", "step 2", "hit");
        Assert.True(Shown("RestartPanel"));
        Assert.False(Shown("ContinuePanel"));
        Assert.Equal("0", Text("RestartScore"));
        Assert.Equal("2", Text("RestartRecord"));
    }

    [Fact]
    public void Continue_AVideoBringsTheBallBackElseTheCountdownEndsInRestart()
    {
        Play();
        Run("hit", "step 5", "tap GameContinue", "step 1");
        // Only a finished rewarded video clears StopGame and brings back the skin and both move
        // buttons.
        Assert.Equal(1, Count("ad rewarded video"));
        Assert.False(Shown("ContinuePanel"));
        Assert.True(Shown("Skin_Green(Clone)") && Shown("LeftButtonMove") && Shown("RightButtonMove"));
        Assert.Equal(0, Pref("StopGame"));
        Run("step 10", "hit");
        // A second crash in the same game skips the continue offer.
        Assert.True(Shown("RestartPanel"));
        Run("tap Restart", "step 2", "hit", "step 740");
        Assert.True(Shown("ContinuePanel"));
        Run("step 20");
        // 740 steps after the crash the continue panel is still shown; within 20 more (15.2 s in
        // all) the countdown ends in the restart panel.
        Assert.True(Shown("RestartPanel"));
        Assert.False(Shown("ContinuePanel"));
        Run("tap Restart", "step 2", "hit");
        Application.internetReachability = NetworkReachability.NotReachable;
        Run("tap GameContinue", "step 1");
        // Offline, tapping GameContinue plays no video and the panel stays.
        Assert.Equal(1, Count("ad rewarded video"));
        Assert.True(Shown("ContinuePanel"));
    }

    [Fact]
    public void CrashAds_InterstitialAtTheEleventhRestartRewardedAtTheTwentiethNoneOnceRemoved()
    {
        // The field is static and non-public, so it is set to 0 by reflection; otherwise the crash
        // counts below would depend on earlier tests.
        typeof(PlayerController).GetField("CA", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
        Play();
        void Crashes(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // One crash cycle: crash, decline the continue, restart, and two steps for the
                // scene reload.
                Run("hit", "tap NoGameContinue", "step 1", "tap Restart", "step 2");
            }
        }
        Crashes(10);
        Assert.Equal(0, Count("ad interstitial"));
        Crashes(1);
        // The interstitial comes at the eleventh crash, not before.
        Assert.Equal(1, Count("ad interstitial"));
        Crashes(8);
        Assert.Equal(0, Count("ad rewarded video"));
        Crashes(1);
        // The rewarded video comes at the twentieth crash (10 + 1 + 8 + 1).
        Assert.Equal(1, Count("ad rewarded video"));
        Crashes(12);
        // By the thirty-second crash, after 12 more, a second interstitial has been shown.
        Assert.Equal(2, Count("ad interstitial"));
        PlayerPrefs.SetInt("NoADSBuyed", 1);
        // With NoADSBuyed set, 21 more crashes add no ad of either kind.
        Crashes(21);
        Assert.Equal(2, Count("ad interstitial"));
        Assert.Equal(1, Count("ad rewarded video"));
    }

    [Fact]
    public void Pause_StopsTimeAndSoundThenResumesRestartsOrLeaves()
    {
        Play();
        Run("step 60", "tap Pause", "step 50");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("PausePanel"));
        // The score stays at 2 during 50 paused steps and reaches 4 after 50 more steps once play
        // continues.
        Assert.Equal(2, Pref("Score"));
        Run("tap PauseContinue", "step 50");
        Assert.Equal(4, Pref("Score"));
        Assert.Equal(0.3f, AudioListener.volume);
        Run("tap Pause", "tap PauseRestart", "step 1");
        Assert.Equal(1, Time.timeScale);
        // PauseRestart sets timeScale back to 1 and reloads main, so "scene main" has been printed
        // twice, counting the load in Play.
        Assert.Equal(2, Count("scene main"));
        Run("tap Pause", "tap PauseMenu", "step 1");
        Assert.Equal("menu", Engine.SceneName);
    }

    [Fact]
    public void Music_PlaysATrackFadingInAndOutOnlyWithSoundOn()
    {
        Play();
        Assert.Equal(1, Count("sound Track"));
        Run("step 70");
        // In 70 steps the music fades in to about 0.3; 20 steps after a crash it has fallen to
        // about 0.2.
        Assert.InRange(AudioListener.volume, 0.29f, 0.31f);
        Run("hit", "step 20");
        Assert.InRange(AudioListener.volume, 0.19f, 0.21f);
        PlayerPrefs.SetInt("VolumeOnOff", 1);
        Run("tap NoGameContinue", "tap Restart", "step 10", "hit", "step 1");
        // With sound off, the restart neither replays the track nor plays GameOver again, and the
        // volume is 0.
        Assert.Equal(1, Count("sound Track"));
        Assert.Equal(1, Count("sound GameOver"));
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void ChooseSkin_SelectsItFreesThePreviousAndTheNextGameSpawnsIt()
    {
        Menu();
        PlayerPrefs.SetInt("ScoreSaveRecord", 50);
        Run("tap Skins", "step 2");
        // The selected skin shows its Selected button in place of the plain one.
        Assert.True(Shown("_GreenSelected"));
        Assert.False(Shown("_Green"));
        Run("tap _Pink", "step 1");
        // Choosing Pink stores 2 in SkinNomer, and the next game spawns Skin_Pink.
        Assert.Equal(2, Pref("SkinNomer"));
        Assert.True(Shown("_Green") && Shown("_PinkSelected"));
        Assert.False(Shown("_GreenSelected") || Shown("_Pink"));
        Run("tap Back", "step 1", "tap StartGame", "step 2");
        Assert.True(Shown("Skin_Pink(Clone)"));
    }

    [Fact]
    public void SkinsByScore_OpenAtTheirThresholdsWithLabelsAndInfoPanel()
    {
        Menu();
        PlayerPrefs.SetInt("ScoreSaveRecord", 260);
        Run("tap Skins", "step 2");
        Assert.True(Shown("_S3"));
        Assert.False(Shown("_S3Closed"));
        Assert.False(Shown("_D3"));
        // The label shows the record against the threshold, so _D3 stays closed at 260 of 270.
        Assert.Equal("260/270", Text("_D3ClosedText"));
        Run("tap _D3Closed");
        Assert.True(Shown("InfoPanel"));
        Run("tap CloseInfo");
        Assert.False(Shown("InfoPanel"));
    }

    [Fact]
    public void SkinsByAds_EachFinishedVideoCountsAndOpensSkins()
    {
        Menu();
        Run("tap Skins", "step 2");
        // Each finished video adds one view: one opens Purple, three open Blue, and GreenRed needs
        // six.
        Assert.Equal("0/1", Text("_PurpleClosedText"));
        Run("tap AdsViewAll", "step 1");
        Assert.True(Shown("_Purple"));
        Assert.False(Shown("_PurpleClosed"));
        Assert.Equal("1/3", Text("_BlueClosedText"));
        Run("tap AdsViewAll", "tap AdsViewAll", "step 1");
        Assert.True(Shown("_Blue"));
        Assert.Equal("3/6", Text("_GreenRedClosedText"));
        PlayGamesPlatform.Instance.ShowAchievementsUI();
        Assert.Contains("CgkIsovmv40KEAIQCg 100%", screen.ToString());
        Application.internetReachability = NetworkReachability.NotReachable;
        // Offline, the tap plays nothing, so the count stays at 3.
        Run("tap AdsViewAll", "step 1");
        Assert.Equal(3, Pref("AdsViewsAll"));
    }

    [Fact]
    public void SkinPages_SnapToTheNearestPageWhichGrowsWhileTheOthersShrink()
    {
        Menu();
        Run("tap Skins", "step 2");
        Transform[] pages = Enumerable.Range(1, 3).Select(i => GameObject.Find("Page" + i + "(Clone)").transform).ToArray();
        // The three page clones are laid out 350 apart in local x.
        Assert.Equal(new[] { 0f, 350f, 700f }, pages.Select(p => p.localPosition.x));
        Run("step 50", "drag -400", "step 150");
        // A drag of -400 snaps to the nearest page at -350, the second one, which grows to nearly
        // full size while its neighbours shrink below 0.6.
        Assert.Equal(-350, GameObject.Find("Content").GetComponent<RectTransform>().anchoredPosition.x, 1);
        Assert.True(pages[1].localScale.x > 0.95f);
        Assert.True(pages[0].localScale.x < 0.6f && pages[2].localScale.x < 0.6f);
    }
}
