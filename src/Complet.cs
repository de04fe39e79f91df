/*
 * Shows the saved completion state of five goals, and records a goal as complete in PlayerPrefs
 * when this object touches it.
 */
using UnityEngine;
using UnityEngine.UI;
public class Complet : MonoBehaviour {

	public Text CompleteL1;
	public Text CompleteL2;
	public Text CompleteL3;
	public Text CompleteL4;
	public Text CompleteL5;
	public static Text C1;
	public static Text C2;
	public static Text C3;
	public static Text C4;
	public static Text C5;
	// Use this for initialization
	void Start () {
		// A key that was never set reads back as an empty string, so the label stays blank until
		// that goal is reached.
		CompleteL1.text = PlayerPrefs.GetString("C1");
		CompleteL2.text = PlayerPrefs.GetString("C2");
		CompleteL3.text = PlayerPrefs.GetString("C3");
		CompleteL4.text = PlayerPrefs.GetString("C4");
		CompleteL5.text = PlayerPrefs.GetString("C5");

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Goals are matched by object name, not tag; the labels filled in Start are not refreshed
	/// here, so a new completion shows only after the scene loads again.
	/// </summary>
	void OnTriggerEnter (Collider col) {
		if (col.gameObject.name == "Goal1") {
			PlayerPrefs.SetString ("C1", "Complete");
		}
		if (col.gameObject.name == "Goal2") {
			PlayerPrefs.SetString ("C2", "Complete");
		}
		if (col.gameObject.name == "Goal3") {
			PlayerPrefs.SetString ("C3", "Complete");
		}
		if (col.gameObject.name == "Goal4") {
			PlayerPrefs.SetString ("C4", "Complete");
		}
		if (col.gameObject.name == "Goal5") {
			PlayerPrefs.SetString ("C5", "Complete");
		}
	}
}
