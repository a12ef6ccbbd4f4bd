/*
 * Every physics step reads the persisted count of finished rewarded videos ("AdsViewsAll") and
 * updates seven skin slots. When the count reaches a slot's threshold (1, 3, 6, 8, 15, 20, 30),
 * the slot's locked button is hidden and its open button is shown, unless the selected skin
 * ("SkinNomer") is that slot's skin. Below the threshold, the locked button's label shows the
 * progress instead. The count itself is raised by adsallview when a rewarded video finishes.
 * Reaching the first threshold also reports an achievement through Social.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class AdsSkinOpen : MonoBehaviour
{
    #region Переменные и функции
    /// <summary>
    /// Achievement id reported as complete once at least one rewarded video has been finished.
    /// </summary>
    private const string achiv10 = "CgkIsovmv40KEAIQCg";

    /// <summary>
    /// The three arrays are parallel and indexed 0 to 6, one entry per slot in threshold order, so
    /// each needs at least seven elements.
    /// </summary>
    public GameObject[] ButtonCloseAds;
    public GameObject[] ButtonOpenAds;
    public Text[] ButtonCloseAdsText;

    #endregion

    private void FixedUpdate()
    {
        // PlayerPrefs.GetInt returns 0 when the key was never written, so a fresh install shows
        // every slot as locked with "0/N" labels.
        if (PlayerPrefs.GetInt("AdsViewsAll") >= 1)
        {
            // Runs on every physics step while the count is at least 1, so the achievement report
            // is sent repeatedly.
            GetTheAchiv(achiv10);
            ButtonCloseAds[0].SetActive(false);
            // Slot 0 maps to skin 4; if that skin is already selected, the open button is simply
            // not activated here.
            if (PlayerPrefs.GetInt("SkinNomer") != 4)
            {
                ButtonOpenAds[0].SetActive(true);
            }
        }
        else
        {
            // Example: with 2 videos watched, slot 0 is unlocked and this label is skipped, while
            // slot 1 shows "2/3".
            ButtonCloseAdsText[0].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/1";
        }

        if (PlayerPrefs.GetInt("AdsViewsAll") >= 3)
        {
            ButtonCloseAds[1].SetActive(false);
            if (PlayerPrefs.GetInt("SkinNomer") != 6)
            {
                ButtonOpenAds[1].SetActive(true);
            }
        }
        else
        {
            ButtonCloseAdsText[1].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/3";
        }

        if (PlayerPrefs.GetInt("AdsViewsAll") >= 6)
        {
            ButtonCloseAds[2].SetActive(false);
            if (PlayerPrefs.GetInt("SkinNomer") != 7)
            {
                ButtonOpenAds[2].SetActive(true);
            }
        }
        else
        {
            ButtonCloseAdsText[2].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/6";
        }

        if (PlayerPrefs.GetInt("AdsViewsAll") >= 8)
        {
            ButtonCloseAds[3].SetActive(false);
            if (PlayerPrefs.GetInt("SkinNomer") != 8)
            {
                ButtonOpenAds[3].SetActive(true);
            }
        }
        else
        {
            ButtonCloseAdsText[3].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/8";
        }

        if (PlayerPrefs.GetInt("AdsViewsAll") >= 15)
        {
            ButtonCloseAds[4].SetActive(false);
            if (PlayerPrefs.GetInt("SkinNomer") != 12)
            {
                ButtonOpenAds[4].SetActive(true);
            }
        }
        else
        {
            ButtonCloseAdsText[4].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/15";
        }

        if (PlayerPrefs.GetInt("AdsViewsAll") >= 20)
        {
            ButtonCloseAds[5].SetActive(false);
            if (PlayerPrefs.GetInt("SkinNomer") != 13)
            {
                ButtonOpenAds[5].SetActive(true);
            }
        }
        else
        {
            ButtonCloseAdsText[5].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/20";
        }

        if (PlayerPrefs.GetInt("AdsViewsAll") >= 30)
        {
            ButtonCloseAds[6].SetActive(false);
            if (PlayerPrefs.GetInt("SkinNomer") != 18)
            {
                ButtonOpenAds[6].SetActive(true);
            }
        }
        else
        {
            ButtonCloseAdsText[6].text = PlayerPrefs.GetInt("AdsViewsAll").ToString() + "/30";
        }
    }

    #region Достижение

    /// <summary>
    /// Reports 100 percent progress for the given achievement id; the callback only logs whether
    /// the platform accepted it.
    /// </summary>
    private void GetTheAchiv(string id)
    {
        Social.ReportProgress(id, 100f, success =>
        {
            if (success)
            {
                print("Удачный вход!");
            }
            else
            {
                print("Неудачный вход!");
            }
        });
    }
    #endregion
}
