/*
 * Counts the cloud triggers the player enters as a distance, and keeps the best count in
 * PlayerPrefs under the key highscore.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score : MonoBehaviour 
{
	public static  int count;
	public Text counttext;
	public static int highscore;
	public Text highscoretext;

	// Use this for initialization
	void Start () {
		count = 0;
		highscoretext.text = "Most Distance Gotten: " + PlayerPrefs.GetInt("highscore");
		SetCountText ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnTriggerEnter (Collider col) 
	{
		if (col.gameObject.tag == "Cloud" && gameObject.tag =="Player") 
		{
			count = count + 1;
			SetCountText ();
		}
	}
	void SetCountText()
	{
		highscoretext.text = "Most Distance Gotten: " + PlayerPrefs.GetInt("highscore");
		counttext.text = "Distance: " + count.ToString();
		// GetInt returns 0 for a missing key, so the first cloud on a fresh install stores 1;
		// after that the stored value only rises.
		if (count > PlayerPrefs.GetInt ("highscore")) 
		{
			PlayerPrefs.SetInt("highscore", count);
			highscoretext.text = "Most Distance Gotten: " +PlayerPrefs.GetInt("highscore");
		}
	}
	void OnApplicationQuit() 
	{
	}
}
