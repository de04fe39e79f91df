using UnityEngine;
public class Destroy1 : MonoBehaviour {
	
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
			// five-second lifetime.
			if(timerfive > 5.0f)
			{
				Destroy(gameObject);
			}
		}
	}
}
