/*
 * Sets the shared LevelManager game status to Playing when EndAnimGamField runs.
 */
using UnityEngine;

public class GameFieldAnim : MonoBehaviour {

	private void EndAnimGamField()
	{
		LevelManager.THIS.gameStatus = GameState.Playing;	
	}
}
