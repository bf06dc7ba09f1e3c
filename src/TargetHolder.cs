/*
 * Holds a target and a level in static fields and keeps its object across scene loads.
 */
using UnityEngine;

public class TargetHolder : MonoBehaviour 
{
	public static Target target;
	public static int level;

    void Start()
    {
        DontDestroyOnLoad(this);
    }

    void Update()
    {

    }
}
