/*
 * Tints this object's renderer by the z rotation of the shot-angle arrow, so the aim reads red,
 * yellow or green. It finds the game manager and the player by tag at start and hides itself. Each
 * frame it then works out visibility and colour again.
 */
using UnityEngine;
using UnityEngine.UI;
public class ArrowColor : MonoBehaviour {
	private GameManager gameManager;
	public ShotAngleArrow shotAngleScript;
	private PlayerController player;
	public virtual void Start () {
		gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
		player = (PlayerController)GameObject.FindWithTag("Player").GetComponent("PlayerController");
		GetComponent<Renderer>().enabled = false;
	}
	public virtual void Update () {
		// && binds tighter than ||, so Tutorial mode shows the arrow whatever the jump or help
		// state is.
		if (player.jumpBegan == true && Input.mousePosition != player.touchPoint && gameManager.helpToggle == 1 || gameManager.mode == gameMode.Tutorial) {
			GetComponent<Renderer>().enabled = true;
			if(shotAngleScript.gameObject.transform.eulerAngles.z == 0 || shotAngleScript.gameObject.transform.eulerAngles.z == 270)
				GetComponent<Renderer>().enabled = false;
			else if((shotAngleScript.gameObject.transform.eulerAngles.z < 310 || shotAngleScript.gameObject.transform.eulerAngles.z > 330) )
				GetComponent<Renderer>().material.color = Color.red;
			else if(shotAngleScript.gameObject.transform.eulerAngles.z <= 315 || shotAngleScript.gameObject.transform.eulerAngles.z >= 325)
				GetComponent<Renderer>().material.color = Color.yellow;
			else 
				GetComponent<Renderer>().material.color = Color.green;
		}		
		else if(gameManager.helpToggle == 0)
			GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void greenArrow(){
		GetComponent<Renderer>().material.color = Color.green;				
	}
	
	public virtual void yellowArrow(){
		GetComponent<Renderer>().material.color = Color.yellow;			
	}
	
	public virtual void redArrow(){
		GetComponent<Renderer>().material.color = Color.red;	
	}
}
