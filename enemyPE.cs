/*
 * Update re-fetches the Transform into xse every frame before any other method uses it, then
 * fires, moves and clamps in that order. Each roll is an integer from Random.Range(1, 100), which
 * gives 1 to 99, boxed into an object field and compared through Boo's runtime equality.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Each frame it rolls random numbers to decide whether to fire a missile and whether to step
/// sideways, forwards, backwards, up or down, then clamps the position to fixed bounds.
/// </summary>
[Serializable]
public class enemyPE : MonoBehaviour
{
	public GameObject e_1;
	public GameObject e_w;
	public Transform xse;
	public object fireRoll;
	public object sideRoll;
	public object stepRoll;

	public virtual void Update()
	{
		xse = (Transform)GetComponent(typeof(Transform));
		rollFire();
		fireMissile();
		checkPosition();
	}

	public virtual void rollFire()
	{
		fireRoll = UnityEngine.Random.Range(1, 100);
	}

	public virtual void fireMissile()
	{
		// A roll of 8 (1 in 99) spawns a projectile at the enemy, pushes it along its local up
		// axis, and destroys it after 2 seconds.
		if (RuntimeServices.EqualityOperator(fireRoll, 8))
		{
			e_w = (GameObject)Instantiate(e_1, xse.position, Quaternion.identity);
			e_w.rigidbody.AddForce(xse.up * 10000);
			Destroy(e_w, 2);
		}
	}

	public virtual void checkPosition()
	{
		sideRoll = UnityEngine.Random.Range(1, 100);
		// Values 30-35 step right and 40-45 step left, each at 6 in 99 odds; the two sets don't
		// overlap.
		if (RuntimeServices.EqualityOperator(sideRoll, 30) || RuntimeServices.EqualityOperator(sideRoll, 31) || RuntimeServices.EqualityOperator(sideRoll, 32) || RuntimeServices.EqualityOperator(sideRoll, 33) || RuntimeServices.EqualityOperator(sideRoll, 34) || RuntimeServices.EqualityOperator(sideRoll, 35))
		{
			xse.Translate(Vector3.right * 3.0F);
		}
		if (RuntimeServices.EqualityOperator(sideRoll, 40) || RuntimeServices.EqualityOperator(sideRoll, 41) || RuntimeServices.EqualityOperator(sideRoll, 42) || RuntimeServices.EqualityOperator(sideRoll, 43) || RuntimeServices.EqualityOperator(sideRoll, 44) || RuntimeServices.EqualityOperator(sideRoll, 45))
		{
			xse.Translate(Vector3.left * 3.0F);
		}
		// A single roll drives four moves, so at most one of them happens per frame.
		stepRoll = UnityEngine.Random.Range(1, 100);
		if (RuntimeServices.EqualityOperator(stepRoll, 24))
		{
			xse.Translate(Vector3.forward * 2.0F);
		}
		if (RuntimeServices.EqualityOperator(stepRoll, 25))
		{
			xse.Translate(Vector3.back * 2.0F);
		}
		if (RuntimeServices.EqualityOperator(stepRoll, 66))
		{
			xse.Translate(Vector3.up * 4.0F);
		}
		if (RuntimeServices.EqualityOperator(stepRoll, 67))
		{
			xse.Translate(Vector3.down * 4.0F);
		}
		// Keeps x near -146.37..200.05 and y near 2.61..40.00, with z left unclamped; a position
		// that reaches y 42 is reset to 40.003.
		if (!(xse.position.x >= -146.3721F))
		{
			xse.position = new Vector3(-146.3722F, xse.position.y, xse.position.z);
		}
		if (!(xse.position.x <= 200.05F))
		{
			xse.position = new Vector3(200.04F, xse.position.y, xse.position.z);
		}
		if (!(xse.position.y >= 2.6097F))
		{
			xse.position = new Vector3(xse.position.x, 2.6096F, xse.position.z);
		}
		if (!(xse.position.y <= 40.004F))
		{
			xse.position = new Vector3(xse.position.x, 40.003F, xse.position.z);
		}
	}
}
