/*
 * Handles this object's physics collisions by checking the other object's name against fixed
 * lists. Names on the enemy list get the larger explosion prefab, which is cleared after two
 * seconds. Names on the projectile and weapon list get the second prefab, which is cleared after
 * one second. In both cases the struck object is removed and this object is left in place. The
 * latest explosion is kept in a shared field.
 */
using UnityEngine;

[System.Serializable]
public class RocketCollision : MonoBehaviour {
	/// <summary>
	/// Spawned for enemy hits and scheduled for removal two seconds later.
	/// </summary>
	public GameObject explosionPrefab;
	/// <summary>
	/// Spawned for projectile and weapon hits and scheduled for removal one second later.
	/// </summary>
	public GameObject explosionPrefab1;
	/// <summary>
	/// Each matching hit overwrites this, so it only ever refers to the most recent explosion.
	/// </summary>
	public GameObject exp;

	/// <summary>
	/// Matching is exact and case-sensitive, so "Enemy4" matches nothing here because only "enemy4"
	/// is listed. An object's name equals at most one string, so at most one branch runs per
	/// collision.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name == "Enemy1") {
			// Placed at this object's own position with no rotation, not at the contact point.
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			// The second argument is a delay in seconds.
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy2") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy3") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "enemy4") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "enemy6") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy5") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy7") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy8") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy9") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy10") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy11") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "enemy12") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy13") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "enemy14") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		if (collision.gameObject.name == "Enemy15") {
			exp = (GameObject)Instantiate(explosionPrefab, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 2);
		}
		// Unity appends "(Clone)" to instantiated copies, so this matches spawned projectiles but
		// not one named plain "projectile".
		if (collision.gameObject.name == "projectile(Clone)") {
			exp = (GameObject)Instantiate(explosionPrefab1, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 1);
		}
		if (collision.gameObject.name == "projectile1(Clone)") {
			exp = (GameObject)Instantiate(explosionPrefab1, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 1);
		}
		// Listed both bare and with "(Clone)" so that scene-placed and spawned copies are both
		// removed.
		if (collision.gameObject.name == "weapon1") {
			exp = (GameObject)Instantiate(explosionPrefab1, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 1);
		}
		if (collision.gameObject.name == "weapon1(Clone)") {
			exp = (GameObject)Instantiate(explosionPrefab1, transform.position, Quaternion.identity);
			Destroy(collision.gameObject);
			Destroy(exp, 1);
		}
	}
}
