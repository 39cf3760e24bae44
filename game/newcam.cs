/*
 * Keeps the camera centred just above the target with smooth damping and picks its orthographic
 * size. Start pauses or resumes all audio from the PlayerPrefs key SounList. ZoomOn toggles ind on
 * each call, and ind selects the size.
 */
using UnityEngine;

public class newcam : MonoBehaviour
{
	public Transform target;
	private CharacterController1 ChContr;
	private Camera Cam;
	public int Rast = -100;
	private bool ind = false;
	public float dampTime = 0.15f;
	private Vector3 velocity = Vector3.zero;

	private void Start ()
	{

		ChContr = target.GetComponent<CharacterController1>();
		Cam = this.GetComponent<Camera>();

		if(PlayerPrefs.GetInt("SounList")==0)
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}
	}

	private void Update ()
	{
			
		if(ind==true && ChContr.dead==false)
		{
			Rast = -100;
			Cam.orthographicSize = 90;

		}

		// Runs after the block above, so Stop or NextCam set to 1 overrides the size of 90 with
		// 35.
		if((ind==false || ChContr.dead==true || PlayerPrefs.GetInt("Stop")==1) || (PlayerPrefs.GetInt("NextCam")==1))
		{
			Rast = -100;
			Cam.orthographicSize = 35;
		}
		if(target)
		{

		// Offset from the world point at the viewport centre to the target point; adding it
		// centres the target.
		var delta = (new Vector3 (target.position.x, target.position.y+0.75f, Rast)) - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f,0.5f,0)); 
		var destination = transform.position + delta;
		transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);


			}

	}

	public void ZoomOn(bool b)
	{
		if(ind==false)
		{
			ind=true;
		}
		else
		{
			if(ind==true)
			{
				ind = false;
			}
		}
		
	}
}
