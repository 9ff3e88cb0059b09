/*
 * Reads the saved level number when the object starts and, two seconds later, switches on one of
 * the assigned sound objects chosen by that level.
 */
using UnityEngine;
using System.Collections;

public class AudioActive : MonoBehaviour {

	public GameObject sound1, sound2, sound3, sound4, sound5;
	private int levelNumber;

	// Use this for initialization
	void Start () {
		
		// Read once here, so a later change to "LevelCount" does not change which sound plays.
		levelNumber = PlayerPrefs.GetInt ("LevelCount");
		StartCoroutine (wait ());

	}

	IEnumerator wait(){
		yield return new WaitForSeconds (2f);

		// Levels 1–28 repeat a seven-level pattern of sound1, sound2, sound3, sound2, sound1,
		// sound3, sound2. For example, level 17 is 17−14=3, so it gets sound3. Levels 29 and 30
		// are listed separately. Any other value, including the 0 PlayerPrefs returns when the key
		// is absent, enables nothing.
		if(levelNumber == 1 || levelNumber == 8 || levelNumber == 15 || levelNumber == 22){
			sound1.SetActive (true);
		}else if(levelNumber == 2 || levelNumber == 9 || levelNumber == 16 || levelNumber == 23){
			sound2.SetActive (true);
		}else if(levelNumber == 3 || levelNumber == 10 || levelNumber == 17 || levelNumber == 24){
			sound3.SetActive (true);
		}else if(levelNumber == 4 || levelNumber == 11 || levelNumber == 18 || levelNumber == 25){
			sound2.SetActive (true);
		}else if(levelNumber == 5 || levelNumber == 12 || levelNumber == 19 || levelNumber == 26){
			sound1.SetActive (true);
		}else if(levelNumber == 6 || levelNumber == 13 || levelNumber == 20 || levelNumber == 27 || levelNumber == 29){
			sound3.SetActive (true);
		}else if(levelNumber == 7 || levelNumber == 14 || levelNumber == 21 || levelNumber == 28 || levelNumber == 30){
			sound2.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
