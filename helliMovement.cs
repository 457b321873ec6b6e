/*
 * Update re-fetches the Transform into xes each frame, then moves and clamps the object from the
 * raw Horizontal and Vertical axes, then spawns projectiles on Fire1 or Fire2.
 */
using System;
using UnityEngine;

[Serializable]
public class helliMovement : MonoBehaviour
{
	public int speed = 1;
	public Transform xes;
	public GameObject left_1;
	public GameObject right_1;
	public GameObject left_w;
	public GameObject right_w;
	public float movement = 0.5F;

	public virtual void Update()
	{
		xes = (Transform)GetComponent(typeof(Transform));
		HelliMovements();
		HelliFiring();
	}

	public virtual void HelliMovements()
	{
		float step;
		if (Input.GetAxisRaw("Horizontal") != 0)
		{
			// With raw axis input, step is -1, 0 or 1 times speed, so each frame a key is held moves
			// the helicopter by whole steps.
			step = Input.GetAxisRaw("Horizontal") * speed;
			xes.Translate(Vector3.right * step);
		}
		if (Input.GetAxisRaw("Vertical") != 0)
		{
			step = Input.GetAxisRaw("Vertical") * speed;
			// Vertical input moves along the local (0,1,1) diagonal, so one frame at speed 1 goes
			// one unit along local up and one along local forward.
			xes.Translate(new Vector3(0, 1, 1) * step);
		}
		if (speed < 10)
		{
			// Adding 1E-07 to an int and truncating returns the same integer, so speed 1 stays 1;
			// only values of 10 or more change, dropping by 9.
			speed = (int)(speed + 1E-07F);
		}
		else
		{
			speed -= 9;
		}
		// Clamps x to about -146.37..200.05, y to 1.61..80.00, and z to 0.259..2000.77.
		if (!(xes.position.x >= -146.3721F))
		{
			xes.position = new Vector3(-146.3722F, xes.position.y, xes.position.z);
		}
		if (!(xes.position.x <= 200.05F))
		{
			xes.position = new Vector3(200.04F, xes.position.y, xes.position.z);
		}
		if (!(xes.position.y >= 1.6097F))
		{
			xes.position = new Vector3(xes.position.x, 1.6096F, xes.position.z);
		}
		if (!(xes.position.y <= 80.004F))
		{
			xes.position = new Vector3(xes.position.x, 80.003F, xes.position.z);
		}
		if (!(xes.position.z >= 0.259F))
		{
			xes.position = new Vector3(xes.position.x, xes.position.y, 0.258F);
		}
		if (!(xes.position.z <= 2000.7704F))
		{
			xes.position = new Vector3(xes.position.x, xes.position.y, 2000.7703F);
		}
	}

	public virtual void HelliFiring()
	{
		// GetButtonDown is true once per press; both shots spawn at the helicopter, are pushed
		// along its forward axis, and expire after 1 second.
		if (Input.GetButtonDown("Fire1"))
		{
			left_w = (GameObject)Instantiate(left_1, xes.position, Quaternion.identity);
			left_w.rigidbody.AddForce(xes.forward * 20000);
			Destroy(left_w, 1);
		}
		if (Input.GetButtonDown("Fire2"))
		{
			right_w = (GameObject)Instantiate(right_1, xes.position, Quaternion.identity);
			right_w.rigidbody.AddForce(xes.forward * 30000);
			Destroy(right_w, 1);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
	}
}
