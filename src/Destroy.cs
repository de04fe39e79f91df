using UnityEngine;
public class Destroy : MonoBehaviour {

	private float timer;
	public GameObject player;

	// Use this for initialization
	void Start () {

		player = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(player.tag == "Player")
		{
			timer += Time.deltaTime;
			// The timer runs only while the player is tagged Player, so pausing freezes this
			// four-second lifetime.
			if(timer > 4.0f)
			{
			    Destroy(gameObject);
			}
		}
	}
}
