/*
 * Each physics step mirrors two prefs onto the menu. VolumeOnOff equal to 0 shows VolOn, and any
 * other value shows VolOff. RateApp equal to 1, set by BUTTON.RateApp, hides the rate button.
 */
using UnityEngine;

public class MenuUpdate : MonoBehaviour
{
    public GameObject VolOn;
    public GameObject VolOff;
    public GameObject RateApp;
   private void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
        {
            VolOn.SetActive(true);
            VolOff.SetActive(false);
        }
        else
        {
            VolOn.SetActive(false);
            VolOff.SetActive(true);
        }
        if(PlayerPrefs.GetInt("RateApp") == 1)
        {
            RateApp.SetActive(false);
        }
        else
        {
            RateApp.SetActive(true);
        }
    }
}
