/*
 * Resets the saved "saveaktifatautidak" value to 0 on start, then after two seconds loads the
 * scene named in nextscene.
 */
using UnityEngine;
using System.Collections;

public class splashscreen : MonoBehaviour {
   public string nextscene;
	// Use this for initialization
	void Start () {
        StartCoroutine("startsplash");
        aktifatautidak.saveaktifatautidak = 0;
        PlayerPrefs.SetInt("saveaktifatautidak",aktifatautidak.saveaktifatautidak);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator startsplash(){
       yield return new WaitForSeconds(2);
       Application.LoadLevel(nextscene);
       StopCoroutine("startsplash");
    }
}
