/*
 * Moves the cloud back and forth between the P1 and P6 markers forever, three seconds each way,
 * with Start running as a coroutine.
 */
using UnityEngine;
using System.Collections;
public class CloudMove : MonoBehaviour {
	public GameObject P6;
	public GameObject P1;
	void Update ()
	{
		Start ();
	}
	IEnumerator Start() {
		P1 = GameObject.Find("P1");
		P6 = GameObject.Find("P6");
		Vector3 pointA = P1.transform.position;
		Vector3 pointB = P6.transform.position;
		while (true) {
			yield return StartCoroutine(MoveObject(transform, pointA, pointB, 3.0f));
			yield return StartCoroutine(MoveObject(transform, pointB, pointA, 3.0f));
		}
	}
	
	/// <summary>
	/// i grows by deltaTime/time each frame, so with time 3 it reaches 1 after about three seconds;
	/// Lerp clamps any overshoot to endPos.
	/// </summary>
	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		float rate = 1.0f / time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
