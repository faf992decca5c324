/*
 * Clicking this object's collider hides the ad banner and shows a short toast.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class clickToHideBanner : MonoBehaviour {

	void OnMouseDown() {
		AdmobVNTIS._hideBanner();
		Toast.showText("You've just clicked hideBanner",  Toast.LENGTH_SHORT);
	}

}
