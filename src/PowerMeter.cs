/*
 * Stretches this object vertically to show the player's current shot power while a drag is in
 * progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerMeter : MonoBehaviour {

	private GameManager gameManager;
	private PlayerController player;
	
	public virtual void Start () {
		gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
		player = (PlayerController)GameObject.FindWithTag("Player").GetComponent("PlayerController");
	}
	
	public virtual void Update () {
		if(player.jumpBegan == true && Input.mousePosition != player.touchPoint) {
			// A power of 100 maps to a y scale of one; the scale stays where it was while no drag
			// is in progress.
			float scale = (player.shotPowerDisplay) / 100;
			Vector3 tempVar = gameObject.transform.localScale;
			tempVar.y = scale;
			gameObject.transform.localScale = tempVar;
		}
	}
}
