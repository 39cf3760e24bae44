/*
 * On contact with an object named player, this floor starts moving under physics and stops
 * blocking collisions.
 */
using UnityEngine;

public class floor : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D col) 
	{
		if(col.gameObject.name=="player")
		{
			GetComponent<Rigidbody2D>().isKinematic = false;
			GetComponent<BoxCollider2D>().isTrigger = true;
		}
	}
}
