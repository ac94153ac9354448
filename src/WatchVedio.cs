/*
 * Shows an ad, then after a delay unlocks the current FlowView item by hiding its button, price
 * and lock and recording the unlock.
 */
using UnityEngine;
using System.Collections;
using ca.NorsaVik.CoverFlow;

public class WatchVedio : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void watchVedio(){
		Show_ads.thisGameObject.show_ads();
		StartCoroutine(vedio());
	}
	IEnumerator vedio(){
		yield return new WaitForSeconds(0.8f);
		FlowView.thisGameObject.watchvedio_Button.SetActive (false);
		FlowView.thisGameObject.PriceText.enabled = false;
		FlowView.thisGameObject.Lock.enabled = false;
		// The flag is saved per index in PlayerPrefs so the unlock persists, and locks mirrors it
		// in memory.
		PlayerPrefs.SetInt ("watchVedio_level" + FlowView.thisGameObject._current, 1);
		FlowView.thisGameObject.locks [FlowView.thisGameObject._current] = 1;
	}
}
