/*
 * Draws the start menu with immediate-mode GUI on every OnGUI call: an instructions label near the
 * top centre, Start Game loading build index 1, and Exit calling Application.Quit.
 */
using UnityEngine;

public class MainMenuu : MonoBehaviour {
	
	private string Instructions = "Instructions:\n Use Arrow Keys to move the Helicopter\nUse left Side Red Danger button for Landing\n Use Next Blue circle button for Take OFF\nUse Orange button for short range ammo,\n and Green  button for long range ammo";
	
	void OnGUI(){
		GUI.Label(new Rect(Screen.width / 2 -20, 10, 400, 200), Instructions);
		if( GUI.Button(new Rect(Screen.width / 2 -10, Screen.height/2 -40, 100,50),"Start Game")){
			Application.LoadLevel (1);
		}
		if( GUI.Button(new Rect(Screen.width / 2 -10, Screen.height/2 + 20, 100, 50),"Exit")){
			Application.Quit();
		}
	}
}
