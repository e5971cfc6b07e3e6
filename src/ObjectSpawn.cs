using UnityEngine;
using UnityEngine.UI;

// The select menu's holder: the scene sets these, and GameManager and Scoreboard read them.
public class ObjectSpawn : MonoBehaviour {
	public GameObject scorePanels;
	public GameObject selectButton;
	public Text menuCashText;
}
