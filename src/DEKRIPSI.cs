/*
 * Holds inspector-set text fields and offers two button actions: showing an interstitial at once
 * and loading the scene named in scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class DEKRIPSI : MonoBehaviour {

	public string scene;

 public   string  BAHASA;
  	[Multiline]
 
 public   string  JUDUL, KW1, KW2, KW3, KW4, KW5, KW6, KW7, KW8, KW9,KW10;

	private Text text;
	
	void Start () {
		text = GetComponent<Text>();
	}

	// Update is called once per frame
	void Update() {
	}

	public void KLIKIKLAN()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}

	public void GANTISCENE()
	{
		Application.LoadLevel(scene);
	}
}
