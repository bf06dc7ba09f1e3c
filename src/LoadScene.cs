/*
 * Loads a scene by build index; meant for UI button events.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void LoadSceneNumber(int sceneNumber)
	{
		Application.LoadLevel(sceneNumber);
	}
}
