/*
 * Uses the same movement, pause, jump and goal handling as PlayerMovment, except that falling
 * below y -2 loads scene 7 instead of returning to a spawn point.
 */
using UnityEngine;
using System.Collections;

public class PlayerMovmentB : MonoBehaviour
{
	public float jumpSpeed = 200;
	public float speed = 5;
	private Vector3 spawn;
	private Vector3 normalizeDirection;
	public static int currentLevel = 2;
	public static bool  D;
	public Transform target;
	public GameObject win;
	public GameObject MM;
	
	// Use this for initialization
	void Start () 
	{
		if (gameObject.tag == "Player") 
		{
			normalizeDirection = (target.position - transform.position).normalized; 
			gameObject.rigidbody.useGravity = true; 
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The direction is recomputed after the move, so each frame steps along the previous
		// frame's heading; while tagged Player, speed is forced back to 5, which overrides any
		// Inspector value.
		transform.position += normalizeDirection * speed * Time.deltaTime;
		normalizeDirection = (target.position - transform.position).normalized;
		
		if (gameObject.tag == "Player") 
		{ 
			speed = 5; 
			rigidbody.drag = 0f;
			MM.SetActive(false);
		}
		if(transform.position.y < -2 )
		{
			Die();
		}
		if (gameObject.tag == "Pause") 
		{ 
			speed = 0; 
			rigidbody.drag = 100f;
			MM.SetActive(true);
		}
		
	}
	public void Die()
	{
		// D and the static Score.count are set after the load call; Score.Start also zeroes count
		// when a scene with a Score component starts.
		Application.LoadLevel (7);
		D = true;
		Score.count = 0;
	}
	void OnTriggerStay (Collider col) 
	{
		if (Input.GetKey("space") && col.gameObject.tag =="Cloud" && gameObject.tag == "Player") 
		{
			rigidbody.AddForce (Vector3.up * jumpSpeed);
		}	
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began &&  col.gameObject.tag == "Cloud" && gameObject.tag == "Player")
			{
				rigidbody.AddForce (Vector3.up * jumpSpeed);
			}
		}
	}
	void OnTriggerEnter (Collider other) 
	{
		if (other.transform.tag == "Goal") 
		{
			win.active = true;
			StartCoroutine(won());
		}
	}
	IEnumerator won()
	{
		// The win object stays shown during these three seconds before scene 1 loads.
		yield return new WaitForSeconds(3);
		Application.LoadLevel (1);
	}
}
