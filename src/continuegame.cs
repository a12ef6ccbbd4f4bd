/*
 * Initializes Appodeal rewarded video at start and listens for its callbacks. GameContinue shows a
 * video only if one is loaded. A finished video increments "ContinueRestartGame", which BUTTON
 * resets to 1 on restart or exit. The remaining callbacks only log.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.SceneManagement;

public class continuegame : MonoBehaviour, IRewardedVideoAdListener
{
    #region Unity Methods

    /// <summary>
    /// Key passed to Appodeal.initialize.
    /// </summary>
    private const string AppKey = "YOUR_APPODEAL_APP_KEY";

    void Start()
    {
        InitAds();
    }

    #endregion

    #region Init 

    /// <summary>
    /// инициализация
    /// </summary>
    private void InitAds()
    {
        Appodeal.initialize(AppKey, Appodeal.REWARDED_VIDEO);
        // Registers this object as the receiver of rewarded-video events.
        Appodeal.setRewardedVideoCallbacks(this);
    }


    #endregion


    #region Rewarded video callback handler
    /// <summary>
    /// видео загружено
    /// </summary>
    /// <param name="isPrecache"></param>
    public void onRewardedVideoLoaded(bool isPrecache)
    {
        print("Video loaded");
    }
    /// <summary>
    /// видео провалено
    /// </summary>
    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }
    /// <summary>
    /// видео показано
    /// </summary>
    public void onRewardedVideoShown()
    {
        print("Video shown");
    }
    /// <summary>
    /// видео закрыто
    /// </summary>
    /// <param name="finished"></param>
    public void onRewardedVideoClosed(bool finished)
    {       
        // Closing without finishing leaves the counter unchanged.
        print("Video closed");
    }

    /// <summary>
    /// видео завершено
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="name"></param>
    public void onRewardedVideoFinished(double amount, string name)
    {
        // Example: after BUTTON resets the value to 1, one finished video makes it 2.
        PlayerPrefs.SetInt("ContinueRestartGame", PlayerPrefs.GetInt("ContinueRestartGame") + 1);
    }
    /// <summary>
    /// видео истекло
    /// </summary>
    public void onRewardedVideoExpired()
    {
        print("Video expired");
    }
    #endregion
    
    public void GameContinue()
    {
        // Without a loaded video the call silently does nothing.
        if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        }
    }
}
