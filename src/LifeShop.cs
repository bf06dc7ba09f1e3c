/*
 * On enable, shows the refill cost on the price label and hides the buy button when in-app
 * purchases are off.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeShop : MonoBehaviour {

	public int CostIfRefill=12;
	
	void OnEnable()
	{
		transform.Find("Image/BuyLife/Price").GetComponent<Text>().text = "" + CostIfRefill;
		if (!LevelManager.THIS.enableInApps)
		{
			transform.Find("Image/BuyLife").gameObject.SetActive(false);
		}
	}
	
	void Update () {
	
	}
}
