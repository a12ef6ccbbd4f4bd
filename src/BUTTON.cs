/*
 * Handles button actions for the menu and game scenes: showing the tutorial or the game panel,
 * loading scenes, pausing, saving the sound choice, opening the store page and showing the Play
 * Games achievement and leaderboard screens. The "BeginGame" pref decides which panel is visible.
 * "ContinueRestartGame" is reset to 1 before every scene change that leaves or restarts a game;
 * continuegame increments it.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BUTTON : MonoBehaviour
{
    public GameObject RightB;
    public GameObject LeftB;
    public GameObject BeginGame;
    public GameObject Game;
    private bool paused;
    public GameObject RecordAnimation;
    public GameObject PausePanel;
    public GameObject Score;
    public GameObject Pause;

    private float BM;
    private MusicGame mg;
    private float EM = 0.3f;

    void Start()
    {
        // An unset key reads as 0, so the tutorial panel shows on first launch.
        if (PlayerPrefs.GetInt("BeginGame") == 0)
        {
            BeginGame.SetActive(true);
            Game.SetActive(false);
        }
    }
    private void Update()
    {
        // Checked every frame, so once the flag is 1 the game panel is forced visible.
        if (PlayerPrefs.GetInt("BeginGame") == 1)
        {
            BeginGame.SetActive(false);
            Game.SetActive(true);
        }
    }


    public void BeginGameTutorial()
    {
        BeginGame.SetActive(true);
        Game.SetActive(false);
        // Setting the flag here means the next Update hides BeginGame and shows Game again.
        PlayerPrefs.SetInt("BeginGame", 1);
    }
    public void StartGame()
    {
        PlayerPrefs.SetInt("ContinueRestartGame", 1);
        SceneManager.LoadScene("main");
    }
    public void ExitGame()
    {
        PlayerPrefs.SetInt("ContinueRestartGame", 1);
        PlayGamesPlatform.Instance.SignOut();
        Application.Quit();
    }
    #region Пауза
    public void PauseOpen()
    {
        // Zero timeScale stops FixedUpdate and deltaTime-driven motion; the listener volume is
        // muted as well.
        AudioListener.volume = 0;
        Time.timeScale = 0f;
        paused = true;
        LeftB.SetActive(false);
        RightB.SetActive(false);

        PausePanel.SetActive(true);
        Score.SetActive(false);
        Pause.SetActive(false);

        RecordAnimation.SetActive(false);
    }
    public void PauseContinue()
    {
        // Volume 0.3 matches the ceiling that MusicGame fades in to.
        AudioListener.volume = 0.3f;
        Time.timeScale = 1f;
        paused = false;
        LeftB.SetActive(true);
        RightB.SetActive(true);

        PausePanel.SetActive(false);
        Score.SetActive(true);
        Pause.SetActive(true);
    }

    public void PauseMenu()
    {
        PlayerPrefs.SetInt("ContinueRestartGame", 1);
        // timeScale is global and survives scene loads, so it must be reset before leaving a
        // paused game.
        Time.timeScale = 1f;
        paused = false;
        SceneManager.LoadScene("menu");
    }
    #endregion
    #region RestartRestart
    public void RestartRestart()
    {
        PlayerPrefs.SetInt("ContinueRestartGame", 1);
        Time.timeScale = 1f;
        paused = false;
        SceneManager.LoadScene("main");
    }
    #endregion
    #region Скины
    public void Skins()
    {
        SceneManager.LoadScene("SkinsPlayer");
    }
    #endregion

    #region Громокость
    public void VolumeOn()
    {
        // 0 means sound on; MenuUpdate and MusicGame read it that way.
        PlayerPrefs.SetInt("VolumeOnOff", 0);
    }
    public void VolumeOff()
    {
        PlayerPrefs.SetInt("VolumeOnOff", 1);
    }
    #endregion

    #region RateApp
    public void RateApp()
    {
        Application.OpenURL("market://details?id=" + "com.LandaRa.MADRISEBALL");
        // Marks the app as rated so MenuUpdate hides the rate button.
        PlayerPrefs.SetInt("RateApp", 1);
        
    }
    #endregion

    #region Achiv and Leader

    public void achivButton()
    {
        Social.ShowAchievementsUI();
    }
    public void leaderButton()
    {
        Social.ShowLeaderboardUI();
    }
    #endregion
}
