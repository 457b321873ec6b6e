/*
 * When struck by an object named exactly "weapon", it spawns a five-second explosion, destroys the
 * weapon, reloads scene 0, then increments and prints the hit count.
 */
using System;
using UnityEngine;

[Serializable]
public class helliCollision1 : MonoBehaviour
{
	public GameObject explosionPrefab;
	public GameObject exp;
	public int countd;

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "weapon")
		{
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(exp, 5);
			Destroy(collision.gameObject);
			Application.LoadLevel(0);
			countd++;
			print("Rocket hit Black Hawk");
			showTotal();
		}
	}

	public virtual void showTotal()
	{
		print(countd);
	}
}
