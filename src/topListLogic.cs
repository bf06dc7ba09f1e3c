using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attached to the top list; has no behavior.
/// </summary>
public class topListLogic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
