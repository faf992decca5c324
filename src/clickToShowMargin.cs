/*
 * Clicking sets the banner margins to 0.3 and 0.3, but only when an AdmobVNTIS instance exists.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class clickToShowMargin : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS ins = AdmobVNTIS._get();
		if(ins != null){
			ins.setMargins(0.3f, 0.3f);
			Toast.showText("You've just clicked margin",  Toast.LENGTH_SHORT);
		}
	}
}
