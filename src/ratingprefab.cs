/*
 * Shows the rating prompt only while the shared online flag is set, logicnya is at least 5 and
 * ratebelum is still 0.
 */
using UnityEngine;

public class ratingprefab : MonoBehaviour {


	//untuk cek review done atau tidak
	public static int ratebelum;

	private WWW www;


	void Start () {
		ratebelum = 0;
		
		ratebelum = PlayerPrefs.GetInt("ratebelum", ratebelum);
	}

	
	/// <summary>
	/// Each activation adds one to the shared count and saves it; for example, the fifth activation
	/// from 0 reaches 5.
	/// </summary>
	void OnEnable () {
		scorelevel.logicnya ++;
		
		PlayerPrefs.SetInt("logicnya", scorelevel.logicnya);

	}


	void Update () {

		if (DontDestroyInter.onlineatautidak == true)
		{

			if(scorelevel.logicnya >= 5)
			{
				if(ratebelum == 0)
				{		
					gameObject.SetActive(true);
					
				}
				else
				{		
		
					gameObject.SetActive(false);
				}
			}
			
			else
			{		
				
				
				gameObject.SetActive(false);
				
			}
		}else	{	
			
		
			gameObject.SetActive(false);
		}
	}



	public void KLIKRATE()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id="+Application.identifier);
			
		// Saving 10 keeps the prompt hidden on later runs.
		ratebelum = 10;
					
		PlayerPrefs.SetInt("ratebelum", ratebelum);								
	}
}
