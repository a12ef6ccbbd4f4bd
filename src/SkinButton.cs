/*
 * Marks one skin button per index as selected and keeps the choice in PlayerPrefs. Each click
 * handler first restores the on/off pair of the previously chosen index, read from
 * "SkinNomerButton". It then writes its own index to both "SkinNomer" and "SkinNomerButton" and
 * saves. FixedUpdate reads "SkinNomer" every physics step, hiding ButtonOn and showing ButtonOff
 * at that index. The handlers always write both keys together. ButtonOn and ButtonOff are parallel
 * arrays indexed from 0 to 20.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinButton : MonoBehaviour
{
    /// <summary>
    /// Entry n is hidden while skin n is selected, and shown again by the next handler that
    /// replaces that selection.
    /// </summary>
    public GameObject[] ButtonOn;
    /// <summary>
    /// Paired with ButtonOn by index: entry n is shown while skin n is selected and hidden on the
    /// next switch.
    /// </summary>
    public GameObject[] ButtonOff;

    /// <summary>
    /// Reapplies the selected state on every physics step, so a new choice takes effect on the
    /// first step after a scene load or a handler call.
    /// </summary>
    void FixedUpdate()
    {
        // Each branch touches only the selected index and never clears other indices; clearing the
        // old selection is left to the handlers. A stored value outside 0 to 20 matches no branch
        // and changes nothing. A missing key reads as 0 and selects index 0.
        if (PlayerPrefs.GetInt("SkinNomer") == 0)
        {
            ButtonOn[0].SetActive(false);
            ButtonOff[0].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 1)
        {
            ButtonOn[1].SetActive(false);
            ButtonOff[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 2)
        {
            ButtonOn[2].SetActive(false);
            ButtonOff[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 3)
        {
            ButtonOn[3].SetActive(false);
            ButtonOff[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 4)
        {
            ButtonOn[4].SetActive(false);
            ButtonOff[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 5)
        {
            ButtonOn[5].SetActive(false);
            ButtonOff[5].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 6)
        {
            ButtonOn[6].SetActive(false);
            ButtonOff[6].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 7)
        {
            ButtonOn[7].SetActive(false);
            ButtonOff[7].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 8)
        {
            ButtonOn[8].SetActive(false);
            ButtonOff[8].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 9)
        {
            ButtonOn[9].SetActive(false);
            ButtonOff[9].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("SkinNomer") == 10)
        {
            ButtonOn[10].SetActive(false);
            ButtonOff[10].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 11)
        {
            ButtonOn[11].SetActive(false);
            ButtonOff[11].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 12)
        {
            ButtonOn[12].SetActive(false);
            ButtonOff[12].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 13)
        {
            ButtonOn[13].SetActive(false);
            ButtonOff[13].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 14)
        {
            ButtonOn[14].SetActive(false);
            ButtonOff[14].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 15)
        {
            ButtonOn[15].SetActive(false);
            ButtonOff[15].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 16)
        {
            ButtonOn[16].SetActive(false);
            ButtonOff[16].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 17)
        {
            ButtonOn[17].SetActive(false);
            ButtonOff[17].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 18)
        {
            ButtonOn[18].SetActive(false);
            ButtonOff[18].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 19)
        {
            ButtonOn[19].SetActive(false);
            ButtonOff[19].SetActive(true);
        }

        else if (PlayerPrefs.GetInt("SkinNomer") == 20)
        {
            ButtonOn[20].SetActive(false);
            ButtonOff[20].SetActive(true);
        }
    }
    /// <summary>
    /// Selects index 0. Both reads of "SkinNomerButton" come before the SetInt calls, so they still
    /// see the old index. Swapping that order would restore the new index and leave the old one
    /// looking selected.
    /// </summary>
    public void _Green()
    {
        // Example: with 3 stored, this shows ButtonOn[3] and hides ButtonOff[3], then sets both
        // keys to 0. The next FixedUpdate hides ButtonOn[0] and shows ButtonOff[0].
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 0);
        PlayerPrefs.SetInt("SkinNomerButton", 0);
        // Save writes PlayerPrefs to disk now, so the choice is kept even if the app ends without
        // a normal quit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 1. On a first run neither key exists, so GetInt returns 0 and the restore step
    /// acts on index 0.
    /// </summary>
    public void _Orange()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 1);
        PlayerPrefs.SetInt("SkinNomerButton", 1);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 2. Choosing the index already stored shows its ButtonOn again until the next
    /// FixedUpdate hides it.
    /// </summary>
    public void _Pink()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 2);
        PlayerPrefs.SetInt("SkinNomerButton", 2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 3. If "SkinNomerButton" holds a value outside the arrays, the indexing throws
    /// before the keys are written, so the stored choice stays as it was.
    /// </summary>
    public void _Yellow()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 3);
        PlayerPrefs.SetInt("SkinNomerButton", 3);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 4. Like every handler here it is public and parameterless, so a UI button's
    /// click event can call it.
    /// </summary>
    public void _Purple()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 4);
        PlayerPrefs.SetInt("SkinNomerButton", 4);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 5. The new index looks selected only from the next physics step, when
    /// FixedUpdate runs.
    /// </summary>
    public void _Ocean()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 5);
        PlayerPrefs.SetInt("SkinNomerButton", 5);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 6.
    /// </summary>
    public void _Blue()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 6);
        PlayerPrefs.SetInt("SkinNomerButton", 6);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 7.
    /// </summary>
    public void _GreenRed()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 7);
        PlayerPrefs.SetInt("SkinNomerButton", 7);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 8.
    /// </summary>
    public void _BlackRed()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 8);
        PlayerPrefs.SetInt("SkinNomerButton", 8);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 9.
    /// </summary>
    public void _S1()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 9);
        PlayerPrefs.SetInt("SkinNomerButton", 9);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 10.
    /// </summary>
    public void _S2()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 10);
        PlayerPrefs.SetInt("SkinNomerButton", 10);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 11.
    /// </summary>
    public void _S3()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 11);
        PlayerPrefs.SetInt("SkinNomerButton", 11);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 12.
    /// </summary>
    public void _D1()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 12);
        PlayerPrefs.SetInt("SkinNomerButton", 12);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 13.
    /// </summary>
    public void _D2()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 13);
        PlayerPrefs.SetInt("SkinNomerButton", 13);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 14.
    /// </summary>
    public void _D3()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 14);
        PlayerPrefs.SetInt("SkinNomerButton", 14);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 15.
    /// </summary>
    public void _E1()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 15);
        PlayerPrefs.SetInt("SkinNomerButton", 15);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 16.
    /// </summary>
    public void _E2()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 16);
        PlayerPrefs.SetInt("SkinNomerButton", 16);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Selects index 17.
    /// </summary>
    public void _E3()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 17);
        PlayerPrefs.SetInt("SkinNomerButton", 17);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 18.
    /// </summary>
    public void _1()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 18);
        PlayerPrefs.SetInt("SkinNomerButton", 18);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 19.
    /// </summary>
    public void _2()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 19);
        PlayerPrefs.SetInt("SkinNomerButton", 19);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Selects index 20, the highest index FixedUpdate handles, so ButtonOn and ButtonOff each need
    /// at least 21 entries.
    /// </summary>
    public void _3()
    {
        ButtonOn[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(true);
        ButtonOff[PlayerPrefs.GetInt("SkinNomerButton")].SetActive(false);
        PlayerPrefs.SetInt("SkinNomer", 20);
        PlayerPrefs.SetInt("SkinNomerButton", 20);
        PlayerPrefs.Save();
    }

}
