/*
 * Each physics step copies the saved record "ScoreSaveRecord" into the menu text, showing 0 if
 * none exists.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class MenuScore : MonoBehaviour
{
    #region Переменные и функции
    public Text ScoreMenu;
    #endregion

    private void FixedUpdate()
    {
        ScoreMenu.text = PlayerPrefs.GetInt("ScoreSaveRecord").ToString();
    }
}
