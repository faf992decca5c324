/*
 * Keeps one persistent copy across scene loads and fetches the configured URL once, setting the
 * shared online flag when any text comes back.
 */
using UnityEngine;
using System.Collections;

public class DontDestroyInter : MonoBehaviour {
    private WWW www;

    public static bool created = false;

    public string url = "http://"; //example : http://www.google.com

    //apakah mulai hidup atau tidak
    public static bool onlineatautidak;


    void Start () {
        StartCoroutine("hitungmundur");
        // The static flag lets the first instance survive scene changes, and any later copy
        // destroys itself.
        if (!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }


    IEnumerator hitungmundur()
    {
        www = new WWW(url);

        yield return www;


        if (www.text != string.Empty)
        {
            onlineatautidak = true;
        }

        StopCoroutine("hitungmundur");
    }
}
