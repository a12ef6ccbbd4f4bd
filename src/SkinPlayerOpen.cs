/*
 * Unlocks skin buttons when the scene starts by comparing the saved best score, "ScoreSaveRecord",
 * against fixed thresholds. It also labels each button with progress toward its threshold. Index n
 * in SkinButtonClose, SkinButtonOpen and SkinButton refers to the same skin, so the three arrays
 * line up and need at least 13 entries. Two public methods show and hide a panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinPlayerOpen : MonoBehaviour
{
    public Text[] SkinButton;
    /// <summary>
    /// Hidden at index n once the record reaches threshold n.
    /// </summary>
    public GameObject[] SkinButtonClose;
    /// <summary>
    /// Shown at index n once the record reaches threshold n; nothing here hides them again.
    /// </summary>
    public GameObject[] SkinButtonOpen;
    public GameObject Panel;

    /// <summary>
    /// Runs once per scene load, so a new record set while the scene is open unlocks nothing until
    /// it reloads. The checks are separate ifs, not else-if, so a record of 200 opens indices 0 to
    /// 5 together.
    /// </summary>
    void Start()
    {

        // A missing key reads as 0, which leaves every button locked and every label at
        // "0/threshold".
        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 30)
        {
            SkinButtonClose[0].SetActive(false);
            SkinButtonOpen[0].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 50)
        {
            SkinButtonClose[1].SetActive(false);
            SkinButtonOpen[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 90)
        {
            SkinButtonClose[2].SetActive(false);
            SkinButtonOpen[2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 110)
        {
            SkinButtonClose[3].SetActive(false);
            SkinButtonOpen[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 150)
        {
            SkinButtonClose[4].SetActive(false);
            SkinButtonOpen[4].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 200)
        {
            SkinButtonClose[5].SetActive(false);
            SkinButtonOpen[5].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 250)
        {
            SkinButtonClose[6].SetActive(false);
            SkinButtonOpen[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 270)
        {
            SkinButtonClose[7].SetActive(false);
            SkinButtonOpen[7].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 300)
        {
            SkinButtonClose[8].SetActive(false);
            SkinButtonOpen[8].SetActive(true);
        }
        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 330)
        {
            SkinButtonClose[9].SetActive(false);
            SkinButtonOpen[9].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 380)
        {
            SkinButtonClose[10].SetActive(false);
            SkinButtonOpen[10].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 410)
        {
            SkinButtonClose[11].SetActive(false);
            SkinButtonOpen[11].SetActive(true);
        }

        if (PlayerPrefs.GetInt("ScoreSaveRecord") >= 500)
        {
            SkinButtonClose[12].SetActive(false);
            SkinButtonOpen[12].SetActive(true);
        }

        // Labels keep showing the full record past the threshold. For example, a record of 95
        // gives "95/90" at index 2 and "95/110" at index 3.
        SkinButton[0].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "30";
        SkinButton[1].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "50";
        SkinButton[2].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "90";
        SkinButton[3].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "110";
        SkinButton[4].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "150";
        SkinButton[5].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "200";
        SkinButton[6].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "250";
        SkinButton[7].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "270";
        SkinButton[8].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "300";
        SkinButton[9].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "330";
        SkinButton[10].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "380";
        SkinButton[11].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "410";
        SkinButton[12].text = PlayerPrefs.GetInt("ScoreSaveRecord") + "/" + "500";
    }

    /// <summary>
    /// Only sets Panel active and does not check any unlock state.
    /// </summary>
    public void PanelOpen()
    {
        Panel.SetActive(true);
    }
    public void PanelClose()
    {
        Panel.SetActive(false);
    }


}
