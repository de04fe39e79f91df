using UnityEngine;
public class Sound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player" && gameObject.tag == "Cloud") {
			// Requires an AudioSource here; plays when the player touches this cloud.
			audio.Play();
		}
	}
}
