/*
 * Accumulates elapsed time and loads the menu scene after about three seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Load : MonoBehaviour
{
    #region Sprites
    private float Score;
    private int AddScore = 1;
    #endregion

    private void FixedUpdate()
    {
        Score = Score + AddScore * Time.deltaTime;
        // The cast truncates, so this holds for any Score from 3 up to just below 4.
        if ((int)Score == 3)
        {
            SceneManager.LoadScene("menu");
        }
    }
}
