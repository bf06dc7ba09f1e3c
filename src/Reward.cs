/*
 * Shows the sprite at index i of sprites on the icon image.
 */
using UnityEngine;

using UnityEngine.UI;

public class Reward : MonoBehaviour {

	public Sprite[] sprites;
	public Image icon;
	
	void Start () {
	
	}
	public void SetIconSprite(int i)
	{
		icon.sprite = sprites[i];
		
	}
}
