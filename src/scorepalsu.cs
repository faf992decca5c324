using UnityEngine;
using UnityEngine.UI;

public class scorepalsu : MonoBehaviour {

    float score;
    Image img;
	// Use this for initialization
	void Start () {
        img = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
        score = scorelevel.score;
        img.fillAmount = score;
	}
}
