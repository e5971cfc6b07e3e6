using UnityEngine;

// this script sets the rendering layer to "fire"

public class Flame : MonoBehaviour {

	/// <summary>
	/// ParticleEmitter is the legacy particle component; this throws if the object has none.
	/// </summary>
	public void Start () {
	
		this.GetComponent<ParticleEmitter>().GetComponent<Renderer>().sortingLayerName = "fire";
	
	}
	
}
