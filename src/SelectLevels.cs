/*
 * Component whose Start and Update are both empty, so it adds no behaviour.
 */
using UnityEngine;

public class SelectLevels : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
