/*
 * On enable, shows the first sprite for move-limited levels and the second for any other limit
 * type.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovesLabel : MonoBehaviour {

	public Sprite[] sprites;
	
	void OnEnable()
	{
		if (LevelManager.THIS.limitType == LimitType.Moves)
		{
			GetComponent<Image>().sprite = sprites[0];
		}
		else
		{
			GetComponent<Image>().sprite = sprites[1];
		}
	}
	
	void Update () {
	
	}
}
