/*
 * Shows this object for two seconds at start, then deactivates it.
 */
using UnityEngine;
using System.Collections;

public class BasketballTimeLogo : MonoBehaviour {

	// Use this for initialization
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(2);
		gameObject.SetActive(false);
	}

}
