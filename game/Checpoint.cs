/*
 * Acts as a checkpoint flag that activates when the object named player enters its trigger and
 * every condition set in the inspector holds. On activation it records the time since level load
 * and its own position in PlayerPrefs. It also raises a 0.5 s Chec pulse for the level, which
 * Door1 uses to snapshot its state; ChecPointLog1 reads Chec to decide whether a revive is
 * possible.
 */
using UnityEngine;
using System.Collections;

public class Checpoint : MonoBehaviour {
	Animator anim;
	public int Ind;
	public int BlueTable,RedTable,Key,Lastic;
	public bool Red,Blue;
	public GameObject Player;
	public GameObject[] Button = new GameObject[10];
	public int NumberButton,NumberPoint;
	public GameObject[] Point = new GameObject[10];
	public bool Chec,Chec1;
	bool NButton,NPoint;
	[SerializeField] private AudioClip m_FlagSound;
	AudioSource m_AudioSource;
	// Use this for initialization

	void Awake () {
		// Awake runs before any Start, so ChecPointLog1 can find this object by this name in its
		// own Start.
		name = "ChecPoint123";
	}

	void Start () {
		PlayerPrefs.SetInt("Chec"+Application.loadedLevel,0);
		Chec = false;
		NButton = false;
		NPoint = false;
		PlayerPrefs.SetFloat("ChecTime",0);
		anim=GetComponent<Animator>();
		anim.SetBool("On",false);
		m_AudioSource = GetComponent<AudioSource>();
	}
	
	void PlayClickSound()
	{
		m_AudioSource.clip = m_FlagSound;
		m_AudioSource.Play();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name == "player") {
			if(NumberButton==0)
			{NButton=true;}
		else{
			
			// The first button that is off leaves NButton false.
			for(int a=0;a<NumberButton;a++)
			{
				// Null slots are skipped; if every slot checked is null, NButton keeps its
				// previous value.
				if(Button[a]==null) continue;
				
				if(Button[a].gameObject.GetComponent<Button>().On)
				{
					NButton=true;
				}
				else
				{
					NButton=false;
					break;
				}
			}
			}	
			if(NumberPoint==0)
			{NPoint=true;}
			else{
			for(int a=0;a<NumberPoint;a++)
			{
				if(Point[a]==null) continue;
				if(Point[a].gameObject.GetComponent<Point>().point)
				{
					NPoint=true;
				}
				else
				{
					NPoint=false;
					break;
				}
			}
			}	

			// The player's BlueTable, RedTable, key and Lastik must equal the configured numbers
			// exactly, not just reach them.
			if(Player.gameObject.GetComponent<CharacterController1>().BlueTable==BlueTable && Player.gameObject.GetComponent<CharacterController1>().RedTable==RedTable && Player.gameObject.GetComponent<CharacterController1>().key==Key && Player.gameObject.GetComponent<CharacterController1>().Lastik==Lastic)
			{
				// White matches only a checkpoint with neither Red nor Blue set.
				if((PlayerPrefs.GetString("Color")=="Blue" && Blue) || (PlayerPrefs.GetString("Color")=="Red" && Red) || (PlayerPrefs.GetString("Color")=="White" && !Red &&!Blue))
				{
					if(NButton && NPoint)
					{
						// Entries during ChecPointLog1's 0.5 s load pulse do not re-record the
						// checkpoint.
						if(PlayerPrefs.GetInt("LoadChecPoint"+Application.loadedLevel)!=1)
						{
							anim.SetBool("On",true);
							Chec=true;
							StartCoroutine(PulseChec());
							PlayerPrefs.SetFloat("ChecTime",Time.timeSinceLevelLoad);
							PlayerPrefs.SetFloat("ChecPointX",transform.position.x);
							PlayerPrefs.SetFloat("ChecPointY",transform.position.y);
							PlayerPrefs.SetFloat("ChecPointZ",transform.position.z);
							m_AudioSource.clip = m_FlagSound;
							m_AudioSource.Play();
						}
					}
				}
			}
		}
		
		
	}
	
	IEnumerator PulseChec()
	{
		PlayerPrefs.SetInt("Chec"+Application.loadedLevel,1);
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("Chec"+Application.loadedLevel,0);
	}
}
