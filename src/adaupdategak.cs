/*
 * Polls the URL until it answers with text, then shows the fetched text on this object's Text
 * component every frame. The object hides itself eight seconds after a later non-empty result.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class adaupdategak : MonoBehaviour {

	WWW www;
	private string scoreonline;
	private Text text;

	private static bool createdURL = false;

	public string url = "http://"; //example : http://www.google.com

	// Use this for initialization
	void Start () {
		 text = GetComponent <Text> ();
			
		StartCoroutine("hitungmundur");
		scoreonline = string.Empty;
	}

	// Update is called once per frame
	void Update () {
		text.text = string.Empty +scoreonline;
	}

	
	IEnumerator GetTextFromWWW() 
	{
		www = new WWW(url);

		yield return www;
	
		if (www.error != null)
		{
			StartCoroutine(GetTextFromWWW());
			yield break;
		}
		else{
		scoreonline = www.text;
		}
		// Because createdURL is static, the first answered fetch of the app's run only starts one
		// more fetch; a later non-empty result starts the hide timer.
		if (!createdURL)
		{
			StartCoroutine(GetTextFromWWW());
			createdURL = true;
		}
		else if (scoreonline == string.Empty)
		{
			StartCoroutine (GetTextFromWWW());
		}


		else{
			StartCoroutine("menghilang");
		}
	
	}

	IEnumerator hitungmundur()
	{
		www = new WWW(url);
		
		yield return www;	
		
		if(www.text == string.Empty)
		{
			StartCoroutine("hitungmundur");
		}
		else
		{
			StartCoroutine(GetTextFromWWW());
		}
		
		StopCoroutine("hitungmundur");
	}


	IEnumerator menghilang()
	{

		yield return new WaitForSeconds (8);
		gameObject.SetActive (false);
		StopCoroutine("menghilang");
	}
}
