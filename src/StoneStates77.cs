/*
 * Holds a stone's state; Game77 uses myState as an int of enumStates, which is separate from
 * state.
 */
using UnityEngine;

public class StoneStates77 : MonoBehaviour {
    public int myState;
    public enum enumStates {hidden, clicked, onHold, matched};

    public enumStates state;

    public void Uncover() {
        state = enumStates.clicked;
    }
}
