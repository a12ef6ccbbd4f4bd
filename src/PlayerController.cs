/*
 * Runs the death and continue flow for the player and shows Appodeal ads between rounds. It
 * coordinates with the other scripts through PlayerPrefs keys instead of direct references. Start
 * spawns the chosen skin into Clon[0], records whether the network is reachable and initializes
 * ads. A collision sets StopGame to 1, hides the skin and buttons, and Die chooses the continue
 * panel or the restart panel. FixedUpdate polls PlayerPrefs on every physics step: it restores
 * play when ContinueRestartGame is 2, and it counts the round for ad pacing once the restart panel
 * is visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.UI;



public class PlayerController : MonoBehaviour {

    public GameObject []PlayerSkin;
    public GameObject []Clon;
    public GameObject RightBt;
    public GameObject LeftBt;
    public Text ScoreTextRestart;
    public Text RecordTextRestart;
    bool paused;

    public GameObject RestartPanel;
    public GameObject ContinuePanel;

    public GameObject Score;
    public GameObject Pause;
    public GameObject RecordAnim;
    public GameObject PausePanel;

    public Transform PLAYER;

    bool isDead;
    public GameObject GMPlayer;

    public GameObject CubeContinue;

    public AudioSource Sorcesfx;
    public AudioClip GameOver;

    /// <summary>
    /// This is static, so the round count survives scene reloads while the app keeps running. It is
    /// reset after it reaches 21.
    /// </summary>
    private static int CA;
    private static int adsCount = 0; 

    private const string AppKey = "YOUR_APPODEAL_APP_KEY";

    private Rigidbody2D rg2d;
    private float BM;
    

    void FixedUpdate()
    {
        // While the value is 2, each fixed step re-enables the hidden skin, buttons and collider
        // and swaps the panels back.
        if (PlayerPrefs.GetInt("ContinueRestartGame") == 2)
        {
            PlayerPrefs.SetInt("StopGame", 0);
            Clon[0].SetActive(true);
            RightBt.SetActive(true);
            LeftBt.SetActive(true);
             GMPlayer.GetComponent<CircleCollider2D>().enabled = true;
            CubeContinue.SetActive(true);
            ContinuePanel.SetActive(false);
            Score.SetActive(true);
            Pause.SetActive(true);
            // StopGame was just set to 0, so while sound is on the listener volume rises by 0.005
            // per step and reaches 0.3 after about 60 steps.
            if (PlayerPrefs.GetInt("VolumeOnOff")==0 && BM<0.3f && PlayerPrefs.GetInt("StopGame") == 0)
            {
                AudioListener.volume = BM + 0.005f;
                BM += 0.005f;
            }          
        }

        // Start clears key c and the block below sets it to 1, so each round is counted at most
        // once however long the restart panel stays up.
        if (PlayerPrefs.GetInt("NoADSBuyed") == 0 && PlayerPrefs.GetInt("c")==0)
        {

            if (RestartPanel.activeInHierarchy)
            {
                CA++;
                PlayerPrefs.SetInt("c", 1);
                // Because CA resets at 21, the interstitial is tried on round 11 and the rewarded
                // video on round 20, since 20 % 11 is 9. Neither ad is shown if it has not loaded.
                if (CA % 11 == 0)
                {
                    if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
                    {
                        Appodeal.show(Appodeal.INTERSTITIAL);
                    }
                }
                else
                if (CA % 20 == 0)
                {
                    if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
                    {
                        Appodeal.show(Appodeal.REWARDED_VIDEO);
                    }
                }
            }
        }
        if (CA >= 21)
        {
            CA = 0;
        }
    }
     
    void Start(){
        PlayerPrefs.SetInt("c", 0);
        PlayerPrefs.SetInt("RstPanelGM",0);
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PlayerPrefs.SetInt("Internet", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Internet", 1);
        }
        // The saved skin index picks the prefab, so it must lie within PlayerSkin or the array
        // access throws.
        PlayerPrefs.SetInt("SkinN", PlayerPrefs.GetInt("SkinNomer"));
        PlayerPrefs.Save();
        Clon[0] = Instantiate(PlayerSkin[PlayerPrefs.GetInt("SkinN")], new Vector3(0, 0, 0), Quaternion.identity);
      
        if (PlayerPrefs.GetInt("NoADSBuyed") == 0)
        {
            InitAds();
        }
        PlayerPrefs.SetInt("StopGame", 0);
        PlayerPrefs.SetInt("Score", 0);

        rg2d = GetComponent<Rigidbody2D>();
    }

    private void InitAds()
    {
        Appodeal.initialize(AppKey, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
    }


    IEnumerator DisableCollider()
    {
        
        yield return new WaitForFixedUpdate();
        yield return new WaitForFixedUpdate();
        yield return new WaitForFixedUpdate();
        GetComponent<Collider2D>().enabled = false;
    }


    /// <summary>
    /// An odd ContinueRestartGame with a network offers the continue panel. Otherwise the value is
    /// forced to 1 and the restart panel is shown. Starting from 0, the first death restarts, and
    /// the next death online offers a continue.
    /// </summary>
    void Die(){

        if (PlayerPrefs.GetInt("ContinueRestartGame") % 2 != 0 && PlayerPrefs.GetInt("Internet")==1)
        {
            ContinuePanel.SetActive(true);
        }

         Score.SetActive(false);
         Pause.SetActive(false);
         RecordAnim.SetActive(false);        

        if (PlayerPrefs.GetInt("ContinueRestartGame") % 2 == 0 || PlayerPrefs.GetInt("Internet")==0)
        {
            PlayerPrefs.SetInt("ContinueRestartGame", 1);
            RestartPanel.SetActive(true);
        }            
           
         RecordTextRestart.text = PlayerPrefs.GetInt("ScoreSaveRecord").ToString();
         ScoreTextRestart.text = PlayerPrefs.GetInt("Score").ToString();  

         isDead = true;
        StartCoroutine("DisableCollider");


    }

     /// <summary>
     /// Any collision ends the round, whatever was hit. StopGame 1 freezes movement and scoring in
     /// the other scripts before Die sets up the panels.
     /// </summary>
     void OnCollisionEnter2D(Collision2D col)
    {          
        PlayerPrefs.SetInt("StopGame", 1);
        GMPlayer.GetComponent<CircleCollider2D>().enabled = false;
        adsCount++;
        if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
        {
            Sorcesfx.PlayOneShot(GameOver);
        }
        Clon[0].SetActive(false);
        RightBt.SetActive(false);
        LeftBt.SetActive(false);


        Die();         
    }

    /// <summary>
    /// Swaps the continue offer for the restart panel without changing ContinueRestartGame. With
    /// the restart panel active, FixedUpdate then counts the round for ads.
    /// </summary>
    public void NoGameContinue()
    {
        RestartPanel.SetActive(true);
        ContinuePanel.SetActive(false);
    }

}
