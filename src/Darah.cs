/*
 * Empty behaviour: Start and Update have no body.
 */
using UnityEngine;

public class Darah : MonoBehaviour {


	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}




}
