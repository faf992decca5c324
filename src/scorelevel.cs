/*
 * Holds per-run scoring state in static fields and decides whether a played level counts as won.
 * OnEnable resets the statics and loads the chosen and unlocked level numbers from PlayerPrefs.
 * Update shows the score in Text and, once MULAIHITUNGMUNDUR is set, starts the mulai coroutine.
 * mulai waits, shows SkorPenentu, then judges the score once: a pass saves progress and activates
 * WIN, anything else activates LOSE.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class scorelevel : MonoBehaviour
{
    public static float score;
    public static float highscore;
    public static float notetotalsekarang;
    public static float notetotal;
    public static string levelberapastatic;
    public static int logicnya;
    public static int levelsebelum;
    public static int level;
    public static string levelberapa;
    public static bool sudahkena;
    public static int selectlevelsementara;
    public static int selectlevelPERMANENT;
    public static bool SUDAHAKTIF;
    public static bool MULAIHITUNGMUNDUR;
    public GameObject SkorPenentu;
    public GameObject WIN;
    public GameObject LOSE;
    Text text;
    public bool INIMAINMENU;
    void Awake()
    {
    }

    void OnEnable()
    {
        sudahkena = false;
        score = 0;
        highscore = 0;
        notetotal = 0;
        levelsebelum = 0;
        level = 0;
        logicnya = 0;
        SUDAHAKTIF = false;
        MULAIHITUNGMUNDUR = false;
        
        if (notetotalsekarang > 0)
        {
            notetotalsekarang = 0;
        }
        text = GetComponent<Text>();
        // Defaults of 1 mean a fresh install selects and unlocks level 1.
        selectlevelPERMANENT = 1;
        selectlevelsementara = 1;
        selectlevelsementara = PlayerPrefs.GetInt("selectlevelsementara", selectlevelsementara);
        selectlevelPERMANENT = PlayerPrefs.GetInt("selectlevelPERMANENT", selectlevelPERMANENT);
    }

    void Update()
    {
        // A new coroutine starts each frame the flag stays true; sudahkena lets only the first one
        // that reaches the check judge the result.
        if (MULAIHITUNGMUNDUR)
        {
            StartCoroutine(mulai());

        }
        text.text = "Score : " + score;
    }

    public void MULAIAKTIFPLAYERPREF()
    {
        StartCoroutine(aktifkan());
    }
    IEnumerator aktifkan()
    {
        // Loads this level's saved values two seconds after MULAIAKTIFPLAYERPREF is called, using
        // keys suffixed with aktiflevelberapa.save.
        yield return new WaitForSeconds(2);
        levelberapa = PlayerPrefs.GetString("levelberapa");
        levelsebelum = PlayerPrefs.GetInt("levelsebelum" + aktiflevelberapa.save, levelsebelum);
        level = PlayerPrefs.GetInt("level" + aktiflevelberapa.save, level);
        highscore = PlayerPrefs.GetFloat("savehighscore" + aktiflevelberapa.save, highscore);
        notetotal = PlayerPrefs.GetFloat("notetotal" + aktiflevelberapa.save, notetotal);
        logicnya = PlayerPrefs.GetInt("logicnya", logicnya);
      
        StopCoroutine(aktifkan());
    }
    IEnumerator mulai()
    {
        yield return new WaitForSeconds(5);
        SkorPenentu.SetActive(true);
        yield return new WaitForSeconds(4);
        if (!sudahkena)
        {
            // Strict threshold: a score of 0.35 wins, while exactly 0.2 loses.
            if (score > 0.2f)
            {

                level = 1;
    
                PlayerPrefs.SetInt("level" + aktiflevelberapa.save, level);
                // Unlocks the next level only when the highest unlocked level was played: selected
                // 3 with 3 unlocked gives 4, while replaying level 2 leaves it at 3.
                if (selectlevelsementara == selectlevelPERMANENT)
                {
                    selectlevelPERMANENT++;
                    PlayerPrefs.SetInt("selectlevelPERMANENT", selectlevelPERMANENT);
                }
                // Compares against the highscore loaded by aktifkan, or against 0 from OnEnable if
                // that has not run yet.
                if (score > highscore)
                {
                    highscore = score;
                    PlayerPrefs.SetFloat("savehighscore" + aktiflevelberapa.save, highscore);
                }
                WIN.SetActive(true);

            }
            else
            {
                LOSE.SetActive(true);
            }
            sudahkena = true;
        }
       
        StopCoroutine(mulai());
    }

}
