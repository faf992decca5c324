/*
 * Moves this object right at 0.6 units per second until a trigger stops it or about 15 seconds
 * pass, and adds to the shared score on penentu contacts.
 */
using UnityEngine;
using System.Collections;

public class ESBATU : MonoBehaviour {

	bool  bisagerak;

	bool sudahmemberiscore;

	void Start () {

	 
		bisagerak = true;
	}

	// Update is called once per frame
	void Update () {

		if (bisagerak) 	{

			transform.Translate(Vector3.right * Time.deltaTime*0.6f); 
			
			// This runs on every moving frame and starts a fresh timer each time; the first timer
			// to finish ends the movement.
			StartCoroutine("stopgerak");
		}
	}
	

	IEnumerator stopgerak()
	{
		yield return new WaitForSeconds(15);
		
		bisagerak = false;
		
		StopCoroutine("stopgerak");
	}




	void OnTriggerEnter2D (Collider2D col) {	
	
		if(col.gameObject.tag == "penentu" && scorelevel.sudahkena == false)
		{

			scorelevel.score += 0.05f;
		
		}

		if(col.gameObject.tag == "pendetek")
		{
			scorelevel.MULAIHITUNGMUNDUR = true;
			
			bisagerak = false;	
		}
	} 


}
