/*
 * Runs the mission briefing screen. It reads the player's saved counters and weapon choices from
 * PlayerPrefs and copies them into UI text and weapon models every frame. Its public handlers are
 * wired to buttons that switch panels, swap weapons, buy items and start the level. PlayerPrefs is
 * the only state shared with other screens; it holds keys such as LevelCount, PrimaryWeapon,
 * SecondaryWeapon, cash, gold, energy and MissionBuy. A grenade or health purchase takes three
 * steps: OnGernadeBuy or OnHealthBuy records the choice in MissionBuy, OnPerYes charges the price,
 * and OnCollect grants the item and clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MissionController : MonoBehaviour {
    public GameObject missionPanel;
    public GameObject loadingPanel;
    public GameObject LoadingCont;
    public GameObject levelPanel;
    /// <summary>
    /// Confirmation dialog shared by the grenade and health purchases; the MissionBuy preference
    /// decides which of the two OnPerYes completes.
    /// </summary>
    public GameObject permissionPanel;
    public GameObject gernadeCollect;
    /// <summary>
    /// Reward panel opened by OnPerYes. gernadeCollect and healthCollect are toggled inside it so
    /// only the bought item shows, and waitParticle hides the panel again after OnCollect.
    /// </summary>
    public GameObject collectPanel;
    public GameObject healthCollect;
    public GameObject particle;
    public GameObject cashBuy;
    public GameObject goldBuy;
    public GameObject energyBuy;
    public Text gernadeCount;
    public Text healthCount;
    public Text cash;
    public Text gold;
    public Text energy;
    public Text mission1;
    public Text mission2;
    public Text mission3;
    public Text missionNumber;
    /// <summary>
    /// Indexed by weapon number minus one. Update walks indexes 0 through 9, so each array needs at
    /// least ten entries; a stored weapon number of 3 shows element 2.
    /// </summary>
    public GameObject[] primaryWeapon;
    public GameObject[] secondaryWeapon;
    public GameObject weaponUpgradation;
    public GameObject fullEne;
    /// <summary>
    /// Copy of the LevelCount preference, reread in Start and on every Update. Only values 1 to 30
    /// change the mission texts; any other value leaves the text that was already there.
    /// </summary>
    int levelNumber;
    public AudioClip clickSound;
    public AudioClip bonusSound;
    /// <summary>
    /// Set in Start from the object tagged MainCamera. Every click and bonus sound plays through
    /// its AudioSource, so the handlers rely on Start having run and on that camera carrying an
    /// AudioSource.
    /// </summary>
    GameObject cam;
    public GameObject missionStar;
    public GameObject weaponStore;
    /// <summary>
    /// Scratch values for mainChange. They are fields, not locals, so a weapon number outside 1 to
    /// 10 leaves the value from an earlier swap in place, which is 0 before the first swap.
    /// </summary>
    int primaryNumber;
    int secondaryNumber;
    /// <summary>
    /// Guard for OnStart. It is 1 while the EnergyAnim coroutine is pending, so a second press
    /// cannot start another coroutine and deduct energy twice; EnergyAnim sets it back to 0.
    /// </summary>
    int click = 0;

    /// <summary>
    /// Sets the WeaponStore preference flag to 1 and replaces the briefing panel with the weapon
    /// store. Unlike the other button handlers, it plays no click sound.
    /// </summary>
    public void OnWeaponSelection() {
        PlayerPrefs.SetInt("WeaponStore", 1);
        missionPanel.SetActive(false);
        weaponStore.SetActive(true);
    }
    void Start() {
        // Puts time back to normal speed. EnergyAnim and waitParticle wait in scaled time, and
        // Time.timeScale carries over between scenes, so a scale of 0 left by another screen would
        // stall them.
        Time.timeScale = 1f;
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        // Missing keys read as 0, so a fresh install shows zero for all five counters.
        gernadeCount.text = PlayerPrefs.GetInt("gernade").ToString();
        healthCount.text = PlayerPrefs.GetInt("health").ToString();
        cash.text = PlayerPrefs.GetInt("cash").ToString();
        gold.text = PlayerPrefs.GetInt("gold").ToString();
        energy.text = PlayerPrefs.GetInt("energy").ToString();
        levelNumber = PlayerPrefs.GetInt("LevelCount");
        // Fills the briefing title and three goal lines for missions 1 to 30, and the first goal
        // is always Mission Complete. Update runs an identical table every frame and overwrites
        // this text, so a change to a mission's goals has to be made in both switches to show up.
        switch (levelNumber) {
            case 1:
                missionNumber.text = "Mission 1";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->4:30";
                mission3.text = "Over 60% HP";
                break;
            case 2:
                missionNumber.text = "Mission 2";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "3 HeadShots";
                break;
            case 3:
                missionNumber.text = "Mission 3";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "4 HeadShots";
                break;
            case 4:
                missionNumber.text = "Mission 4";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:00";
                mission3.text = "Over 55% HP";
                break;
            case 5:
                missionNumber.text = "Mission 5";
                mission1.text = "Mission Complete";
                mission2.text = "Over 50% HP";
                mission3.text = "4 HeadShots";
                break;
            case 6:
                missionNumber.text = "Mission 6";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "4 HeadShots";
                break;
            case 7:
                missionNumber.text = "Mission 7";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "Over 60% HP";
                break;
            case 8:
                missionNumber.text = "Mission 8";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "5 HeadShots";
                break;
            case 9:
                missionNumber.text = "Mission 9";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "5 HeadShots";
                break;
            case 10:
                missionNumber.text = "Mission 10";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "5 HeadShots";
                break;
            case 11:
                missionNumber.text = "Mission 11";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "Over 40% HP";
                break;
            case 12:
                missionNumber.text = "Mission 12";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "5 HeadShots";
                break;
            case 13:
                missionNumber.text = "Mission 13";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "Over 40% HP";
                break;
            case 14:
                missionNumber.text = "Mission 14";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->4:00";
                mission3.text = "Over 40% HP";
                break;
            case 15:
                missionNumber.text = "Mission 15";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "5 HeadShots";
                break;
            case 16:
                missionNumber.text = "Mission 16";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:00";
                mission3.text = "Over 40% HP";
                break;
            case 17:
                missionNumber.text = "Mission 17";
                mission1.text = "Mission Complete";
                mission2.text = "5 HeadShots";
                mission3.text = "Over 35% HP";
                break;
            case 18:
                missionNumber.text = "Mission 18";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->02:30";
                mission3.text = "5 HeadShots";
                break;
            case 19:
                missionNumber.text = "Mission 19";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->02:00";
                mission3.text = "Over 30% HP";
                break;
            case 20:
                missionNumber.text = "Mission 20";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "4 HeadShots";
                break;
            case 21:
                missionNumber.text = "Mission 21";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "5 HeadShots";
                break;
            case 22:
                missionNumber.text = "Mission 22";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "Over 30% HP";
                break;
            case 23:
                missionNumber.text = "Mission 23";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "6 HeadShots";
                break;
            case 24:
                missionNumber.text = "Mission 24";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "Over 30% HP";
                break;
            case 25:
                missionNumber.text = "Mission 25";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "6 HeadShots";
                break;
            case 26:
                missionNumber.text = "Mission 26";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "Over 30% HP";
                break;
            case 27:
                missionNumber.text = "Mission 27";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "7 HeadShots";
                break;
            case 28:
                missionNumber.text = "Mission 28";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "Over 20% HP";
                break;
            case 29:
                missionNumber.text = "Mission 29";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "8 HeadShots";
                break;
            case 30:
                missionNumber.text = "Mission 30";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "Over 20% HP";
                break;

        }
    }

    /// <summary>
    /// Copies the primary weapon number into the Rifle preference and sets the MissionUp flag to 1,
    /// then replaces the briefing with the upgrade panel. OnSWeaponUpgrade does the same with the
    /// secondary weapon number.
    /// </summary>
    public void OnPWeaponUpgrade() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        PlayerPrefs.SetInt("Rifle", PlayerPrefs.GetInt("PrimaryWeapon"));
        PlayerPrefs.SetInt("MissionUp", 1);
        weaponUpgradation.SetActive(true);
        missionPanel.SetActive(false);
    }
    public void OnSWeaponUpgrade() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        PlayerPrefs.SetInt("Rifle", PlayerPrefs.GetInt("SecondaryWeapon"));
        PlayerPrefs.SetInt("MissionUp", 1);
        weaponUpgradation.SetActive(true);
        missionPanel.SetActive(false);
    }

    void LateUpdate() {
        
    }

    /// <summary>
    /// Refreshes the whole screen from PlayerPrefs every frame. Values changed by other panels,
    /// such as purchases, weapon swaps or spent energy, therefore appear without any explicit
    /// refresh call.
    /// </summary>
    void Update() {
        // Reread each frame, so a LevelCount written elsewhere while this screen is open changes
        // the mission text on the next frame.
        levelNumber = PlayerPrefs.GetInt("LevelCount");
        switch (levelNumber) {
            case 1:
                missionNumber.text = "Mission 1";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->4:30";
                mission3.text = "Over 60% HP";
                break;
            case 2:
                missionNumber.text = "Mission 2";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "3 HeadShots";
                break;
            case 3:
                missionNumber.text = "Mission 3";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "4 HeadShots";
                break;
            case 4:
                missionNumber.text = "Mission 4";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:00";
                mission3.text = "Over 55% HP";
                break;
            case 5:
                missionNumber.text = "Mission 5";
                mission1.text = "Mission Complete";
                mission2.text = "Over 50% HP";
                mission3.text = "4 HeadShots";
                break;
            case 6:
                missionNumber.text = "Mission 6";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "4 HeadShots";
                break;
            case 7:
                missionNumber.text = "Mission 7";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "Over 60% HP";
                break;
            case 8:
                missionNumber.text = "Mission 8";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "5 HeadShots";
                break;
            case 9:
                missionNumber.text = "Mission 9";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "5 HeadShots";
                break;
            case 10:
                missionNumber.text = "Mission 10";
                mission1.text = "Mission Complete";
                mission2.text = "Over 60% HP";
                mission3.text = "5 HeadShots";
                break;
            case 11:
                missionNumber.text = "Mission 11";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "Over 40% HP";
                break;
            case 12:
                missionNumber.text = "Mission 12";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "5 HeadShots";
                break;
            case 13:
                missionNumber.text = "Mission 13";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "Over 40% HP";
                break;
            case 14:
                missionNumber.text = "Mission 14";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->4:00";
                mission3.text = "Over 40% HP";
                break;
            case 15:
                missionNumber.text = "Mission 15";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "5 HeadShots";
                break;
            case 16:
                missionNumber.text = "Mission 16";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:00";
                mission3.text = "Over 40% HP";
                break;
            case 17:
                missionNumber.text = "Mission 17";
                mission1.text = "Mission Complete";
                mission2.text = "5 HeadShots";
                mission3.text = "Over 35% HP";
                break;
            case 18:
                missionNumber.text = "Mission 18";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->02:30";
                mission3.text = "5 HeadShots";
                break;
            case 19:
                missionNumber.text = "Mission 19";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->02:00";
                mission3.text = "Over 30% HP";
                break;
            case 20:
                missionNumber.text = "Mission 20";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "4 HeadShots";
                break;
            case 21:
                missionNumber.text = "Mission 21";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "5 HeadShots";
                break;
            case 22:
                missionNumber.text = "Mission 22";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "Over 30% HP";
                break;
            case 23:
                missionNumber.text = "Mission 23";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "6 HeadShots";
                break;
            case 24:
                missionNumber.text = "Mission 24";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "Over 30% HP";
                break;
            case 25:
                missionNumber.text = "Mission 25";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:00";
                mission3.text = "6 HeadShots";
                break;
            case 26:
                missionNumber.text = "Mission 26";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "Over 30% HP";
                break;
            case 27:
                missionNumber.text = "Mission 27";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "7 HeadShots";
                break;
            case 28:
                missionNumber.text = "Mission 28";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->2:30";
                mission3.text = "Over 20% HP";
                break;
            case 29:
                missionNumber.text = "Mission 29";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "8 HeadShots";
                break;
            case 30:
                missionNumber.text = "Mission 30";
                mission1.text = "Mission Complete";
                mission2.text = "Target Time->3:30";
                mission3.text = "Over 20% HP";
                break;

        }
        cash.text = PlayerPrefs.GetInt("cash").ToString();
        gold.text = PlayerPrefs.GetInt("gold").ToString();
        energy.text = PlayerPrefs.GetInt("energy").ToString();
        // Shows only the model whose index plus one equals PrimaryWeapon. With PrimaryWeapon 4,
        // element 3 is shown and the other nine are hidden; a value of 0 or above 10 hides all of
        // them.
        for (int i = 0; i <= 9; i++) {
            if (i + 1 == PlayerPrefs.GetInt("PrimaryWeapon")) {

                primaryWeapon[i].SetActive(true);
            }
            else {

                primaryWeapon[i].SetActive(false);
            }
        }
        // Applies the same one-visible rule to the secondary weapon models, driven by
        // SecondaryWeapon.
        for (int i = 0; i <= 9; i++) {
            if (i + 1 == PlayerPrefs.GetInt("SecondaryWeapon")) {

                secondaryWeapon[i].SetActive(true);
            }
            else {

                secondaryWeapon[i].SetActive(false);
            }
        }

        gernadeCount.text = PlayerPrefs.GetInt("gernade").ToString();
        healthCount.text = PlayerPrefs.GetInt("health").ToString();
        cash.text = PlayerPrefs.GetInt("cash").ToString();
        gold.text = PlayerPrefs.GetInt("gold").ToString();
        energy.text = PlayerPrefs.GetInt("energy").ToString();
    }
    /// <summary>
    /// Energy is deducted as soon as the sequence starts. After one second of scaled time, the
    /// briefing is replaced by the loading panels and the level scene is loaded.
    /// </summary>
    IEnumerator EnergyAnim() {
        // The star stays visible during the one-second wait.
        missionStar.SetActive(true);
        // The cost of 5 matches the minimum that OnStart checks before starting this coroutine, so
        // this path cannot take energy below 0.
        PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") - 5);
        yield return new WaitForSeconds(1f);
        missionStar.SetActive(false);
        missionPanel.SetActive(false);
        loadingPanel.SetActive(true);
        LoadingCont.SetActive(true);
        // Loads the scene at build index 1 in the build settings.
        Application.LoadLevel(1);
        click = 0;
    }      
    /// <summary>
    /// Swaps the primary and secondary weapon numbers in PlayerPrefs. With PrimaryWeapon 2 and
    /// SecondaryWeapon 5, the loop sets primaryNumber to 2 and secondaryNumber to 5, and the two
    /// writes store 5 and 2. The loop only matches numbers 1 to 10. Update shows the swapped models
    /// on the next frame.
    /// </summary>
    public void mainChange() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        for (int i = 0; i <= 9; i++) {
            if (i + 1 == PlayerPrefs.GetInt("PrimaryWeapon")) {
                primaryNumber = i + 1;
            }
            if (i + 1 == PlayerPrefs.GetInt("SecondaryWeapon")) {
                secondaryNumber = i + 1;
            }
        }
        PlayerPrefs.SetInt("PrimaryWeapon", secondaryNumber);
        PlayerPrefs.SetInt("SecondaryWeapon", primaryNumber);
    }
    /// <summary>
    /// The click sound plays only while no start is pending. With at least 5 energy, it locks the
    /// button and starts EnergyAnim; otherwise it opens the energy purchase panel and leaves the
    /// guard at 0.
    /// </summary>
    public void OnStart() {
        if (click == 0) {
            cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
            if (PlayerPrefs.GetInt("energy") >= 5) {
                click = 1;
                StartCoroutine(EnergyAnim());
            }
            else {
                energyBuy.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Returns to the level selection panel.
    /// </summary>
    public void OnBack() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        levelPanel.SetActive(true);
        missionPanel.SetActive(false);
    }
    /// <summary>
    /// Unless the ADSUNLOCK preference is exactly 1, a bottom-center banner ad is shown before the
    /// cash purchase panel opens. OnGoldBuy and OnEnergyBuy follow the same pattern for their own
    /// panels.
    /// </summary>
    public void OnCashBuy() {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        cashBuy.SetActive(true);
    }
    public void OnGoldBuy() {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        goldBuy.SetActive(true);
    }
    public void OnEnergyBuy() {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) {
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        energyBuy.SetActive(true);
    }
    /// <summary>
    /// First step of a grenade purchase. The 300 cash price is checked only here, and MissionBuy =
    /// 1 tells OnPerYes and OnCollect which item is being bought. Without enough cash, the cash
    /// purchase panel opens instead.
    /// </summary>
    public void OnGernadeBuy() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("cash") >= 300) {
            PlayerPrefs.SetInt("MissionBuy", 1);
            permissionPanel.SetActive(true);
        }
        else {
            cashBuy.SetActive(true);
        }
    }
    /// <summary>
    /// Confirms the pending purchase. MissionBuy 1 charges 300 cash and shows the grenade reward,
    /// MissionBuy 2 charges 30 gold and shows the health reward, and any other value only closes
    /// the dialog. MissionBuy is left set because OnCollect needs it to grant the item. For
    /// example, 450 cash becomes 150 here and the grenade count stays unchanged until OnCollect.
    /// </summary>
    public void OnPerYes() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("MissionBuy") == 1) {
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
            collectPanel.SetActive(true);
            gernadeCollect.SetActive(true);
            healthCollect.SetActive(false);
        }
        if (PlayerPrefs.GetInt("MissionBuy") == 2) {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
            collectPanel.SetActive(true);
            healthCollect.SetActive(true);
            gernadeCollect.SetActive(false);
        }
        permissionPanel.SetActive(false);

    }

    /// <summary>
    /// Lets the particle effect play for 1.2 seconds of scaled time, then hides the effect and the
    /// collect panel.
    /// </summary>
    IEnumerator waitParticle()
    {

        yield return new WaitForSeconds(1.2f);
        particle.SetActive(false);
        collectPanel.SetActive(false);

    }


    /// <summary>
    /// Grants the item paid for in OnPerYes and clears MissionBuy to 0. The first branch clears the
    /// flag before the second check runs, so at most one item is granted per call. If MissionBuy is
    /// already 0, only the effect and sound play.
    /// </summary>
    public void OnCollect() {
        particle.SetActive(true);
        cam.GetComponent<AudioSource>().PlayOneShot(bonusSound);
        if (PlayerPrefs.GetInt("MissionBuy") == 1) {
            PlayerPrefs.SetInt("gernade", PlayerPrefs.GetInt("gernade") + 1);
            PlayerPrefs.SetInt("MissionBuy", 0);
        }
        if (PlayerPrefs.GetInt("MissionBuy") == 2) {
            PlayerPrefs.SetInt("MissionBuy", 0);
            PlayerPrefs.SetInt("health", PlayerPrefs.GetInt("health") + 1);
        }
        permissionPanel.SetActive(false);
        StartCoroutine(waitParticle());
    }
    /// <summary>
    /// Closes the confirmation without charging. MissionBuy keeps its value until the next
    /// OnGernadeBuy or OnHealthBuy overwrites it or OnCollect clears it.
    /// </summary>
    public void OnPerNo() {
        permissionPanel.SetActive(false);
    }
    /// <summary>
    /// Health counterpart of OnGernadeBuy. It requires 30 gold and sets MissionBuy to 2; without
    /// enough gold, the gold purchase panel opens instead.
    /// </summary>
    public void OnHealthBuy() {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        if (PlayerPrefs.GetInt("gold") >= 30) {
            PlayerPrefs.SetInt("MissionBuy", 2);
            permissionPanel.SetActive(true);
        }
        else {
            goldBuy.SetActive(true);
        }
    }
}
