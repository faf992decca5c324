/*
 * Clicking applies left-alignment and vertical-centre rules to the current AdmobVNTIS instance and
 * shows a toast; nothing happens without an instance.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class clickToShowRules : MonoBehaviour {
	
	void OnMouseDown() {
		AdmobVNTIS ins = AdmobVNTIS._get();
		if(ins != null){
			ins.setRules(new AdmobVNTIS.Rules[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, 2);
			Toast.showText("You've just clicked rules",  Toast.LENGTH_SHORT);
		}
	}

}
