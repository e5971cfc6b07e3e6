/*
 * Applies the inspector-set sorting layer to this particle system's renderer on start.
 */
using UnityEngine;

public class ParticleSortingOrder : MonoBehaviour {
	
	public string sortingLayerName;
	
	public void Start () {
		this.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
	}
}
