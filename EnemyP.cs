/*
 * Each frame re-reads its own Transform into xss and schedules e_w for destruction three seconds
 * later.
 */
using UnityEngine;

public class EnemyP : MonoBehaviour {

	public Transform xss;
	public GameObject e_1;
	public GameObject e_w;
	public float speed ;
	public float timed ;
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		xss = transform.GetComponent("Transform") as Transform;
     	fireProjectile();
	}
	void fireProjectile(){
		Destroy(e_w,3);
	}
}
