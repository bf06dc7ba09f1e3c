/*
 * Fills Vars.word from the "languages" XML resource with entries for the current language. Each
 * entry is a list: the element name first, then its text split on semicolons. F3 prints the loaded
 * entries.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class localization : MonoBehaviour
{
	private XmlDocument xmlDoc;

	private void Start()
	{
		StartCoroutine(ReadXml());
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.F3))
		{
			for (int i = 0; i < Vars.word.Count; i++)
			{
				print("rec " + i + ": " + Vars.word[i][0] + "/" + Vars.word[i][1]);
			}
		}
	}

	private IEnumerator ReadXml()
	{
		Vars.word.Clear();
		xmlDoc = new XmlDocument();
		// A null resolver keeps LoadXml from fetching external DTDs or entities.
		xmlDoc.XmlResolver = null;
		TextAsset textAsset = (TextAsset)Resources.Load("languages", typeof(TextAsset));
		xmlDoc.LoadXml(textAsset.text);
		// Vars.language indexes Vars.jezik to get the tag name; every element with that tag is
		// read.
		XmlNodeList mainList = xmlDoc.GetElementsByTagName(Vars.jezik[Vars.language]);
		for (int j = 0; j < mainList.Count; j++)
		{
			XmlNode xmlNode = mainList.Item(j);
			foreach (XmlNode childNode in xmlNode.ChildNodes)
			{
				List<string> list = new List<string>();
				list.Add(childNode.Name);
				// "Play;Start" under element btn becomes ["btn", "Play", "Start"].
				string[] parts = childNode.InnerText.Split(';');
				for (int k = 0; k < parts.Length; k++)
				{
					list.Add(parts[k]);
				}
				Vars.word.Add(list);
			}
		}
		// All work happens before this yield, so the coroutine finishes within its first step.
		yield return null;
	}
}
