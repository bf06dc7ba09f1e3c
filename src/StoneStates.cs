/*
 * Holds a stone's state; Uncover marks it as clicked.
 */
using UnityEngine;

public class StoneStates : MonoBehaviour {
	public int myState;
	public enum enumStates{hidden = 0, clicked = 1, onHold = 2, matched = 3}
	 public enumStates state;
	public void Uncover () {
		state = enumStates.clicked;
	}
}
