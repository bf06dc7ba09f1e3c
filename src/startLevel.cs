/*
 * Component with empty Start and Update; it has no behavior.
 */
using UnityEngine;

public class startLevel : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
