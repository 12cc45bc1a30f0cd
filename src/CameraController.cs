/*
 * Drives a rigidbody player from input axes: Vertical and Horizontal push it along its facing and
 * right vectors, and Turn rotates it about the up axis. Fire casts a ray from its position along
 * its facing. A hit on an object tagged Finish sends that object Kill and also returns this object
 * to where it started.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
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
		Screen.showCursor=false;

	}
	
	// Update is called once per frame
	void Update(){
		if(Input.GetAxis("Vertical")!=0)
		{
			gameObject.rigidbody.AddForce(transform.forward*speed*Input.GetAxis("Vertical"));
		}
		if(Input.GetAxis("Horizontal")!=0)
		{
			gameObject.rigidbody.AddForce(transform.right*speed*Input.GetAxis("Horizontal"));
		}
		timer+=Time.deltaTime;
		
		// The timer is zeroed only after a shot, so shots are always more than one second apart.
		if (Input.GetButtonDown("Fire")&&(timer>reloadTime))
		{
			AudioClip sound=audioSources[Random.Range(0,audioSources.Length)];
			audio.clip=sound;
			audio.PlayOneShot(sound);
			RaycastHit hit;
			if(Physics.Raycast(transform.position,transform.forward,out hit))
			{
				if(hit.transform.tag=="Finish")
				{
					hit.transform.gameObject.SendMessage("Kill");
					Kill();
				}
						
			}
			timer=0.0f;
		}
		if(Input.GetAxis("Turn")!=0)
		{
			transform.Rotate(Vector3.up*Turnspeed*Input.GetAxis("Turn"));
			
		}
	}
	void Kill(){

		transform.position=Startpos;
		print(Startpos);

	}
}
