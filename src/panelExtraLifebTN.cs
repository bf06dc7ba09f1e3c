/*
 * The extra-life button unblocks dragging and hides its grandparent panel. Half a second later, it
 * adds a life and spawns an effect and a sound.
 */
using UnityEngine;

public class panelExtraLifebTN : MonoBehaviour {
    public GameObject particleCamera;
	void Start () {
	
	}

	void Update () {
	
	}

    public void clickMe() {
        Vars.blockDrag = false;
        transform.parent.parent.gameObject.SetActive(false);
        Invoke("afterclick",0.5f);
    }

    private void afterclick() {
        // Offset from particleCamera by 8.3 left, 2.2 up and 2 forward.
        Vector3 pos = new Vector3(particleCamera.transform.position.x - 8.3f, particleCamera.transform.position.y + 2.2f,
            particleCamera.transform.position.z+2f);
        Vars.currLives++;
        Instantiate(Resources.Load("GraphicFx/extraLifefx"), pos, Quaternion.identity);
        Instantiate(Resources.Load("Sounds/g22_winMiniGame"));
    }
}
