/*
 * Takes out any object other than player or Wert that hits or enters this one, without destroying
 * it. Its sprite turns fully transparent, its Rigidbody2D becomes kinematic and its box or circle
 * collider becomes a trigger, so it stops moving under physics and stops colliding.
 */
using UnityEngine;

public class DeletePrefab : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col) {
		if(col.gameObject.name!="player" && col.gameObject.name!="Wert")
		{
			// The other object needs a SpriteRenderer and a Rigidbody2D; only the collider changes
			// are skipped when a collider type is absent.
			col.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
			col.gameObject.GetComponent<Rigidbody2D>().isKinematic=true;
			if(col.gameObject.GetComponent<BoxCollider2D>()!=null)
			{
				col.gameObject.GetComponent<BoxCollider2D>().isTrigger=true;
			}
			
			if(col.gameObject.GetComponent<CircleCollider2D>()!=null)
			{
				col.gameObject.GetComponent<CircleCollider2D>().isTrigger=true;
			}
		}
	}
	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.name!="player" && col.gameObject.name!="Wert")
		{						
			col.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
			col.gameObject.GetComponent<Rigidbody2D>().isKinematic=true;
			if(col.gameObject.GetComponent<BoxCollider2D>()!=null)
			{
				col.gameObject.GetComponent<BoxCollider2D>().isTrigger=true;
			}
					
			if(col.gameObject.GetComponent<CircleCollider2D>()!=null)
			{
				col.gameObject.GetComponent<CircleCollider2D>().isTrigger=true;
			}
		}
	}
}
