/*
 * Clicking sets margins of 0.1 and 0.0, then a bottom-alignment rule, on the current AdmobVNTIS
 * instance; nothing happens when there is none.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	void OnMouseDown() {
		AdmobVNTIS ins = AdmobVNTIS._get();
		if(ins != null){
			ins.setMargins(0.1f, 0.0f);
			ins.setRules(new AdmobVNTIS.Rules[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, 1);
			Toast.showText("You've just clicked margin&align",  Toast.LENGTH_SHORT);
		}
	}
}
