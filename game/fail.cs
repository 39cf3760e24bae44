/*
 * Makes this object follow a target with smooth damping, 5 units above it. While the PlayerPrefs
 * key Failed is 1 it sits at depth -10; otherwise, or whenever the player is dead, it sits back at
 * depth 1200.
 */
using UnityEngine;

public class fail : MonoBehaviour
{
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;
	public Transform target;
	public int Z;
	public GameObject Player;
	public bool ind = false;
	private float time1;
	private int Failed;
	private bool FailOn;
	private CharacterController1 ChContr;
	private float deltaTime = 2f;

	private void Start()
	{

		this.transform.localScale = new Vector3(2.4f, 2f, 1f);
		PlayerPrefs.SetInt("Failed", 0);
		ChContr = Player.GetComponent<CharacterController1>();


	}


	private void Update()
	{

		Failed = PlayerPrefs.GetInt("Failed");
		if(Failed==1)
		{
			if(Z!=-10)
			{
				Z=-10;
				FailOn=true;
			}
		
		}

		// Runs after the failure check, so a dead player sends the object back to 1200 even while
		// Failed is 1.
		if(Failed==0 || ChContr.dead)
		{
			if(Z!=1200)
			{
				Z=1200;
			}
		}

		if(FailOn)
		{
			// Clears the failure flag once two seconds have passed since the time stored under
			// TimeFail.
			if(PlayerPrefs.GetFloat("TimeFail")+deltaTime <= Time.time)
			{
				PlayerPrefs.SetInt("Failed",0);
				FailOn = false;

			}
		}
		Vector3 goalPos = new Vector3(target.position.x, target.position.y + 5f, Z);
		// El cambio: mueve nuestra posición suavemente hacia "goalPos"
		transform.position = Vector3.SmoothDamp( transform.position, goalPos, ref velocity, dampTime );

	}
}
