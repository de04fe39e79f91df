using UnityEngine;
public class Destroy : MonoBehaviour {

	private float timerfive;
	public GameObject player;

	// Use this for initialization
	void Start () {

		player = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
		if(player.tag == "Player")
		{
			timerfive += Time.deltaTime;
			// The timer runs only while the player is tagged Player, so pausing freezes this
			// four-second lifetime.
			if(timerfive > 4.0f)
			{
			    Destroy(gameObject);
			}
		}
	}
}
