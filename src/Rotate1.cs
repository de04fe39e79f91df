using UnityEngine;

public class Rotate1 : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	// Update is called once per frame
	void Update () {
		// One degree about z each frame, so spin speed follows frame rate.
		transform.Rotate (0,0,1);
	}
}
