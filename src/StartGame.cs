/*
 * Handles UI buttons: it changes scene by index, or pauses and resumes by swapping the Play and
 * Pause buttons and retagging the player, whose tag PlayerMovment's Update reads.
 */
using UnityEngine;
public class StartGame : MonoBehaviour {
	public GameObject player;
	public GameObject Pause;
	public GameObject Play;
	
	//Change scene
	public void ChangeToScene(int sceneToChangeTo)
	{
		Application.LoadLevel(sceneToChangeTo);
	}
	public void pause (int pause)
	{
		Play.SetActive (true);
		Pause.SetActive (false);
		player.gameObject.tag = "Pause";
	}
	public void play (int play)
	{
		Play.SetActive (false);
		Pause.SetActive (true);
		player.gameObject.tag = "Player";
	}
	
}
