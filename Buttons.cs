/*
 * Keeps a held flag for one collider button; it starts false, sets on press and clears on release or exit.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {

	public bool button_Touch = false;
	void OnMouseDown () {
		if(!button_Touch){
			button_Touch = true;
		}
	}
	void OnMouseUp () { 
		button_Touch = false;
	}
	public virtual void OnMouseExit () {
		button_Touch = false;
	}
}
