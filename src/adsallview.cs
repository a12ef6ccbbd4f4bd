/*
 * Initializes Appodeal rewarded video at start and registers this object as the listener for its
 * callbacks. AdsViewAll shows a video only if one is already loaded. A finished video increments
 * "AdsViewsAll", which AdsSkinOpen reads to unlock skins. The other callbacks only log.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.SceneManagement;

public class adsallview : MonoBehaviour, IRewardedVideoAdListener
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
        // Registers this object so that the callbacks below receive rewarded-video events.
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
        // Closing alone grants nothing; only onRewardedVideoFinished raises the count.
        print("Video closed");
    }

    /// <summary>
    /// видео завершено
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="name"></param>
    public void onRewardedVideoFinished(double amount, string name)
    {
        // The unset key reads as 0, so the first finished video stores 1.
        PlayerPrefs.SetInt("AdsViewsAll", PlayerPrefs.GetInt("AdsViewsAll") + 1);
    }
    /// <summary>
    /// видео истекло
    /// </summary>
    public void onRewardedVideoExpired()
    {
        print("Video expired");
    }
    #endregion
    
    public void AdsViewAll()
    {
        // If no video is loaded, the press does nothing and nothing is retried.
        if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
        }
    }

}
