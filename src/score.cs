/*
 * Builds the running score, keeps the saved record, and reports leaderboard scores and
 * achievements through Unity's Social API. Each fixed step it reads BeginGame and StopGame to
 * decide whether the score advances. It then checks the integer score against record, achievement
 * and skin-unlock thresholds. It also runs the countdown shown with the continue panel and
 * switches to the restart panel when the countdown ends.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class score : MonoBehaviour {

    public GameObject OpenedSkinSms;
    public GameObject RecordAnimaton;
    public Text ScoreText;
    public Text RecordPanelRecord;
    public Text RecordPanelScore;
    /// <summary>
    /// These are the countdown seconds for the continue panel, decremented below and not reset in
    /// this class.
    /// </summary>
    public float ScoreCnt = 16;
    private int CurrentScore;
    public int RecordScore;
    public float Score;
        public int AddScore;
    public AudioSource Srcsfx;
    public AudioClip SckinScoreOpen;
    private const string leaderboard = "YOUR_LEADERBOARD_ID";
    private const string achiv1 = "YOUR_ACHIEVEMENT_1_ID";
    private const string achiv2 = "YOUR_ACHIEVEMENT_2_ID";
    private const string achiv3 = "YOUR_ACHIEVEMENT_3_ID";
    private const string achiv4 = "YOUR_ACHIEVEMENT_4_ID";
    private const string achiv5 = "YOUR_ACHIEVEMENT_5_ID";
    private const string achiv6 = "YOUR_ACHIEVEMENT_6_ID";
    private const string achiv7 = "YOUR_ACHIEVEMENT_7_ID";
    private const string achiv8 = "YOUR_ACHIEVEMENT_8_ID";
    private const string achiv9 = "YOUR_ACHIEVEMENT_9_ID";

    public GameObject CntPnl;
    public Text ScoreTextCnt;
    public int CurrentScoreCnt;
    public int AddScoreCnt = 1;
    public GameObject RestartPanelScore;
    public GameObject ContinuePanelScore;

    private void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("BeginGame")==1) { if (PlayerPrefs.GetInt("StopGame") == 0)
        {
                // AddScore is in points per second and the total is truncated to an int, so with
                // AddScore 2 the display shows 1 after half a second.
                Score += AddScore * Time.deltaTime;
                CurrentScore = (int)Score;
                ScoreText.text = CurrentScore.ToString();
                // Die in PlayerController reads this key for the final score text.
                PlayerPrefs.SetInt("Score", CurrentScore);
            }
            else
            if (PlayerPrefs.GetInt("StopGame") == 1)
            {
                // This is reported again on every fixed step while the game stays stopped.
                GetTheAchiv(achiv2);
                RecordAnimaton.SetActive(false);
            }
        }
        // This check runs whether or not play is active. The record is raised to CurrentScore, so
        // the leaderboard gets one report for each point that beats the old record.
        if (CurrentScore > PlayerPrefs.GetInt("ScoreSaveRecord"))
        {
            
            // Saving right away keeps the new record even if the app quits mid-round.
            PlayerPrefs.SetInt("ScoreSaveRecord", CurrentScore);
            PlayerPrefs.Save();
            RecordAnimaton.SetActive(true);
            Social.ReportScore(PlayerPrefs.GetInt("ScoreSaveRecord"), leaderboard, (bool success) =>
            {

                if (success)
                {
                    Debug.Log("Рекорд удачно добавлен в таблицу!");
                }
            });
        }

        RecordPanelRecord.text = PlayerPrefs.GetInt("ScoreSaveRecord").ToString();
        RecordPanelScore.text = CurrentScore.ToString();
        // These equality checks stay true for every fixed step the score remains at that value, so
        // each achievement is reported for that whole time.
        if (CurrentScore == 1)
        {
            GetTheAchiv(achiv1);
        }

        if (CurrentScore == 10)
        {
            GetTheAchiv(achiv3);
        }
        if (CurrentScore == 50)
        {
            GetTheAchiv(achiv4);
        }
        if (CurrentScore == 100)
        {
            GetTheAchiv(achiv5);
        }
        if (CurrentScore == 200)
        {
            GetTheAchiv(achiv6);
        }
        if (CurrentScore == 500)
        {
            GetTheAchiv(achiv7);
        }
        if (CurrentScore == 1000)
        {
            GetTheAchiv(achiv8);
        }
        // Each unlock banner appears once per device, because HasKey ignores the stored value. The
        // banner is hidden five points later in either case.
        if (CurrentScore == 30&& !PlayerPrefs.HasKey("NewSkin30"))
        {
            OpenedSkinSms.SetActive(true);
            GetTheAchiv(achiv9);
            if (PlayerPrefs.GetInt("VolumeOnOff")==0)
            Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin30", 1);
        }
        if (CurrentScore == 35)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 50 && !PlayerPrefs.HasKey("NewSkin50"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin50", 1);
        }
        if (CurrentScore == 55)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 90 && !PlayerPrefs.HasKey("NewSkin90"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin90", 1);
        }
        if (CurrentScore == 95)
        {
            OpenedSkinSms.SetActive(false);
        }
        // Here the key name differs from the threshold it guards: NewSkin130 is set at a score of
        // 110, and only the key's presence is tested.
        if (CurrentScore == 110 && !PlayerPrefs.HasKey("NewSkin130"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin130", 1);
        }
        if (CurrentScore == 115)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 150 && !PlayerPrefs.HasKey("NewSkin170"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin170", 1);
        }
        if (CurrentScore == 155)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 200 && !PlayerPrefs.HasKey("NewSkin210"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin210", 1);
        }
        if (CurrentScore == 205)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 250 && !PlayerPrefs.HasKey("NewSkin250"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin250", 1);
        }
        if (CurrentScore == 255)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 300 && !PlayerPrefs.HasKey("NewSkin300"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin300", 1);
        }
        if (CurrentScore == 305)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 330 && !PlayerPrefs.HasKey("NewSkin380"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin380", 1);
        }
        if (CurrentScore == 335)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 380 && !PlayerPrefs.HasKey("NewSkin430"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin430", 1);
        }
        if (CurrentScore == 385)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 410 && !PlayerPrefs.HasKey("NewSkin500"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin500", 1);
        }
        if (CurrentScore == 415)
        {
            OpenedSkinSms.SetActive(false);
        }
        if (CurrentScore == 500 && !PlayerPrefs.HasKey("NewSkin1000"))
        {
            OpenedSkinSms.SetActive(true);
            if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
                Srcsfx.PlayOneShot(SckinScoreOpen);
            PlayerPrefs.SetInt("NewSkin1000", 1);
        }
        if (CurrentScore == 505)
        {
            OpenedSkinSms.SetActive(false);
        }

        // While the continue panel is visible, B is 1 and the countdown falls by AddScoreCnt per
        // second. From 16 at a rate of 1, the shown value drops to 15 at once and reaches 0 after
        // 15 seconds, which brings up the restart panel.
        if (CntPnl.activeInHierarchy == true)
        {
            PlayerPrefs.SetInt("B", 1);
            ScoreCnt -= AddScoreCnt * Time.deltaTime;
            CurrentScoreCnt = (int)ScoreCnt;
            ScoreTextCnt.text = CurrentScoreCnt.ToString();
            if (CurrentScoreCnt<=0)
            {
                RestartPanelScore.SetActive(true);
                ContinuePanelScore.SetActive(false);
            }
        }
        else
        if (CntPnl.activeInHierarchy == false)
        {
            PlayerPrefs.SetInt("B", 0);
        }
    }
    /// <summary>
    /// Reports 100 percent progress for the given id and only logs whether the call succeeded.
    /// </summary>
    private void GetTheAchiv(string id)
    {
        Social.ReportProgress(id, 100.0, (bool success) =>
        {
            if (success)
            {
                Debug.Log("Удачный вход!");
            }
            else
            {
                Debug.Log("Неудачный вход!");
            }
        });
    }
}
