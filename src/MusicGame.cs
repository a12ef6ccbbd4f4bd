using UnityEngine;

public class MusicGame : MonoBehaviour
{

    #region Sprites
    
    public GameObject MainC;
    public AudioSource Sorcesfx;
    public AudioClip[] Music;
    int n;
    private float BM;
    private float EM = 0.3f;
    #endregion

    void Start()
    {
        // Starts silent. FixedUpdate raises the volume by 0.005 per step, reaching 0.3 after 60
        // steps, which is 1.2 s at the default 0.02 s step.
        AudioListener.volume = 0;
        if (PlayerPrefs.GetInt("VolumeOnOff") == 0)
        {
            // The int overload excludes the upper bound, so any index is valid. Music must not be
            // empty.
            n = Random.Range(0, Music.Length);
            Sorcesfx.PlayOneShot(Music[n]);
        }

    }

    private void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("VolumeOnOff") == 0 && BM < 0.3f && PlayerPrefs.GetInt("StopGame") == 0)
        {
            AudioListener.volume = BM + 0.005f;
            BM = BM + 0.005f;
        }
        // While StopGame is 1, the volume fades down by 0.005 per step from its level at the stop,
        // 0.3 after the fade-in, reaching zero after 60 steps and staying there.
        if (PlayerPrefs.GetInt("VolumeOnOff") == 0 && PlayerPrefs.GetInt("StopGame") == 1)
        {
            AudioListener.volume = Mathf.Max(EM - 0.005f, 0);
            EM = Mathf.Max(EM - 0.005f, 0);
        }
        if (PlayerPrefs.GetInt("StopGame") == 0)
            EM = AudioListener.volume;
    }
}
