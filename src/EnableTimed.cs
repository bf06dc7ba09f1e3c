/*
 * Counts timer down each frame and, once it drops below 0.2, loads a custom level and tells the
 * canvas mask to continue, then latches until Refresh is called.
 */
using UnityEngine;

using Assets.Plugins.SmartLevelsMap.Scripts;

public class EnableTimed : MonoBehaviour {

	public GameObject go;
	public GameObject canvasMask;
	public float timer;
	public bool setOn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(setOn==false){
			timer-=Time.deltaTime;
		}
		else{
			timer=.1f;
		}

		// While latched, timer is held at 0.1, so after Refresh the next frame already finds it
		// below 0.2 and fires again at once.
		if(timer<0.2 &&  setOn==false){


			GetComponent<CustomLoadLevel>().LoadCustomLevel();
			
			canvasMask.GetComponent<mskControlFirstTime>().contMask();

			setOn=true;


		}

	
	}

	public void loadCustLevel(){
		
		print ("NOW");

		
		GetComponent<CustomLoadLevel>().LoadCustomLevel();
		
		
	}

	public void  Refresh(){

		setOn=false;

	}



}
