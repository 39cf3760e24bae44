using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class characterController : MonoBehaviour
{

	public float maxSpeed = 15f;			
	public float jumpForce = 850f;			// Amount of force added when the player jumps.

	private bool facingRight = true;		// For determining which way the player is currently facing.

	private bool grounded = false;			// Whether or not the player is grounded.
	public Transform groundCheck;			// A position marking where to check if the player is grounded.
	public float groundRadius = 0.2f;			// Radius of the overlap circle to determine if grounded
	public LayerMask whatIsGround;			// A mask determining what is ground to the character
	public float move;
	public string myName;
	public int RedTable;
	public int BlueTable;
	public int key;
	public GameObject DeadMenu;
	private Animator anim;


	void Start ()
	{
		anim = GetComponent <Animator> ();
	}

	void FixedUpdate ()
	{

		// Ground state is sampled on physics steps and read in Update to gate the jump.
		grounded = Physics2D.OverlapCircle (groundCheck.position, groundRadius, whatIsGround);
	
		// Speed uses the input cached on the previous physics step, because move is read after
		// this.
		anim.SetFloat ("Speed", Mathf.Abs (move));

		// The player is in the air when not grounded.
		anim.SetBool ("Jump", !grounded);


		// Cache the horizontal input.
		move = Input.GetAxis ("Horizontal");
	}
	void Update ()
	{
		if (grounded) {
			if (Input.GetKeyDown (KeyCode.W) || Input.GetKeyDown (KeyCode.UpArrow)) {
				// The force is applied once, so jump height follows jumpForce divided by mass:
				// 4000/5 = 800 red, 650/0.45 ≈ 1444 blue, 900/0.9 = 1000 plain.
				GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, jumpForce));
			}
		}

		// Move the character
		GetComponent<Rigidbody2D> ().velocity = new Vector2 (move * maxSpeed, GetComponent<Rigidbody2D> ().velocity.y);
	

		// If the input is moving the player right and the player is facing left...
		if (move > 0 && !facingRight) {
			// ... flip the player.
			Flip ();
		}
			// Otherwise if the input is moving the player left and the player is facing right...
		else if (move < 0 && facingRight) {
			// ... flip the player.
			Flip ();
		}

		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}
		if (Input.GetKey (KeyCode.R)) {
			Application.LoadLevel (Application.loadedLevel);

		}
		if (Input.GetKeyDown (KeyCode.N)) {

			// name is the GameObject's own name, so a table is spent only when switching into a
			// different form.
			if ((RedTable > 0))
			if ((name != "playerR")) {
				{
					gameObject.GetComponent<Renderer> ().material.color = Color.red;
					name = "playerR";
					jumpForce = 4000f;
					maxSpeed = 15.0f;
					gameObject.GetComponent<Rigidbody2D> ().mass = 5.0f;
					RedTable--;
				}
			}
		}
		

		if (Input.GetKeyDown (KeyCode.B)) {
			if ((BlueTable > 0))
			if ((name != "playerB")) {

				gameObject.GetComponent<Renderer> ().material.color = Color.blue;
				name = "playerB";
				jumpForce = 650f;
				maxSpeed = 30.0f;
				gameObject.GetComponent<Rigidbody2D> ().mass = 0.45f;
				BlueTable--;
			}

		}
		// Restores the plain form without spending a table; these values match the Bleach reset
		// below.
		if (Input.GetKeyDown (KeyCode.V)) {
			
				gameObject.GetComponent<Renderer> ().material.color = Color.white;
				name = "player";
				jumpForce = 900f;
				maxSpeed = 15.0f;
				gameObject.GetComponent<Rigidbody2D> ().mass = 0.9f;

		}
	}



	void Flip ()
	{
		// Switch the way the player is labelled as facing.
		facingRight = !facingRight;

		// Multiply the player's x local scale by -1.
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
	void OnTriggerEnter2D (Collider2D col)
	{
		// Pickups match exact object names, and each check runs independently.
		if ((col.gameObject.name) == "RedTable") {
			Destroy (col.gameObject);
			RedTable = RedTable + 1;

		}

		if ((col.gameObject.name) == "key") {
			Destroy (col.gameObject);
			key = key + 1;

		}

		if ((col.gameObject.name) == "BlueTable") {
			Destroy (col.gameObject);
			BlueTable = BlueTable + 1;

		}

		if ((col.gameObject.name) == "EndGame") {
			// The player is removed half a second later.
			Destroy (gameObject, 0.5f);
		}

		if ((col.gameObject.name) == "Bleach") {

			gameObject.GetComponent<Renderer> ().material.color = Color.white;
			name = "player";
			jumpForce = 900f;
			maxSpeed = 15.0f;
			gameObject.GetComponent<Rigidbody2D> ().mass = 0.9f;

		}

	}



}
