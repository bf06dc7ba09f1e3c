/*
 * Rebuilds the list of reached levels whenever refreshList is set. It destroys all rows tagged
 * ObjList, counts scored levels and creates one row per level. It then resets the list position
 * and scrollbar.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelOverview : MonoBehaviour
{
	public GameObject panelListObj;

	public GameObject ob;

	public GameObject scrollbarObj;

	/// <summary>
	/// Set by btnTopList and by Start; cleared after one rebuild, so the work runs once per
	/// request.
	/// </summary>
	public bool refreshList;

	private GameObject[] objLista;

	public GameObject[] objInHiScoreList;

	private void Start()
	{
		refreshList = true;
	}

	private void Update()
	{
		if (!refreshList)
		{
			return;
		}
		for (int i = 0; i < objInHiScoreList.Length; i++)
		{
			objInHiScoreList[i].SetActive(true);
		}
		// The row prefab must carry the ObjList tag, or old rows survive and stack up.
		objLista = GameObject.FindGameObjectsWithTag("ObjList");
		for (int j = 0; j < objLista.Length; j++)
		{
			Destroy(objLista[j]);
		}
		refreshList = false;
		Vars.reachedLevel = 0;
		// Counts every index 0 to 99 with a positive score, so with scores at 1, 2 and 3 the count
		// is 3 and rows show levels 1 to 3.
		for (int k = 0; k < 100; k++)
		{
			if (Vars.tempScoreArr[k] > 0)
			{
				Vars.reachedLevel++;
			}
		}
		for (int l = 0; l < Vars.reachedLevel; l++)
		{
			GameObject row = Instantiate(ob);
			// Row names are 0-based indexes; star, score and overview-button scripts parse them
			// and add one to get the level.
			row.name = l.ToString();
			row.transform.parent = panelListObj.transform;
			row.transform.localScale = new Vector3(1f, 1f, 1f);
			row.transform.Find("Text_lvlNo").gameObject.GetComponent<Text>().text = (l + 1).ToString() + ". " + Vars.read_lok("lvlTxt");
			panelListObj.transform.localPosition = new Vector3(0f, -2100f, 0f);
		}
		panelListObj.transform.localPosition = new Vector3(0f, -2100f, 0f);
		scrollbarObj.GetComponent<Scrollbar>().value = 1f;
	}
}
