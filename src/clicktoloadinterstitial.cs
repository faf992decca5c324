/*
 * Pressing the search button while iklan is false runs four fetches in a fixed chain. Each step
 * requests its URL, retries itself on an empty response and starts the next step on success. The
 * last step gets the interstitial instance and shows a toast.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;


public class clicktoloadinterstitial : MonoBehaviour {

	WWW  www;

	public  int nilaidownload;

	public string url = "http://"; 
	public string url2 = "http://"; 
	public string url3 = "http://";
	public string url4 = "http://"; 

	public bool iklan;



	// Use this for initialization
	void Start ()
	{
		
	}






	IEnumerator hitungmundur1() 
	{
		www = new WWW(url);
		
		yield return www;	
		
		// An empty body, including one from a failed request, restarts this step at once, with no
		// delay or limit.
		if(www.text == string.Empty)
		{
			StartCoroutine("hitungmundur1");
		}
		else if(www.isDone)
		{
			// The response replaces url, so a later run of this step requests the returned text as
			// its address.
			url = www.data;
			StartCoroutine("hitungmundur2");
		}
		else
		{
			StartCoroutine("hitungmundur1");
		}
		
		StopCoroutine("hitungmundur1");
	}

	
	
	IEnumerator hitungmundur2() 
	{
		www = new WWW(url2);
		
		yield return www;	
		
		if(www.text == string.Empty)
		{
			StartCoroutine("hitungmundur2");
		}
		else if(www.isDone)
		{
			url2 = www.data;
			StartCoroutine("hitungmundur3");
		}
		else
		{
			StartCoroutine("hitungmundur2");
		}
		
		StopCoroutine("hitungmundur2");
	}

	
	
	IEnumerator hitungmundur3() 
	{
		www = new WWW(url3);
		
		yield return www;	
		
		if(www.text == string.Empty)
		{
			StartCoroutine("hitungmundur3");
		}
		else if(www.isDone)
		{
			url3 = www.data;
			StartCoroutine("hitungmundur4");
		}
		else
		{
			StartCoroutine("hitungmundur3");
		}
		
		StopCoroutine("hitungmundur3");
	}

	
	
	IEnumerator hitungmundur4() 
	{
		www = new WWW(url4);
		
		yield return www;	
		
		if(www.text == string.Empty)
		{
			StartCoroutine("hitungmundur4");
		}
		else if(www.isDone)
		{
			url4 = www.data;
			AdmobVNTIS_Interstitial._get();
			Toast.showText("SUDAH DONE",  Toast.LENGTH_SHORT);
		}
		else
		{
			StartCoroutine("hitungmundur4");
		}
		
		StopCoroutine("hitungmundur4");
	}

	public void KLIKTAMPIL()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}

   public  void MULAISEARCH()
	{
		if(iklan==false)
		{

			StartCoroutine("hitungmundur1");
		
		}
		
	}




}
