/*
 * Gates play on a server check. Pressing the consent button fetches the URL, and the outcome is
 * saved as 10 or 20 under saveaktifatautidak. Every frame, Update reads that value, shows
 * PANELASLI for 10 or PANELPALSU for 20, and then turns this object off. A value saved on an
 * earlier run therefore switches the panels on the first frame.
 */
using UnityEngine;
using System.Collections;

public class aktifatautidak : MonoBehaviour {
    private string bisamain;


	public static int saveaktifatautidak;


	public GameObject PANELASLI;
	public GameObject PANELPALSU;



    private WWW www;

   
	
	public string url = "http://"; //example : http://www.google.com
	

	private static bool created = false;

    void Start () 
	{
		saveaktifatautidak = 0;
		
		saveaktifatautidak = PlayerPrefs.GetInt("saveaktifatautidak", saveaktifatautidak);
		bisamain = string.Empty;
	}


    IEnumerator GetTextFromWWW()
    {
        www = new WWW(url);

        yield return www;

        if (www.error != null)
        {
            StartCoroutine(GetTextFromWWW());
        }
        else
        {
            bisamain = "aktif";
        }


        // The first completed fetch only schedules another; a later fetch decides the result, and
        // a result of 20 also loads the gametest scene.
        if (!created)
        {
            StartCoroutine(GetTextFromWWW());
            created = true;
        }
       else if ( bisamain == string.Empty)
        {
			Application.LoadLevel("gametest");
			saveaktifatautidak =20;
			PlayerPrefs.SetInt("saveaktifatautidak", saveaktifatautidak);
        }
        else if (bisamain == "aktif")
        {
			//bisa main kalau nilai onlinenya aktif
			       saveaktifatautidak =10;
			PlayerPrefs.SetInt("saveaktifatautidak", saveaktifatautidak);
			
			gameObject.SetActive(false);
        }



        else
        {
            StartCoroutine(GetTextFromWWW());
        }
    }


	
	void Update () {
	 //logic pesan palsu dan pesan asli

        if (saveaktifatautidak == 10)
        {
            PANELASLI.SetActive(true);
            PANELPALSU.SetActive(false);
            gameObject.SetActive(false);
        }


        if (saveaktifatautidak == 20)
        {
            PANELPALSU.SetActive(true);
            PANELASLI.SetActive(false);
            gameObject.SetActive(false);
        }

    }




	public void KLIKSETUJU()
	{
		StartCoroutine("hitungmundur");
	}
	
	IEnumerator hitungmundur()
	{
	
		
		// www is only assigned in GetTextFromWWW, so on a first press this yields null and waits
		// one frame.
		yield return www;	
		
	
		StartCoroutine(GetTextFromWWW());
		
		 StopCoroutine("hitungmundur");
      }
}
