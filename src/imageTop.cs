/*
 * Animation event hooks; finishAnima starts the music source when currlevel holds zero for the
 * finished level.
 */
using UnityEngine;

public class imageTop : MonoBehaviour
{
	public int[] currlevel;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void firstIntroNew()
	{
	}

	public void finishAnima()
	{
		if (currlevel[Vars.finishedLevel] == 0)
		{
			MusicBase.Instance.GetComponent<AudioSource>().Play();
		}
	}
}
