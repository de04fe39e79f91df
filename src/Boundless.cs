/*
 * Spawns cloud prefabs from Resources at the P markers whenever the player enters this object's
 * trigger. OnTriggerEnter only stores a random value in R. On the next frame, Update turns that
 * value into one or two new clouds and resets R to 0, so 0 means there is nothing to spawn.
 */
using UnityEngine;
public class Boundless : MonoBehaviour {
	
	public int R;
	public GameObject NC;
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;
	public GameObject P5;
	public GameObject P6;
	public GameObject P7;
	GameObject G;
	
	// Use this for initialization
	void Start () {
		NC = gameObject;
		// Markers are found by name once; if one is missing, Find returns null and the later
		// transform access on it throws.
		P1 = GameObject.Find("P1");
		P2 = GameObject.Find("P2");
		P3 = GameObject.Find("P3");
		P4 = GameObject.Find("P4");
		P5 = GameObject.Find("P5");
		P6 = GameObject.Find("P6");
		P7 = GameObject.Find("P7");
	}
	
	
	// Update is called once per frame
	void Update () {
		// Values 8 and 9 each spawn two clouds; NC keeps only the last instance.
		if(R == 9){
			NC = Instantiate(Resources.Load("CloudMove")) as GameObject;
			NC.transform.position = P1.transform.position;
			
			NC = Instantiate(Resources.Load("CloudC")) as GameObject;
			NC.transform.position = P7.transform.position;
			R = 0;
		}
		if(R == 8){
			NC = Instantiate(Resources.Load("CloudRotate2")) as GameObject;
			NC.transform.position = P5.transform.position;
			
			NC = Instantiate(Resources.Load("CloudB")) as GameObject;
			NC.transform.position = P2.transform.position;
			R = 0;
		}
		if(R == 4){
			NC = Instantiate(Resources.Load("CloudRotate")) as GameObject;
			NC.transform.position = P4.transform.position;
			R = 0;
		}
		// When this object's y is exactly 10 neither branch runs, so R stays 3 or 7 and nothing
		// spawns.
		if(R == 3 || R == 7){
			if(gameObject.transform.position.y > 10){
				NC = Instantiate(Resources.Load("CloudB")) as GameObject;
				NC.transform.position = P3.transform.position;
				R = 0;
			}
			if(gameObject.transform.position.y < 10){
				NC = Instantiate(Resources.Load("CloudB")) as GameObject;
				NC.transform.position = P1.transform.position;
				R = 0;
			}
		}
		if(R == 2 || R == 6){
			NC = Instantiate(Resources.Load("CloudB")) as GameObject;
			NC.transform.position = P2.transform.position;
			R = 0;
		}
		if(R == 1 || R == 5){
			NC = Instantiate(Resources.Load("CloudB")) as GameObject;
			R = 0;
			NC.transform.position = P1.transform.position;
			R = 0;
		}
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {
			// The int overload excludes the upper bound, so R is 1 to 9; for example, 6 takes the
			// same path as 2.
			R = Random.Range(1, 10);
		}
	}
}
