using UnityEngine;
using UnityEngine.UI;

public class topListPrikaz : MonoBehaviour
{
	public int broj;

	private void Start()
	{
		// The last character of the name is the rank, so only ranks 0 to 9 fit, e.g. "player3"
		// shows the fourth entry.
		broj = int.Parse(base.name.Substring(base.name.Length - 1));
	}

	private void Update()
	{
		// An inactive object stops getting Update, so once hidden it stays hidden.
		if (btnTopList.lista.Count < broj + 1)
		{
			base.gameObject.SetActive(value: false);
			return;
		}
		if (btnTopList.lista[broj].power != 0)
		{
		}
		else
		{
			base.gameObject.SetActive(value: false);
		}
		// Contains is case-sensitive, so "tscorePlayer" names do not match the lowercase "player"
		// check below.
		if (base.name.Contains("tscorePlayer"))
		{
			if (btnTopList.lista[broj].power == 0)
			{
				base.gameObject.SetActive(value: false);
			}
			else
			{
				GetComponent<Text>().text = btnTopList.lista[broj].power.ToString();
			}
		}
		if (base.name.Contains("player"))
		{
			if (btnTopList.lista[broj].name == string.Empty || btnTopList.lista[broj].name == null)
			{
				base.gameObject.SetActive(value: false);
			}
			else
			{
				GetComponent<Text>().text = btnTopList.lista[broj].name;
			}
		}
	}
}
