using UnityEngine;
using UnityEngine.UI;

public class AngleGraphic : MonoBehaviour {
	private GameManager gameManager;

	// Use this for initialization
	public virtual void Start () {
		gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
		// The renderer starts hidden, so the graphic shows only once Update sees tutorial mode.
		GetComponent<Renderer>().enabled = false;

	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(gameManager.mode == gameMode.Tutorial)
		{	
			GetComponent<Renderer>().enabled = true;

		}
		else
			GetComponent<Renderer>().enabled = false;
	}
}
