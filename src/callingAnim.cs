/*
 * Loops three objects: each step turns on the first inactive one in order, and once all three are
 * on it turns them all off, waiting animSpeed seconds between steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Mystic.Config;
using Mystic.Control;
public class callingAnim : MonoBehaviour {
	public GameObject anim1;
	public GameObject anim2;
	public GameObject anim3;

	/// <summary>
	/// Seconds per step; at 0.8 a full cycle of three on-steps and one off-step takes 3.2 seconds.
	/// </summary>
	public float animSpeed = 0.8f;

	// Use this for initialization
	void Start () {
		StartCoroutine (loopAnim());
	}
	
	private IEnumerator loopAnim () {
		while (true) {
			if (!anim1.activeSelf) {
				anim1.SetActive (true);
			} else if (!anim2.activeSelf) {
				anim2.SetActive (true);
			} else if (!anim3.activeSelf) {
				anim3.SetActive (true);
			} else if (anim1.activeSelf && anim2.activeSelf && anim3.activeSelf){
				anim1.SetActive (false);
				anim2.SetActive (false);
				anim3.SetActive (false);
			}
			yield return new WaitForSeconds (animSpeed);
		}
	}
}
