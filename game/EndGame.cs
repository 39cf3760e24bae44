/*
 * Stops every object other than player or Wert that touches it: the body becomes kinematic, box or
 * circle colliders become triggers and the sprite turns fully transparent. When the player
 * collides with it a death sound plays; a player entering it as a trigger gets no sound.
 */
using UnityEngine;

public class EndGame : MonoBehaviour {
	AudioSource m_AudioSource;
	[SerializeField] private AudioClip m_DeadSound;

	void Start () {
	m_AudioSource = GetComponent<AudioSource>();
	}

	void Update () {
	
	}
	
	void PlayDeadSound()
	{
		m_AudioSource.clip = m_DeadSound;
		m_AudioSource.Play();
	}
	void OnCollisionEnter2D(Collision2D col)
	{	
		if(col.gameObject.name!="player" && col.gameObject.name!="Wert")
		{
			// The other object needs a Rigidbody2D and a SpriteRenderer; only the collider changes
			// are skipped when a collider type is absent.
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
			if(col.gameObject.GetComponent<BoxCollider2D>()!=null)
			{
				col.gameObject.GetComponent<BoxCollider2D>().isTrigger=true;
			}

			if(col.gameObject.GetComponent<CircleCollider2D>()!=null)
			{
				col.gameObject.GetComponent<CircleCollider2D>().isTrigger=true;
			}
			
			col.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
		}
		if (col.gameObject.name == "player") {
			m_AudioSource.clip = m_DeadSound;
			m_AudioSource.Play();
		}
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name!="player" && col.gameObject.name!="Wert")
		{		
			col.gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
			if(col.gameObject.GetComponent<BoxCollider2D>()!=null)
			{
				col.gameObject.GetComponent<BoxCollider2D>().isTrigger=true;
			}
			
			if(col.gameObject.GetComponent<CircleCollider2D>()!=null)
			{
				col.gameObject.GetComponent<CircleCollider2D>().isTrigger=true;
			}
			col.gameObject.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
		}
			
	}
}
