/*
 * Moves a rigidbody player with the arrow keys, applying speed as a force along its facing or
 * right vector, and turns it each frame by the mouseTurn axis. Space fires once the reload timer
 * passes one second. A ray along the facing that hits an object tagged Player sends it Kill and
 * resets this object to its start position.
 */
using UnityEngine;

public class CameraController2 : MonoBehaviour
{
	public float speed;
	public float Turnspeed;
	Vector3 Startpos;
	float timer;
	public AudioClip[] audioSources = new AudioClip[8];
	float reloadTime = 1.0f;
	
	// Use this for initialization
	void Start ()
	{
		Startpos=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		rigidbody.freezeRotation=true;		 

	}
	
	// Update is called once per frame
	void Update()
	{
		if(Input.GetKey("up")){
			gameObject.rigidbody.AddForce(transform.forward*speed);
		
		}
		if(Input.GetKey("down"))
		{
			gameObject.rigidbody.AddForce(transform.forward*-speed);
		}
		if(Input.GetKey("left"))
		{
			gameObject.rigidbody.AddForce(transform.right*-speed);
		}
		if(Input.GetKey("right"))
		{
			gameObject.rigidbody.AddForce(transform.right*speed);
		}
		timer+=Time.deltaTime;
		// GetKey reads the held state, so holding space fires again each time the timer exceeds
		// reloadTime.
		if (Input.GetKey("space")&&(timer>reloadTime))
		{
			AudioClip sound=audioSources[Random.Range(0,audioSources.Length)];
			audio.clip=sound;
			audio.PlayOneShot(sound);
			RaycastHit hit;
			if(Physics.Raycast(transform.position,transform.forward,out hit))
			{
				if(hit.transform.tag=="Player")
				{
					hit.transform.gameObject.SendMessage("Kill");
					Kill();
				}
						
			}
			timer=0.0f;
		}
		
			transform.Rotate(Vector3.up*Turnspeed*Input.GetAxis("mouseTurn"));
		
		}
		void Kill(){

		transform.position=Startpos;
		print(Startpos);

		}

}
