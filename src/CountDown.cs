using UnityEngine;

/// <summary>
/// The level clock. GameController reads timeLeft and the "Time" key when the level is won.
/// </summary>
public class CountDown : MonoBehaviour {

	public static float timeLeft;
	// Seconds allowed for the level, set in the scene.
	public int timeAllowed;

	void Start () {
		PlayerPrefs.SetInt ("Time", timeAllowed);
		timeLeft = timeAllowed;
	}

	void Update () {
		timeLeft -= Time.deltaTime;
		if (timeLeft < 0) {
			timeLeft = 0;
		}
	}
}
