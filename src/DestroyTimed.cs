using UnityEngine;

public class DestroyTimed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Only spawned clones with this exact name are destroyed; anything else carrying this
		// script stays.
		if(gameObject.name=="CollectParticle(Clone)"){

			// Removed two seconds after it starts.
			Destroy(gameObject, 2);
		}


	}
}
