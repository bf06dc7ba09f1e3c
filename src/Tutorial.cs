/*
 * Pages an image through sprites: Next and Back move the index by one, clamp it to the array
 * bounds, then show that sprite at native size.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {

	public Sprite[] sprites;
	public Image image;
	private int i;
	public void Next()
	{
		i++;
		i = Mathf.Clamp(i,0,sprites.Length-1);
		SetImage();
	}
	public void Back()
	{
		i--;
		i = Mathf.Clamp(i,0,sprites.Length-1);
		SetImage();
	}
	private void SetImage()
	{
		image.sprite =  sprites[i];
		image.SetNativeSize();
	}
}
