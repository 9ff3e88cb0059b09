/*
 * Runs one level of a shooter scene from start to finish. Start reads the level number, weapon
 * upgrades and item stock from PlayerPrefs, then sets the fog, skybox, environment, player object,
 * enemy total and mission labels, and at the end of the first frame enables the spawner and a tap
 * prompt. UI handlers raise public bool flags such as fire, reload and crouch, and spend grenade
 * and health items behind 2 second cooldowns. Update polls the EnemyKilled key every frame, and
 * the first time it equals TotalEnemies it starts winPanelScene and rateUs. winPanelScene grades
 * the run, pays cash and gold and reveals stars, while rateUs shows either a one-time rating
 * prompt or an ad. The pause, restart, quit and next handlers toggle Time.timeScale and panels,
 * and the leaving ones mute audio and load build index 0; OnWinNext moves LevelCount on only when
 * the chapter's star total allows.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
using Heyzap;

/// <summary>
/// Keeps lasting progress in PlayerPrefs keys rather than in fields, so each scene load starts from
/// Start with fresh field values and the saved keys.
/// </summary>
public class GameController : MonoBehaviour {

	/// <summary>
	/// Input flags raised by the UI handlers below. Of these, this class clears only fire (in
	/// OnPointerUp); the others are only ever set true here.
	/// </summary>
	public bool gernade;
	public bool fire;
	public bool reload;
	public bool crouch;
	public bool next;
	public bool view;
	public bool gunView;
	public bool health;
	/// <summary>
	/// Copied from LevelCount once in Start. The setup switches, the win grading and the rate
	/// prompt all use this copy, while OnWinNext reads LevelCount directly.
	/// </summary>
	int levelNumber;
	/// <summary>
	/// Mirrors of TotalEnemies and EnemyKilled that Update re-reads every frame. This class only
	/// resets EnemyKilled to 0 and reads it.
	/// </summary>
	int totalEnemies;
	int enemiesKilled;
	/// <summary>
	/// Win latch: set true in Start and false the first time Update sees every enemy killed.
	/// Because of it, the win and rating coroutines start at most once per scene load.
	/// </summary>
	bool once;
	public GameObject winPanel;
	public GameObject roadblock1;
	public GameObject roadblock2;
	public GameObject nightLight;
	public GameObject dayLight;
	public GameObject spawner;
	public GameObject dayLight1;
	public GameObject nightLight1;
	public GameObject dayLight3;
	public GameObject roadb1;
	public GameObject roadb2;
	public GameObject nightL;
	public GameObject blockC2_1;
	public GameObject blockC2_2;
	public GameObject blockC2_3;
	public GameObject blockC2_4;
	public GameObject blockC3_1;
	public GameObject blockC3_2;
	public GameObject blockC3_3;
	public GameObject blockC3_4;
	public GameObject blockC3_5;
	/// <summary>
	/// One player object per level, indexed by levelNumber - 1, so levels 1 to 30 use entries 0 to
	/// 29.
	/// </summary>
	public GameObject[] Players;
	/// <summary>
	/// Seven environment roots. Start enables one of them according to the level's place in a
	/// repeating cycle of seven.
	/// </summary>
	public GameObject[] Environment;
	public GameObject InGameUI;
	public GameObject rateU;

	public GameObject pausePanell;

	public Text numberEnemies;
	public Text grenadeCount;
	public Text healthCount;
	public bool healthInc;
	/// <summary>
	/// Cooldown gates for OnGernade and OnHealth. Each is false for 2 seconds of scaled time after
	/// a use, so taps in that window are ignored.
	/// </summary>
	public bool gernade1;
	public bool health1;
	public Text mission1;
	public Text mission2;
	public Text mission3;
	public Text cash;
	public Text gold;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public Slider mouseSens;
	public Slider mouseSens1;
	int value;
	public GameObject Circle;
	public GameObject panel;
	public GameObject tapStart;
	public GameObject burstFire;
	public GameObject simpleFire;
	public GameObject sit;
	public GameObject zoom;
	public GameObject reloader;
	public GameObject gunChange;
	public GameObject gernader;
	public GameObject gernadeCount;
	public GameObject bulleteCount;
	public GameObject sensPanel;
	/// <summary>
	/// Start uses only indices 0 to 2 of this array.
	/// </summary>
	public Material[] skyScene;
	Color myColor;
	public GameObject gernadeButton;

	public GameObject winSound;
	public GameObject playerControl;
	public GameObject loadingText;
	public GameObject mipmap;
	public GameObject ingame;

	/// <summary>
	/// Filled in winPanelScene to grade the run. healthP is health as a percentage of the maximum,
	/// and timeUsed is the assigned time minus the countdown's remaining time.
	/// </summary>
	float playerHealth;
	float playerMaxHealth;
	float healthP;
	float timeAssigned;
	float timeEnd;
	float timeUsed;


	/// <summary>
	/// Waits until the end of the frame in which Start activated the level's player object, then
	/// enables the spawner.
	/// </summary>
	IEnumerator Waiter(){
		yield return new WaitForEndOfFrame ();
		spawner.SetActive (true);
	}

	/// <summary>
	/// Shows the tap prompt at the end of the first frame. TapClick hides it and sets timeScale to
	/// 1.
	/// </summary>
	IEnumerator tapper(){
		yield return new WaitForEndOfFrame ();
		tapStart.SetActive (true);
	}

	public void TapClick(){
		tapStart.SetActive (false);
		Time.timeScale = 1;
	}

	/// <summary>
	/// Freezes scaled time while the sensitivity panel is open, and OnContinue undoes both steps.
	/// Waits on WaitForSeconds, such as the item cooldowns, stall in the meantime.
	/// </summary>
	public void OnSensClick(){
		Time.timeScale = 0;
		sensPanel.SetActive (true);
	}

	public void OnContinue(){
		Time.timeScale = 1;
		sensPanel.SetActive (false);
	}

	// Use this for initialization
	void Start () {
		// With a grenade stock of 0, the grenade button and its counter start hidden. Nothing in
		// this class shows gernadeButton again, but OnPointerDown and OnFire do re-enable
		// gernadeCount.
		if(PlayerPrefs.GetInt("gernade")==0){
			gernadeButton.SetActive (false);
			gernadeCount.SetActive (false);
		}
		myColor = new Color ();
		Time.timeScale = 1;

		// Without the ADSUNLOCK flag, removes any defaultBanner left from the pause menu or an
		// earlier win, so none shows during play.
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}

		// Picks the burst or single fire button by the R1B to R5B key that matches the equipped
		// weapon id. A value of 1 shows burst and anything else shows single; for ids outside 1 to
		// 5, both buttons keep their scene state.
		switch (PlayerPrefs.GetInt ("PrimaryWeapon")) {

			case 1:
				if(PlayerPrefs.GetInt("R1B") == 1){
					simpleFire.SetActive (false);
					burstFire.SetActive (true);
				}else{
					simpleFire.SetActive (true);
					burstFire.SetActive (false);
				}
				break;

			case 2:
				if(PlayerPrefs.GetInt("R2B") == 1){
					simpleFire.SetActive (false);
					burstFire.SetActive (true);
				}else{
					simpleFire.SetActive (true);
					burstFire.SetActive (false);
				}
				break;

			case 3:
				if(PlayerPrefs.GetInt("R3B") == 1){
					simpleFire.SetActive (false);
					burstFire.SetActive (true);
				}else{
					simpleFire.SetActive (true);
					burstFire.SetActive (false);
				}
				break;

			case 4:
				if(PlayerPrefs.GetInt("R4B") == 1){
					simpleFire.SetActive (false);
					burstFire.SetActive (true);
				}else{
					simpleFire.SetActive (true);
					burstFire.SetActive (false);
				}
				break;

			case 5:
				if(PlayerPrefs.GetInt("R5B") == 1){
					simpleFire.SetActive (false);
					burstFire.SetActive (true);
				}else{
					simpleFire.SetActive (true);
					burstFire.SetActive (false);
				}
				break;

		}
		// Runs after the primary switch and sets the same two buttons, so whenever SecondaryWeapon
		// is 1 to 5, its key decides. Example: primary 2 with R2B = 1 and secondary 4 with R4B = 0
		// ends with single fire shown.
		switch (PlayerPrefs.GetInt ("SecondaryWeapon")) {

		case 1:
			if(PlayerPrefs.GetInt("R1B") == 1){
				simpleFire.SetActive (false);
				burstFire.SetActive (true);
			}else{
				simpleFire.SetActive (true);
				burstFire.SetActive (false);
			}
			break;

		case 2:
			if(PlayerPrefs.GetInt("R2B") == 1){
				simpleFire.SetActive (false);
				burstFire.SetActive (true);
			}else{
				simpleFire.SetActive (true);
				burstFire.SetActive (false);
			}
			break;

		case 3:
			if(PlayerPrefs.GetInt("R3B") == 1){
				simpleFire.SetActive (false);
				burstFire.SetActive (true);
			}else{
				simpleFire.SetActive (true);
				burstFire.SetActive (false);
			}
			break;

		case 4:
			if(PlayerPrefs.GetInt("R4B") == 1){
				simpleFire.SetActive (false);
				burstFire.SetActive (true);
			}else{
				simpleFire.SetActive (true);
				burstFire.SetActive (false);
			}
			break;

		case 5:
			if(PlayerPrefs.GetInt("R5B") == 1){
				simpleFire.SetActive (false);
				burstFire.SetActive (true);
			}else{
				simpleFire.SetActive (true);
				burstFire.SetActive (false);
			}
			break;

		}

		value = 1;
		// Both sliders start from the saved sensitivity; Update then keeps them in step and writes
		// the value back every frame.
		mouseSens.value = PlayerPrefs.GetFloat("MouseSensitivity");
		mouseSens1.value = PlayerPrefs.GetFloat("MouseSensitivity");
		// Clears the previous run's star and headshot results so that winPanelScene judges only
		// this play. The per-level L#S# keys are left untouched.
		PlayerPrefs.SetInt ("star2", 0);
		PlayerPrefs.SetInt ("star3", 0);
		PlayerPrefs.SetInt ("HeadShots", 0);

		gernade1 = true;
		health1 = true;
		once = true;
		// Switches output to surround. AudioSettings.Reset restarts the audio system with the
		// changed configuration.
		AudioConfiguration config = AudioSettings.GetConfiguration();
		config.speakerMode = AudioSpeakerMode.Surround;
		AudioSettings.Reset(config);
		levelNumber = PlayerPrefs.GetInt ("LevelCount");
		// Levels repeat seven looks in a cycle. Levels 1, 8, 15 and 22 share the first
		// environment, levels 2, 9, 16 and 23 the second, and so on; 29 joins the sixth group and
		// 30 the seventh. Each fogged branch parses its fog colour from an HTML hex string into
		// myColor.
		if(levelNumber == 1 || levelNumber == 8 || levelNumber == 15 || levelNumber == 22){
			ColorUtility.TryParseHtmlString ("#1C1A17FF",out myColor);
			RenderSettings.fog = true;
			RenderSettings.fogColor = myColor;
			RenderSettings.skybox = skyScene [0];
			Environment [0].SetActive (true);

		}else if(levelNumber == 2 || levelNumber == 9 || levelNumber == 16 || levelNumber == 23){
			ColorUtility.TryParseHtmlString ("#585858FF",out myColor);
			RenderSettings.fog = true;
			RenderSettings.fogColor = myColor;
			RenderSettings.skybox = skyScene [1];
			Environment [1].SetActive (true);
		}else if(levelNumber == 3 || levelNumber == 10 || levelNumber == 17 || levelNumber == 24){
			ColorUtility.TryParseHtmlString ("#FFFFFFFF",out myColor);
			RenderSettings.fog = true;
			// Only this group sets fogDensity; the other branches leave the density the scene
			// already had.
			RenderSettings.fogDensity = 0.02f;
			RenderSettings.fogColor   = myColor;
			RenderSettings.skybox = skyScene [2];
			Environment [2].SetActive (true);
		}else if(levelNumber == 4 || levelNumber == 11 || levelNumber == 18 || levelNumber == 25){
			ColorUtility.TryParseHtmlString ("#1F221CFF",out myColor);
			RenderSettings.fog = true;
			RenderSettings.fogColor = myColor;
			RenderSettings.skybox = skyScene [0];
			Environment [3].SetActive (true);
		}else if(levelNumber == 5 || levelNumber == 12 || levelNumber == 19 || levelNumber == 26){
			ColorUtility.TryParseHtmlString ("#1F221CFF",out myColor);
			RenderSettings.fog = true;
			RenderSettings.fogColor = myColor;
			RenderSettings.skybox = skyScene [2];
			Environment [4].SetActive (true);
		}else if(levelNumber == 6 || levelNumber == 13 || levelNumber == 20 || levelNumber == 27 || levelNumber == 29){
			ColorUtility.TryParseHtmlString ("#41606CFF",out myColor);
			RenderSettings.fog = true;
			RenderSettings.fogColor = myColor;
			RenderSettings.skybox = skyScene [0];
			Environment [5].SetActive (true);
		}else if(levelNumber == 7|| levelNumber == 14 || levelNumber == 21 || levelNumber == 28 || levelNumber == 30){
			// The seventh group turns fog off, so it parses no colour.
			RenderSettings.fog = false;
			RenderSettings.skybox = skyScene [0];
			Environment [6].SetActive (true);
		}

		// Enables Players[levelNumber - 1], schedules the spawner and stores the enemy count that
		// the win check compares against. For any other levelNumber nothing is activated and
		// TotalEnemies keeps its previously saved value.
		switch (levelNumber) {
			case 1:
				StartCoroutine(Waiter());
				Players [0].SetActive (true);
				PlayerPrefs.SetInt ("TotalEnemies", 8);
				break;
			case 2:
				Players [1].SetActive (true);
				StartCoroutine(Waiter());
				PlayerPrefs.SetInt ("TotalEnemies", 8);
				break;
			case 3:
				StartCoroutine(Waiter());
				Players [2].SetActive (true);
				PlayerPrefs.SetInt ("TotalEnemies", 8);
				break;
			case 4:
				StartCoroutine(Waiter());
				Players [3].SetActive (true);
				PlayerPrefs.SetInt ("TotalEnemies", 8);
				break;
			case 5:
				StartCoroutine(Waiter());
				Players [4].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 9);
				break;
			case 6:
				StartCoroutine(Waiter());
				Players [5].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 8);
				break;
			case 7:
				StartCoroutine(Waiter());
				Players [6].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 10);
				break;
			case 8:
				StartCoroutine(Waiter());
				Players [7].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 12);
				break;
			case 9:
				StartCoroutine(Waiter());
				Players [8].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 12);
				break;
			case 10:
				StartCoroutine(Waiter());
				Players [9].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 12);
				break;
			case 11:
				StartCoroutine(Waiter());
				Players [10].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 13);
				break;
			case 12:
				StartCoroutine(Waiter());
				Players [11].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 13);
				break;
			case 13:
				StartCoroutine(Waiter());
				Players [12].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 13);
				break;
			case 14:
				StartCoroutine(Waiter());
				Players [13].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 16);
				break;
			case 15:
				StartCoroutine(Waiter());
				Players [14].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 13);
				break;
			case 16:
				StartCoroutine(Waiter());
				Players [15].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 15);
				break;
			case 17:
				StartCoroutine(Waiter());
				Players [16].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 18);
				break;
			case 18:
				StartCoroutine(Waiter());
				Players [17].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 14);
				break;
			case 19:
				StartCoroutine(Waiter());
				Players [18].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 15);
				break;
			case 20:
				StartCoroutine(Waiter());
				Players [19].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 19);
				break;
			case 21:
				
				StartCoroutine(Waiter());
				Players [20].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 21);
				break;
			case 22:
				StartCoroutine(Waiter());
				Players [21].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 21);
				break;
			case 23:
				StartCoroutine(Waiter());
				Players [22].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 18);
				break;
			case 24:
				StartCoroutine(Waiter());
				Players [23].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 19);
				break;
			case 25:
				StartCoroutine(Waiter());
				Players [24].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 15);
				break;
			case 26:
				StartCoroutine(Waiter());
				Players [25].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 25);
				break;
			case 27:
				StartCoroutine(Waiter());
				Players [26].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 18);
				break;
			case 28:
				StartCoroutine(Waiter());
				Players [27].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 24);
				break;
			case 29:
				StartCoroutine(Waiter());
				Players [28].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 24);
				break;
			case 30:
				StartCoroutine(Waiter());
				Players [29].SetActive (true);

				PlayerPrefs.SetInt ("TotalEnemies", 27);
				break;
			default:
				break;
		}


		// Reset before TotalEnemies is read back, so this run's kill count starts at 0 and Update
		// shows 0 / total at first.
		PlayerPrefs.SetInt ("EnemyKilled", 0);
		totalEnemies = PlayerPrefs.GetInt ("TotalEnemies");
		healthCount.text = PlayerPrefs.GetInt ("health").ToString();
		grenadeCount.text = PlayerPrefs.GetInt ("gernade").ToString();


			// Sets the three mission labels for the level; the first reads the same on every
			// level. The figures match the tests in winPanelScene: the 4:30 shown for level 1 is
			// the 270 seconds checked there, and its 60% is the healthP >= 60 check.
			switch (levelNumber) {
			case 1:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->4:30";
				mission3.text = "Over 60% HP";
				break;
			case 2:
				mission1.text = "Mission Complete";
				mission2.text = "Over 60% HP";
				mission3.text = "3 HeadShots";
				break;
			case 3:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:30";
				mission3.text = "4 HeadShots";
				break;
			case 4:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:00";
				mission3.text = "Over 55% HP";
				break;
			case 5:
				mission1.text = "Mission Complete";
				mission2.text = "Over 50% HP";
				mission3.text = "4 HeadShots";
				break;
			case 6:
				mission1.text = "Mission Complete";
				mission2.text = "Over 60% HP";
				mission3.text = "4 HeadShots";
				break;
			case 7:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "Over 60% HP";
				break;
			case 8:
				mission1.text = "Mission Complete";
				mission2.text = "Over 60% HP";
				mission3.text = "5 HeadShots";
				break;
			case 9:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "5 HeadShots";
				break;
			case 10:
				mission1.text = "Mission Complete";
				mission2.text = "Over 60% HP";
				mission3.text = "5 HeadShots";
				break;
			case 11:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:30";
				mission3.text = "Over 40% HP";
				break;
			case 12:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "5 HeadShots";
				break;
			case 13:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:30";
				mission3.text = "Over 40% HP";
				break;
			case 14:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->4:00";
				mission3.text = "Over 40% HP";
				break;
			case 15:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:30";
				mission3.text = "5 HeadShots";
				break;
			case 16:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:00";
				mission3.text = "Over 40% HP";
				break;
			case 17:
				mission1.text = "Mission Complete";
				mission2.text = "5 HeadShots";
				mission3.text = "Over 35% HP";
				break;
			case 18:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->02:30";
				mission3.text = "5 HeadShots";
				break;
			case 19:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->02:00";
				mission3.text = "Over 30% HP";
				break;
			case 20:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:00";
				mission3.text = "4 HeadShots";
				break;
			case 21:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "5 HeadShots";
				break;
			case 22:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:00";
				mission3.text = "Over 30% HP";
				break;
			case 23:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "6 HeadShots";
				break;
			case 24:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:00";
				mission3.text = "Over 30% HP";
				break;
			case 25:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:00";
				mission3.text = "6 HeadShots";
				break;
			case 26:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "Over 30% HP";
				break;
			case 27:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "7 HeadShots";
				break;
			case 28:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->2:30";
				mission3.text = "Over 20% HP";
				break;
			case 29:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:30";
				mission3.text = "8 HeadShots";
				break;
			case 30:
				mission1.text = "Mission Complete";
				mission2.text = "Target Time->3:30";
				mission3.text = "Over 20% HP";
				break;
		
			default:
				break;
			}
			// Started last, after every HUD text has been set.
			StartCoroutine (tapper ());
		}

	/// <summary>
	/// Grades and rewards the finished level, then plays the win sequence. It sets timeScale to 1
	/// first, so the 2 second wait below can run even if time was frozen when the last enemy died.
	/// </summary>
	IEnumerator winPanelScene(){
		Time.timeScale = 1;
		timeAssigned = PlayerPrefs.GetInt ("Time");
		// Worked example: with Time = 300 and 45 seconds left on the countdown, timeUsed is 255.
		// That passes level 1's 270 second goal but fails level 3's 210.
		timeEnd = CountDown.timeLeft;
		timeUsed = timeAssigned - timeEnd;
		playerHealth = PlayerPrefs.GetFloat ("PlayerHealth");
		playerMaxHealth = PlayerPrefs.GetFloat ("PlayerMax");
		// A player at 45 of 75 health gets healthP = 60, which meets a 60% goal exactly because
		// every health check uses >=.
		healthP = (playerHealth / playerMaxHealth) * 100;

		switch (levelNumber){

			// Each level awards star2 for the goal shown as its second mission and star3 for the
			// third: a target time, a share of health or a number of headshots.
			case 1:

				// levelN marks the level cleared and LNS1 records the first star on every win.
				// These keys and LNS2/LNS3 are only ever set to 1 here, so a worse replay never
				// removes a saved star, while star2 and star3 describe this run alone.
				PlayerPrefs.SetInt ("level1", 1);
				PlayerPrefs.SetInt ("L1S1", 1);

				if (healthP >= 60f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L1S3", 1);
				}
				if (timeUsed <= 270f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L1S2", 1);
				}
				// Cash and gold are added to the saved totals on every win, replays included. The
				// labels show only this level's reward, not the new total.
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 150);
				cash.text = "150";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 5);
				gold.text = "5";
				break;
			
			case 2:	
				PlayerPrefs.SetInt ("level2", 1);
				PlayerPrefs.SetInt ("L2S1", 1);
				if (healthP >= 60f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L2S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 3) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L2S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 170);
				cash.text = "170";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 7);
				gold.text = "7";
				break;
			
			case 3:
				PlayerPrefs.SetInt ("level3", 1);
				PlayerPrefs.SetInt ("L3S1", 1);
				if (timeUsed <= 210f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L3S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 4) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L3S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 150);
				cash.text = "150";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 10);
				gold.text = "10";
				break;
			
			case 4:
				PlayerPrefs.SetInt ("level4", 1);
				PlayerPrefs.SetInt ("L4S1", 1);
				if (timeUsed <= 180f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L4S2", 1);

				}
				if (healthP >= 55f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L4S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 170);
				cash.text = "170";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 12);
				gold.text = "12";
				break;
			
			case 5:
				PlayerPrefs.SetInt ("level5", 1);
				PlayerPrefs.SetInt ("L5S1", 1);
				if (healthP >= 50f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L5S2", 1);

				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 4) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L5S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 200);
				cash.text = "200";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 14);
				gold.text = "14";
				break;
			
			case 6:
				PlayerPrefs.SetInt ("level6", 1);
				PlayerPrefs.SetInt ("L6S1", 1);
				if (healthP >= 60f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L6S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 4) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L6S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 210);
				cash.text = "210";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 16);
				gold.text = "16";
				break;
			
			case 7:
				PlayerPrefs.SetInt ("level7", 1);
				PlayerPrefs.SetInt ("L7S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L7S2", 1);
				}
				if (healthP >= 60f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L7S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 220);
				cash.text = "220";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 18);
				gold.text = "18";
				break;
			
			case 8:
				PlayerPrefs.SetInt ("level8", 1);
				PlayerPrefs.SetInt ("L8S1", 1);
				if (healthP >= 60f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L8S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L8S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 230);
				cash.text = "230";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 20);
				gold.text = "20";
				break;
			
			case 9:
				PlayerPrefs.SetInt ("level9", 1);
				PlayerPrefs.SetInt ("L9S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L9S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L9S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 240);
				cash.text = "240";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 21);
				gold.text = "21";
				break;
			
			case 10:
				PlayerPrefs.SetInt ("level10", 1);
				PlayerPrefs.SetInt ("L10S1", 1);
				if (healthP >= 60f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L10S2", 1);

				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L10S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 250);
				cash.text = "250";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 22);
				gold.text = "22";
				break;
			
			case 11:
				PlayerPrefs.SetInt ("level11", 1);
				PlayerPrefs.SetInt ("L11S1", 1);
				if (timeUsed <= 210f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L11S2", 1);
				}
				if (healthP >= 40f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L11S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 260);
				cash.text = "260";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 24);
				gold.text = "24";
				break;
			
			case 12:
				PlayerPrefs.SetInt ("level12", 1);
				PlayerPrefs.SetInt ("L12S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L12S2", 1);

				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L12S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 270);
				cash.text = "270";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 26);
				gold.text = "26";
				break;
			
			case 13:
				PlayerPrefs.SetInt ("level13", 1);
				PlayerPrefs.SetInt ("L13S1", 1);
				if (timeUsed <= 210f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L13S2", 1);
				}
				if (healthP >= 40f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L13S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 280);
				cash.text = "280";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 28);
				gold.text = "28";
				break;
			
			case 14:
				PlayerPrefs.SetInt ("level14", 1);
				PlayerPrefs.SetInt ("L14S1", 1);
				if (timeUsed <= 240f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L14S2", 1);

				}
				if (healthP >= 40f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L14S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 290);
				cash.text = "290";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 30);
				gold.text = "30";
				break;
			
			case 15:
				PlayerPrefs.SetInt ("level15", 1);
				PlayerPrefs.SetInt ("L15S1", 1);
				if (timeUsed <= 210f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L15S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L15S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 300);
				cash.text = "300";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 32);
				gold.text = "32";
				break;
			
			case 16:
				PlayerPrefs.SetInt ("level16", 1);
				PlayerPrefs.SetInt ("L16S1", 1);
				if (timeUsed <= 180f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L16S2", 1);
				}
				if (healthP >= 40f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L16S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 310);
				cash.text = "310";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 34);
				gold.text = "34";
				break;
			
			case 17:
				PlayerPrefs.SetInt ("level17", 1);
				PlayerPrefs.SetInt ("L17S1", 1);
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L17S2", 1);
				}
				if (healthP >= 35f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L17S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 320);
				cash.text = "320";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 36);
				gold.text = "36";
				break;
			
			case 18:
				PlayerPrefs.SetInt ("level18", 1);
				PlayerPrefs.SetInt ("L18S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L18S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L18S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 330);
				cash.text = "330";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 38);
				gold.text = "38";
				break;
			
			case 19:
				PlayerPrefs.SetInt ("level19", 1);
				PlayerPrefs.SetInt ("L19S1", 1);
				if (timeUsed <= 120f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L19S2", 1);
				}
				if (healthP >= 30f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L19S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 340);
				cash.text = "340";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 40);
				gold.text = "40";
				break;
			
			case 20:
				PlayerPrefs.SetInt ("level20", 1);
				PlayerPrefs.SetInt ("L20S1", 1);
				if (timeUsed <= 120f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L20S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 4) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L20S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 350);
				cash.text = "350";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 42);
				gold.text = "42";
				break;
			
			case 21:
				PlayerPrefs.SetInt ("level21", 1);
				PlayerPrefs.SetInt ("L21S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L21S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 5) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L21S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 360);
				cash.text = "360";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 44);
				gold.text = "44";
				break;
			
			case 22:
				PlayerPrefs.SetInt ("level22", 1);
				PlayerPrefs.SetInt ("L22S1", 1);
				if (timeUsed <= 120f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L22S2", 1);
				}
				if (healthP >= 30f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L22S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 370);
				cash.text = "370";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 46);
				gold.text = "46";
				break;
			
			case 23:
				PlayerPrefs.SetInt ("level23", 1);
				PlayerPrefs.SetInt ("L23S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L23S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 6) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L23S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 380);
				cash.text = "380";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 48);
				gold.text = "48";
				break;
			
			case 24:
				PlayerPrefs.SetInt ("level24", 1);
				PlayerPrefs.SetInt ("L24S1", 1);
				if (timeUsed <= 120f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L24S2", 1);
				}
				if (healthP >= 30f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L24S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 390);
				cash.text = "390";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 50);
				gold.text = "50";
				break;
			
			case 25:
				PlayerPrefs.SetInt ("level25", 1);
				PlayerPrefs.SetInt ("L25S1", 1);
				if (timeUsed <= 120f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L25S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 6) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L25S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 400);
				cash.text = "400";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 52);
				gold.text = "52";
				break;
			
			case 26:
				PlayerPrefs.SetInt ("level26", 1);
				PlayerPrefs.SetInt ("L26S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L26S2", 1);
				}
				if (healthP >= 30f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L26S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 410);
				cash.text = "410";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 54);
				gold.text = "54";
				break;
			
			case 27:
				PlayerPrefs.SetInt ("level27", 1);
				PlayerPrefs.SetInt ("L27S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L27S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 7) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L27S3", 1);
				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 420);
				cash.text = "420";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 56);
				gold.text = "56";
				break;
			
			case 28:
				PlayerPrefs.SetInt ("level28", 1);
				PlayerPrefs.SetInt ("L28S1", 1);
				if (timeUsed <= 150f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L28S2", 1);
				}
				if (healthP >= 20f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L28S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 430);
				cash.text = "430";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 58);
				gold.text = "58";
				break;
			case 29:
				PlayerPrefs.SetInt ("level29", 1);
				PlayerPrefs.SetInt ("L29S1", 1);
				if (timeUsed <= 210f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L29S2", 1);
				}
				if (PlayerPrefs.GetInt ("HeadShots") >= 8) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L29S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 450);
				cash.text = "450";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 60);
				gold.text = "60";
				break;
			case 30:
				PlayerPrefs.SetInt ("L30S1", 1);
				if (timeUsed <= 210f) {
					PlayerPrefs.SetInt ("star2", 1);
					PlayerPrefs.SetInt ("L30S2", 1);
				}
				if (healthP >= 20f) {
					PlayerPrefs.SetInt ("star3", 1);
					PlayerPrefs.SetInt ("L30S3", 1);

				}
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 500);
				cash.text = "500";
				PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + 70);
				gold.text = "70";
				break;
			
			default:
				break;
		}

		// Hides the minimap and in-game HUD, starts the win sound and disables playerControl
		// before the 2 second pause.
		mipmap.SetActive(false);
		ingame.SetActive (false);
		winSound.SetActive (true);
		playerControl.SetActive (false);
		yield return new WaitForSeconds (2f);
		// star1 is shown on every win. star2 and star3 are read back from PlayerPrefs and revealed
		// on their own timers only if this run set them.
		winPanel.SetActive (true);
		star1.SetActive (true);
		InGameUI.SetActive (false);
		if(PlayerPrefs.GetInt("star2") == 1){
			StartCoroutine (star2Wait ());
		}
		if(PlayerPrefs.GetInt("star3") == 1){
			StartCoroutine (star3Wait ());
		}
	}

	/// <summary>
	/// Staggers the reveal: star2 appears 0.4 seconds after the panel, and star3 after 1 second.
	/// </summary>
	IEnumerator star2Wait(){
		yield return new WaitForSeconds (0.4f);
		star2.SetActive (true);
	}

	IEnumerator star3Wait(){
		yield return new WaitForSeconds (1f);
		star3.SetActive (true);
		// Chained from star3Wait, so the mute runs only when star3 was earned; otherwise the
		// volume is left as it is.
		StartCoroutine (waitListener ());
	}

	/// <summary>
	/// Mutes all audio one second after star3 appears.
	/// </summary>
	IEnumerator waitListener(){
		yield return new WaitForSeconds (1f);
		AudioListener.volume = 0;
	}

	/// <summary>
	/// Re-shows the combat HUD that OnCrouch hides and raises fire. OnPointerUp lowers fire again,
	/// which gives hold-to-fire.
	/// </summary>
	public void OnPointerDown(){
		bulleteCount.SetActive (true);
		gernadeCount.SetActive (true);
		gernader.SetActive (true);
		sit.SetActive (true);
		reloader.SetActive (true);
		zoom.SetActive (true);
		gunChange.SetActive (true);
		fire = true;
	}

	public void OnPointerUp(){
		fire = false;
	}

	/// <summary>
	/// Raises fire with no matching release inside this class.
	/// </summary>
	public void fireSimple(){
		fire = true;
	}

	/// <summary>
	/// The flag is cleared before the wait, so a second tap within 2 seconds fails the gernade1
	/// check in OnGernade.
	/// </summary>
	IEnumerator grenadeWaiter(){
		gernade1 = false;
		yield return new WaitForSeconds (2f);
		gernade1 = true;

	}
	/// <summary>
	/// Same 2 second gate for health items, checked in OnHealth.
	/// </summary>
	IEnumerator healthWaiter(){
		health1 = false;
		yield return new WaitForSeconds (2f);
		health1 = true;

	}

	// Update is called once per frame
	void Update () {

		// Counts are rewritten from PlayerPrefs every frame, so a change to either key shows
		// within a frame.
		grenadeCount.text = PlayerPrefs.GetInt ("gernade").ToString();
		healthCount.text = PlayerPrefs.GetInt ("health").ToString();
		// Both sliders share one key: the one moved since the last frame sets the other, then
		// that value is saved.
		if (mouseSens.value != PlayerPrefs.GetFloat ("MouseSensitivity")) mouseSens1.value = mouseSens.value;
		else mouseSens.value = mouseSens1.value;
		PlayerPrefs.SetFloat ("MouseSensitivity", mouseSens1.value);
		// Reading both keys every frame lets the win be detected in the frame after the kill count
		// is saved.
		totalEnemies = PlayerPrefs.GetInt ("TotalEnemies");
		enemiesKilled = PlayerPrefs.GetInt ("EnemyKilled");
		// Shows progress as killed / total, for example 3 / 8 on level 1.
		numberEnemies.text = enemiesKilled.ToString () + " / " + totalEnemies.ToString ();
		// The win needs exact equality. Both coroutines start in the same frame, so the 2 second
		// wait in rateUs ends alongside the one in winPanelScene.
		if((totalEnemies == enemiesKilled) && once){
			once = false;
			StartCoroutine (winPanelScene ());
			StartCoroutine (rateUs ());
		}
	}

	/// <summary>
	/// After 2 seconds, shows either the rating panel or ads. The panel appears only on levels 3,
	/// 5, 8, 12, 16, 22 and 28 while rated is not 1, and it sets rated at once, so it is offered at
	/// most once even if the player picks Later.
	/// </summary>
	IEnumerator rateUs(){
		yield return new WaitForSeconds (2f);
		if(PlayerPrefs.GetInt("rated") != 1 && (levelNumber == 3 || 
			((levelNumber == 5) ||
			(levelNumber == 8) ||
			(levelNumber == 12) ||
			(levelNumber == 16) ||
			(levelNumber == 22) ||
			(levelNumber == 28)))){
			PlayerPrefs.SetInt ("rated", 1);
			rateU.SetActive (true);
		}else{
			// Without ADSUNLOCK, a bottom banner is shown and the first ready interstitial source
			// is played, checked in this order: Unity Ads, Vungle, AdMob, Heyzap. StartApp is used
			// when none report ready, without a readiness check, and the Vungle and AdMob branches
			// request the next ad right after showing one.
			if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
				Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
					if (Advertisement.IsReady ()) {
						Advertisement.Show();
					} else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID")){
						Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID");
						Vungle.loadAd ("YOUR_VUNGLE_PLACEMENT_ID");
					} else if (Admob.Instance().isInterstitialReady()) {
						Admob.Instance().showInterstitial();
						Admob.Instance().loadInterstitial();
					}else if(HZInterstitialAd.IsAvailable()){
						HZInterstitialAd.Show();
					}else{
						StartApp.StartAppWrapper.showAd();
						StartApp.StartAppWrapper.loadAd();
				}
			}
		}
	}

	/// <summary>
	/// Spends one health item. It does nothing during the cooldown or with a stock of 0; otherwise
	/// it lowers the stock key by one and raises healthInc, which this class never clears.
	/// </summary>
	public void OnHealth(){
		if (health1) {

			if (PlayerPrefs.GetInt("health") == 0)
				return;

			PlayerPrefs.SetInt("health", PlayerPrefs.GetInt("health") - 1);
			healthInc = true;
			// Updates the label at once, even though Update rewrites it every frame anyway.
			healthCount.text = PlayerPrefs.GetInt("health").ToString();
			StartCoroutine (healthWaiter ());
		}
	}

	/// <summary>
	/// Same pattern for grenades, raising gernade. The 0 check keeps the saved count from going
	/// below zero.
	/// </summary>
	public void OnGernade(){
		if(gernade1){
			if (PlayerPrefs.GetInt("gernade") == 0)
				return;
			PlayerPrefs.SetInt ("gernade", PlayerPrefs.GetInt ("gernade") - 1);
			gernade = true;
			grenadeCount.text = PlayerPrefs.GetInt ("gernade").ToString ();
			StartCoroutine (grenadeWaiter ());
		}
	}

	/// <summary>
	/// Has the same effect as OnPointerDown, enabling the HUD elements in a different order.
	/// </summary>
	public void OnFire(){
		gernader.SetActive (true);
		sit.SetActive (true);
		reloader.SetActive (true);
		zoom.SetActive (true);
		gunChange.SetActive (true);
		bulleteCount.SetActive (true);
		gernadeCount.SetActive (true);
		fire = true;
	}

	public void OnReload(){
		reload = true;
	}

	public void OnNext(){
		next = true;
	}

	/// <summary>
	/// While crouching, hides gernader, sit, reloader, zoom, gunChange and both counters. OnFire or
	/// OnPointerDown shows them again.
	/// </summary>
	public void OnCrouch(){
		gernader.SetActive (false);
		sit.SetActive (false);
		reloader.SetActive (false);
		zoom.SetActive (false);
		gunChange.SetActive (false);
		bulleteCount.SetActive (false);
		gernadeCount.SetActive (false);
		crouch = true;
	}

	public void OnView(){
		view = true;
	}

	public void OnGunView(){
		gunView = true;
	}

	/// <summary>
	/// Pauses by disabling playerControl and setting timeScale to 0, then runs the same ad chain as
	/// rateUs when ads are not unlocked. The banner stays up until resume, restart, quit or the
	/// next Start removes it.
	/// </summary>
	public void OnPause(){
		playerControl.SetActive (false);
		Time.timeScale = 0f;
		pausePanell.SetActive (true);
		ingame.SetActive (false);
		mipmap.SetActive (false);
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
			if (Advertisement.IsReady ()) {
				Advertisement.Show();
			} else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID")){
				Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID");
				Vungle.loadAd ("YOUR_VUNGLE_PLACEMENT_ID");
			} else if (Admob.Instance().isInterstitialReady()) {
				Admob.Instance().showInterstitial();
				Admob.Instance().loadInterstitial();
			}else if(HZInterstitialAd.IsAvailable()){
				HZInterstitialAd.Show();
			}else{
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
			}
		}
	}
	/// <summary>
	/// Reverses OnPause: removes the banner, restores the HUD and control, and sets timeScale back
	/// to 1. OnPauseCross does exactly the same.
	/// </summary>
	public void OnPauseResume(){
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}
		mipmap.SetActive (true);
		ingame.SetActive (true);
		playerControl.SetActive (true);
		Time.timeScale = 1;
		pausePanell.SetActive (false);
	}
	/// <summary>
	/// Leaves for build index 0 without setting InGame. timeScale is reset first because it is
	/// global and a 0 from the pause would carry into the loaded scene, and audio is muted for the
	/// load.
	/// </summary>
	public void OnPauseQuit(){
		loadingText.SetActive (true);
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}
		Time.timeScale = 1;
		AudioListener.volume = 0;
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Same as OnPauseQuit, but also sets InGame to 1 before loading build index 0.
	/// </summary>
	public void OnPauseRestart(){
		loadingText.SetActive (true);
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}
		Time.timeScale = 1;
		AudioListener.volume = 0;
		PlayerPrefs.SetInt ("InGame", 1);
		Application.LoadLevel (0);
	}
	public void OnPauseCross(){
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}
		mipmap.SetActive (true);
		ingame.SetActive (true);
		playerControl.SetActive (true);
		Time.timeScale = 1;
		pausePanell.SetActive (false);
	}
	/// <summary>
	/// Does not reset timeScale, since winPanelScene already set it to 1. Sets InGame and loads
	/// build index 0 with audio muted.
	/// </summary>
	public void OnWinRestart(){
		loadingText.SetActive (true);
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}
		AudioListener.volume = 0;
		PlayerPrefs.SetInt ("InGame", 1);
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Decides whether LevelCount moves on before loading build index 0. Below 10 it always
	/// advances. From 10 to 19 it needs at least 22 of the 30 stars from levels 1 to 10, and from
	/// 20 to 29 at least 23 from levels 11 to 20. When that check fails, LevelCount stays and
	/// InGameL is set instead of InGame; at 30 or more, neither key is set.
	/// </summary>
	public void OnWinNext(){
		loadingText.SetActive (true);
		if(PlayerPrefs.GetInt("ADSUNLOCK")!=1){
			Admob.Instance ().removeBanner ("defaultBanner");
		}
		AudioListener.volume = 0;
		if (PlayerPrefs.GetInt ("LevelCount") < 10) {
			PlayerPrefs.SetInt ("InGame", 1);
			PlayerPrefs.SetInt ("LevelCount", PlayerPrefs.GetInt ("LevelCount") + 1);
		}
		else if (PlayerPrefs.GetInt ("LevelCount") < 20 && PlayerPrefs.GetInt ("LevelCount") >= 10) {
			// Each L#S# key is 0 or 1, and 0 when never saved, so the sum ranges from 0 to 30.
			// Example: all ten levels cleared plus 12 extra stars gives 10 + 12 = 22, just enough.
			chapterStars = PlayerPrefs.GetInt ("L1S1") + PlayerPrefs.GetInt ("L1S2") + PlayerPrefs.GetInt ("L1S3") + PlayerPrefs.GetInt ("L2S1") + PlayerPrefs.GetInt ("L2S2") + PlayerPrefs.GetInt ("L2S3")+ PlayerPrefs.GetInt ("L3S1") + PlayerPrefs.GetInt ("L3S2") + PlayerPrefs.GetInt ("L3S3")+ PlayerPrefs.GetInt ("L4S1") + PlayerPrefs.GetInt ("L4S2") + PlayerPrefs.GetInt ("L4S3")+ PlayerPrefs.GetInt ("L5S1") + PlayerPrefs.GetInt ("L5S2") + PlayerPrefs.GetInt ("L5S3")+ PlayerPrefs.GetInt ("L6S1") + PlayerPrefs.GetInt ("L6S2") + PlayerPrefs.GetInt ("L6S3")+ PlayerPrefs.GetInt ("L7S1") + PlayerPrefs.GetInt ("L7S2") + PlayerPrefs.GetInt ("L7S3")+ PlayerPrefs.GetInt ("L8S1") + PlayerPrefs.GetInt ("L8S2") + PlayerPrefs.GetInt ("L8S3")+ PlayerPrefs.GetInt ("L9S1") + PlayerPrefs.GetInt ("L9S2") + PlayerPrefs.GetInt ("L9S3")+ PlayerPrefs.GetInt ("L10S1") + PlayerPrefs.GetInt ("L10S2") + PlayerPrefs.GetInt ("L10S3");
			if (chapterStars >= 22) {
				PlayerPrefs.SetInt ("InGame", 1);
				PlayerPrefs.SetInt ("LevelCount", PlayerPrefs.GetInt ("LevelCount") + 1);
			} else {
				PlayerPrefs.SetInt ("InGameL", 1);
			}
		} else if (PlayerPrefs.GetInt ("LevelCount") < 30 && PlayerPrefs.GetInt("LevelCount") >= 20) {
			chapterStars = PlayerPrefs.GetInt ("L11S1") + PlayerPrefs.GetInt ("L11S2") + PlayerPrefs.GetInt ("L11S3") + PlayerPrefs.GetInt ("L12S1") + PlayerPrefs.GetInt ("L12S2") + PlayerPrefs.GetInt ("L12S3")+ PlayerPrefs.GetInt ("L13S1") + PlayerPrefs.GetInt ("L13S2") + PlayerPrefs.GetInt ("L13S3")+ PlayerPrefs.GetInt ("L14S1") + PlayerPrefs.GetInt ("L14S2") + PlayerPrefs.GetInt ("L14S3")+ PlayerPrefs.GetInt ("L15S1") + PlayerPrefs.GetInt ("L15S2") + PlayerPrefs.GetInt ("L15S3")+ PlayerPrefs.GetInt ("L16S1") + PlayerPrefs.GetInt ("L16S2") + PlayerPrefs.GetInt ("L16S3")+ PlayerPrefs.GetInt ("L17S1") + PlayerPrefs.GetInt ("L17S2") + PlayerPrefs.GetInt ("L17S3")+ PlayerPrefs.GetInt ("L18S1") + PlayerPrefs.GetInt ("L18S2") + PlayerPrefs.GetInt ("L18S3")+ PlayerPrefs.GetInt ("L19S1") + PlayerPrefs.GetInt ("L19S2") + PlayerPrefs.GetInt ("L19S3")+ PlayerPrefs.GetInt ("L20S1") + PlayerPrefs.GetInt ("L20S2") + PlayerPrefs.GetInt ("L20S3");
			if (chapterStars >= 23) {
				PlayerPrefs.SetInt ("InGame", 1);
				PlayerPrefs.SetInt ("LevelCount", PlayerPrefs.GetInt ("LevelCount") + 1);
			} else {
				PlayerPrefs.SetInt ("InGameL", 1);
			}
		}
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Scratch total, used only inside OnWinNext.
	/// </summary>
	int chapterStars;
	/// <summary>
	/// Only hides the prompt. rated was already set when the prompt was shown, so it will not be
	/// offered again.
	/// </summary>
	public void Later(){
		rateU.SetActive (false);
	}
	/// <summary>
	/// Sets rated again, which rateUs has already done, and opens the app's store listing.
	/// </summary>
	public void OnRate(){
		rateU.SetActive (false);
		PlayerPrefs.SetInt ("rated", 1);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shooter");
	}
}
