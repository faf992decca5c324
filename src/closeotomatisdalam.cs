/*
 * Counts berapadetik down by one per second while enabled, optionally showing "CLOSE IN n second"
 * in this object's Text, and deactivates objeknya when the count reaches zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class closeotomatisdalam : MonoBehaviour {
    Text text;
    public float berapadetik;
    float berapadetiksave;
    public GameObject objeknya;
    public bool TEXTUI;
    bool berkurang;
    void OnEnable()
    {
        // Keeps the inspector value so the count can restart from it after reaching zero.
        berapadetiksave = berapadetik;
        berkurang = false;
        if (TEXTUI)
        {
            text = GetComponent<Text>();
        }
    }
    void Update()
    {
        if (!berkurang)
        {
            // The flag keeps a second coroutine from starting until the current one has ticked,
            // giving one decrement per second.
            berkurang = true;
            StartCoroutine("mulaiberkurang");
        }
        if (TEXTUI)
        {
            text.text = "CLOSE IN " + berapadetik + " second";
        }
        if(berapadetik == 0)
        { 
            berapadetik = berapadetiksave;
            objeknya.SetActive(false);
        }
    }
    IEnumerator mulaiberkurang()
    {
        yield return new WaitForSeconds(1);
        berapadetik--;
        berkurang = false;
        
        StopCoroutine("mulaiberkurang");
    }
}
