/*
 * Drives one entry of a level-select screen from PlayerPrefs. Awake and every Update re-read the
 * saved highscore and the unlocked-level counter "selectlevelPERMANENT". Depending on the
 * inspector flags, they set an Image fill from the highscore and toggle Objectnya by comparing
 * that counter with this entry's selectlevelsementara. When the entry is pressed, CHANGESCENE
 * stores the chosen level for the gameplay scene, shows FADEOUTBLACK and an interstitial ad, and
 * the ganti coroutine loads "gameplay" half a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class bintangselectlevel : MonoBehaviour {
    Image img;
    Text text;
   
    Button btn;
    float highscore;
    int level;
    int selectlevelPERMANENT;
    public bool bintang;
    public string scorelevelberapa;
    public int selectlevelsementara;
    string levelberapanya;
    public bool totalnote;
    public bool totalpersen;
    public bool levellogic;
    public GameObject FADEOUTBLACK;
    public GameObject Objectnya;
   
	// Use this for initialization
	void Awake () {
            // The current field value is passed as the fallback, so a missing key leaves level
            // unchanged (0 the first time).
            level = PlayerPrefs.GetInt("level" + scorelevelberapa, level);
        
        // Takes the last character of scorelevelberapa; an empty string would make Substring
        // throw, since the start index becomes -1.
        levelberapanya = scorelevelberapa.Substring(scorelevelberapa.Length - 1);

            highscore = PlayerPrefs.GetFloat("savehighscore" + scorelevelberapa, highscore);
        // With no default given, a missing key reads as 0, so before anything is unlocked no entry
        // passes the comparisons below except by the level-1 case in CHANGESCENE.
        selectlevelPERMANENT = PlayerPrefs.GetInt("selectlevelPERMANENT");
        if (bintang)
        {
            img = GetComponent<Image>();

            // fillAmount is kept within 0 to 1, so a saved highscore of 0.75 fills three quarters
            // of the image.
            img.fillAmount = highscore;
            // Strictly greater, so with a counter of 3, entries 1 and 2 show Objectnya and entry 3
            // hides it.
            if (selectlevelPERMANENT > selectlevelsementara)
            {
                Objectnya.SetActive(true);
            }
            else
            {
                Objectnya.SetActive(false);
            }

        }
        if (levellogic)
        {
            // Uses >= and the opposite activation: with a counter of 3, entries 1 to 3 hide
            // Objectnya and entries 4 and up show it.
            if (selectlevelPERMANENT >= selectlevelsementara)
            {
                Objectnya.SetActive(false);

            }
            else
            {
                Objectnya.SetActive(true);

            }
        }
    
	}
    /// <summary>
    /// Repeats Awake's work every frame so PlayerPrefs changes appear without reloading the scene.
    /// </summary>
    void Update() {
        level = PlayerPrefs.GetInt("level" + scorelevelberapa, level);
        levelberapanya = scorelevelberapa.Substring(scorelevelberapa.Length - 1);

        highscore = PlayerPrefs.GetFloat("savehighscore" + scorelevelberapa, highscore);

            selectlevelPERMANENT = PlayerPrefs.GetInt("selectlevelPERMANENT");
            if (bintang)
            {
                img = GetComponent<Image>();

                img.fillAmount = highscore;
                if (selectlevelPERMANENT > selectlevelsementara)
                {
                    Objectnya.SetActive(true);
                }
                else
                {
                    Objectnya.SetActive(false);
                }

            }
        if (levellogic)
        {
            if (selectlevelPERMANENT >= selectlevelsementara)
            {
                Objectnya.SetActive(false);

            }
            else
            {
                Objectnya.SetActive(true);

            }
        }
    }
    public void CHANGESCENE()
    {
        if (selectlevelPERMANENT >= selectlevelsementara)
        {
            FADEOUTBLACK.SetActive(true);
            // The coroutine starts before the PlayerPrefs writes below, but its half-second wait
            // means they are done before the scene changes.
            StartCoroutine("ganti");
            PlayerPrefs.SetInt("selectlevelsementara", selectlevelsementara);
            PlayerPrefs.SetString("levelberapa", scorelevelberapa);
            AdmobMIRETRA_Interstitial._showInterstitialImmediately();
     
        }
        else if (selectlevelsementara == 1)
        {
            // Level 1 stays selectable even when the stored counter is still 0.
            FADEOUTBLACK.SetActive(true);
            StartCoroutine("ganti");
            PlayerPrefs.SetInt("selectlevelsementara", selectlevelsementara);
            PlayerPrefs.SetString("levelberapa", scorelevelberapa);
            AdmobMIRETRA_Interstitial._showInterstitialImmediately();
        }

 

    }
    /// <summary>
    /// Waits half a second so the fade overlay shows before the gameplay scene is loaded by name.
    /// </summary>
    IEnumerator ganti()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("gameplay");
        
        StopCoroutine("ganti");
    }
}
