/*
 * Flies the helicopter from eight on-screen Buttons. Each frame, HelliMovements steps it per held
 * button and clamps it into a fixed box, then HelliFiring spawns shots. Input is only the shared
 * button_Touch flags, so opposite buttons cancel and others combine.
 */
using UnityEngine;

public class MainClass : MonoBehaviour {

	public Buttons button_Up;
    public Buttons button_Down;
    public Buttons button_Right;
    public Buttons button_Left;
    public Buttons button_Fire1;
    public Buttons button_Fire2;
    public Buttons button_TakeOff;
    public Buttons button_Landing;
    public GameObject left_1;
	public GameObject left_w;
	public GameObject right_1;
	public GameObject right_w;
	public float speed = 0.5f;
	public Transform xes;
	
	// Use this for initialization
	void Start () {
		 // xes caches this object's Transform, which both HelliMovements and HelliFiring read.
		 xes = transform.GetComponent("Transform") as Transform;
	}
	// Update is called once per frame
	void Update () {
		HelliMovements();
		HelliFiring();
	}
		void HelliMovements(){
		if(button_Up.button_Touch){
        	// Translate defaults to local space, so each step is one unit along the helicopter's
        	// own axes, not scaled by frame time.
        	xes.Translate(Vector3.up);
		}
		if(button_Down.button_Touch){
			xes.Translate(Vector3.down);	
		}
		if(button_TakeOff.button_Touch){
        	xes.Translate(Vector3.back);
		}
		if(button_Landing.button_Touch){
			xes.Translate(Vector3.forward);	
		}
		if(button_Right.button_Touch){
        	xes.Translate(Vector3.right);
		}
		if(button_Left.button_Touch){
			xes.Translate(Vector3.left);	
		}
		if(speed < 10.4f){
			speed = speed + 0.0000001f;
		}
		else{
			speed = speed - 9f;
		}
		float x;
		float y;
		float z;
			// Each axis is checked in world space after moving, and only that component is
			// overwritten, e.g. x = -150 becomes -146.37.
			x = xes.position.x;
			//checking the x cordinate of helicopter
			if(x < -146.37f){
				x = -146.37f;
				xes.position = new Vector3(x, xes.position.y, xes.position.z);
			}
			if(x > 200.05f){
				x = 200.04f;
				xes.position = new Vector3(x, xes.position.y, xes.position.z);
			}
			y = xes.position.y;
			//checking the y cordinate of helicopter
			if(y < 1.6097f){
				y = 1.6096f;
				xes.position = new Vector3( xes.position.x, y, xes.position.z);
			}
			if(y > 80.004f){
				y = 80.003f;
				xes.position = new Vector3(xes.position.x, y, xes.position.z);
			}
			//checking the z cordinate of helicopter
			z = xes.position.z;
			if(z < 0.259f){
				z = 0.258f;
				xes.position = new Vector3(xes.position.x, xes.position.y,z);
			}
			if(z > 2000.7704f){
				z = 2000.7703f;
				xes.position = new Vector3(xes.position.x, xes.position.y,z);
			}
	}
	void HelliFiring(){
		if(button_Fire1.button_Touch){
			// A shot spawns every frame the button stays held, is pushed along this object's up
			// axis and is destroyed after one second.
			left_w = Instantiate(left_1, xes.position, xes.rotation) as GameObject;
            left_w.rigidbody.AddForce(transform.up * 20000);
            Destroy(left_w,1);
		}
		if(button_Fire2.button_Touch){
			// The long-range shot ignores the helicopter's rotation and gets 30000 force against
			// 20000.
			right_w = Instantiate(right_1, xes.position, Quaternion.identity) as GameObject;
            right_w.rigidbody.AddForce(transform.up * 30000);
            Destroy(right_w,1);
		}
	}
	void OnGUI (){
		if( GUI.Button(new Rect(10,10,100,50),"Main Menu")){
			// Loads build index 0, while the menu's Start Game button loads index 1.
			Application.LoadLevel(0);
		}
	}
}
