/*
 * Clicking this object's collider shows the ad banner and raises a short toast.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class clickToShowBanner : MonoBehaviour {

	void OnMouseDown() {
		AdmobVNTIS._showBanner();
		Toast.showText("You've just clicked showBanner",  Toast.LENGTH_SHORT);
	}

}
