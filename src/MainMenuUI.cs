/*
 * Runs the main menu: it switches panels on and off, plays a click or bonus sound through the main
 * camera's AudioSource, and shows or removes an Admob banner unless the PlayerPrefs key
 * "ADSUNLOCK" is 1. Currency, settings, weapon choices and daily-reward progress all live in
 * PlayerPrefs, and the menu methods talk to each other only through those keys. Start seeds
 * first-run defaults behind guard keys that are set to -1 once used, calls DayCheck, and starts
 * the ad libraries. Update then redraws the currency labels and the daily tiles and saves mouse
 * sensitivity every frame. For the daily reward, DayCheck marks the day named by "nextDay" as
 * ready, ShowDailyState draws it, DailyReward previews the prize, and DailyRewardCollect pays it
 * and moves "nextDay" on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using DG.Tweening;
using System;
using Heyzap;
using StartApp;
using VoxelBusters.NativePlugins.Demo;

public class MainMenuUI : MonoBehaviour
{
    public GameObject spinPanel;
    public GameObject MainPanel1;
    public GameObject MainPanel2;
    public GameObject settingPanel;
    public GameObject buyCash;
    public GameObject buyGold;
    public GameObject dailyBonus;
    public GameObject energyPanel;
    public GameObject shopPanel;
    public GameObject creditPanel;
    public GameObject LevelPanel;
    public GameObject permissionPanel;
    public GameObject particleGold;
    public GameObject collectEnergy;
    public GameObject dailyGolder;
    public GameObject dailyCasher;
    public AudioClip bonusSound;
	public AudioClip clickSound;
    /// <summary>
    /// Found by the "MainCamera" tag in Start. Nearly every handler plays its click through this
    /// object's AudioSource, so those handlers only work after Start has run.
    /// </summary>
    private GameObject cam;
    private bool one = true;
    private bool two = true;
    private bool three = true;
    private bool four = true;
    private bool five = true;
    private bool six = true;
    private bool seven = true;
    private int storedDay = 1;
    public bool dayPast;
    private int day;
    /// <summary>
    /// The three arrays below, together with mainDaily, are indexed 0 to 5 for the keys "day1" to
    /// "day6". Each must therefore hold at least six objects.
    /// </summary>
    public GameObject[] receiveButton;
    public GameObject[] resetButton;
    public GameObject[] awardedButton;
    public GameObject[] mainDaily;
    private int dayIndex;
    private int subtractor;
    /// <summary>
    /// These are flipped by OnSound, OnMusic and OnNotify. Start sets them true, and that matches
    /// the 1 it writes into the matching PlayerPrefs keys.
    /// </summary>
    private bool soundOn;
    private bool musicOn;
    private bool notifyOn;
	public GameObject soundOnImage;
	public GameObject soundOffImage;
	public GameObject musicOnImage;
	public GameObject musicOffImage;
	public GameObject notifyOnImage;
	public GameObject notifyOffImage;
    public GameObject fullEne;
	public Slider mouseSens;
	public Text cashCount;
	public Text energyCount;
	public Text goldCount;
	public Text energyTime;
	public Text dailyCashR;
	public Text dailyGoldR;
    public GameObject[] primaryWeapon;
    public GameObject[] secondaryWeapon;
    public GameObject rifles;
    public GameObject snipers;
    public GameObject rewardedPanel;
    public GameObject dailyCashI;
    public GameObject dailyGoldI;
    public GameObject particles;
    public GameObject backGroundMusic;
    public GameObject MainScript;
    public GameObject riflePanel;
    public GameObject sniperPanel;
    public GameObject elitePanel;
    public GameObject startReward;
    public GameObject quitPanel;
    public GameObject particless;
    public GameObject eliteP;
    public GameObject sniperP;
    public GameObject asaultP;
    public GameObject rewardedScene;
    /// <summary>
    /// Scratch values for mainChange. Because they are fields, they keep the previous call's value
    /// whenever a stored weapon id falls outside 1–10.
    /// </summary>
    private int primaryNumber;
    private int secondaryNumber;
    /// <summary>
    /// Holds the last date text that DayCheck wrote to "PlayDate".
    /// </summary>
    string newStringDate;

    /// <summary>
    /// This opens the credits outside the settings panel. It sets "credit" to 1, which tells
    /// CrossCredit to close the credits alone and not reopen settings.
    /// </summary>
    public void Oncredit()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        PlayerPrefs.SetInt("credit", 1);
        // The "panel" bool is cleared before the object is activated. The cross handlers set it to
        // true to close a panel, so clearing it lets the panel open again.
        Animator creditAnim = creditPanel.GetComponent<Animator>();
        creditAnim.SetBool("panel", false);
        creditPanel.SetActive(true);
    }

    /// <summary>
    /// The order matters here: the start-reward check has to run before DayCheck and before the
    /// first Update draws the daily tiles.
    /// </summary>
    void Start()
    {
        // GetInt returns 0 for a missing key, so this check passes on a fresh install. Until
        // OnCollectOneTime writes -1, every launch marks day 1 ready and shows the start reward
        // again.
        if(PlayerPrefs.GetInt("startReward") != -1)
        {
            PlayerPrefs.SetInt("day1", 1);
            startReward.SetActive(true);
        }
        DayCheck();
        musicOn = true;
        soundOn = true;
        notifyOn = true;
        AudioListener.volume = 1f;
        Time.timeScale = 1f;
        // Music, sound and notifications are stored as on at every launch to match the local flags
        // above, so OnSetting always shows them as on after a restart.
        PlayerPrefs.SetInt("Music", 1);
        PlayerPrefs.SetInt("Sound",1);
        PlayerPrefs.SetInt("Notify",1);
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        // Ad libraries are initialized and their first ads preloaded here, so later calls such as
        // Vungle.playAd in OnEXitGame have something to show.
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch(); 
        StartAppWrapper.init();
        StartAppWrapper.loadAd();
        // Only the dictionary keys reach Vungle.init. They are copied into a string array sized to
        // the key count, and the bool values are not passed on.
        var mediatedPlacements = new Dictionary<string, bool>
                {
            { "YOUR_VUNGLE_PLACEMENT_ID", false}
         };

        var placements = new string[mediatedPlacements.Keys.Count];
        mediatedPlacements.Keys.CopyTo(placements,0);
        Vungle.init("YOUR_VUNGLE_APP_ID", placements);
        Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");    
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            StartAppWrapper.showSplash();
        }
        // The labels are filled once here so the first frame shows stored values. Update keeps
        // them current after that.
        cashCount.text = PlayerPrefs.GetInt("cash").ToString();
        goldCount.text = PlayerPrefs.GetInt("gold").ToString();
        energyCount.text = PlayerPrefs.GetInt("energy").ToString();
        // "spinC" makes this a one-time grant: the "spin" flag is set to 1 only on the first run.
        if(PlayerPrefs.GetInt("spinC") != -1)
        {
            PlayerPrefs.SetInt("spin",1);
            PlayerPrefs.SetInt("spinC",-1);
        }
        // The primary weapon defaults to id 1, which falls in the 1–5 range that OnBuyWeaponP
        // treats as rifles. The rifle-1 ownership key and the R1–R5 keys are set to 1 once.
        if(PlayerPrefs.GetInt("pri") != -1)
        {
            PlayerPrefs.SetInt("PrimaryWeapon",1);
            PlayerPrefs.SetInt("rifle1",1);
            PlayerPrefs.SetInt("R1D",1);
            PlayerPrefs.SetInt("R1Bu",1);
            PlayerPrefs.SetInt("R1R",1);
            PlayerPrefs.SetInt("R2D",1);
            PlayerPrefs.SetInt("R2Bu",1);
            PlayerPrefs.SetInt("R2R",1);
            PlayerPrefs.SetInt("R3D",1);
            PlayerPrefs.SetInt("R3Bu",1);
            PlayerPrefs.SetInt("R3R",1);
            PlayerPrefs.SetInt("R4D",1);
            PlayerPrefs.SetInt("R4Bu",1);
            PlayerPrefs.SetInt("R4R",1);
            PlayerPrefs.SetInt("R5D",1);
            PlayerPrefs.SetInt("R5Bu",1);
            PlayerPrefs.SetInt("R5R",1);
            PlayerPrefs.SetInt("pri",-1);
        }
        // The secondary weapon defaults to id 6, which falls in the 6–10 range that the shop
        // treats as snipers. The sniper-1 and S1–S5 keys are seeded once, and "sec" then blocks
        // any repeat.
        if(PlayerPrefs.GetInt("sec") != -1)
        {
            PlayerPrefs.SetInt("SecondaryWeapon",6);
            PlayerPrefs.SetInt("sniper1",1);
            PlayerPrefs.SetInt("S1D",1);
            PlayerPrefs.SetInt("S1Bu",1);
            PlayerPrefs.SetInt("S1R",1);
            PlayerPrefs.SetInt("S1B",1);
            PlayerPrefs.SetInt("S2D",1);
            PlayerPrefs.SetInt("S2Bu",1);
            PlayerPrefs.SetInt("S2R",1);
            PlayerPrefs.SetInt("S2B",1);
            PlayerPrefs.SetInt("S3D",1);
            PlayerPrefs.SetInt("S3Bu",1);
            PlayerPrefs.SetInt("S3R",1);
            PlayerPrefs.SetInt("S3B",1);
            PlayerPrefs.SetInt("S4D",1);
            PlayerPrefs.SetInt("S4Bu",1);
            PlayerPrefs.SetInt("S4R",1);
            PlayerPrefs.SetInt("S4B",1);
            PlayerPrefs.SetInt("S5D",1);
            PlayerPrefs.SetInt("S5Bu",1);
            PlayerPrefs.SetInt("S5R",1);
            PlayerPrefs.SetInt("S5B",1);
            PlayerPrefs.SetInt("sec",-1);
        }
        // Sensitivity defaults to 0.6 on the first run only. After that the slider is loaded from
        // the stored value, and Update writes it back every frame.
        if(PlayerPrefs.GetInt("MouseSens") != -1)
        {
            PlayerPrefs.SetFloat("MouseSensitivity",0.6f);
            PlayerPrefs.SetInt("MouseSens",-1);
        }
        mouseSens.value = PlayerPrefs.GetFloat("MouseSensitivity");
    }

    /// <summary>
    /// This shows the quit confirmation. Without the ad unlock, it also shows a banner and plays a
    /// Vungle ad, then loads the next ad straight away so another one is ready.
    /// </summary>
    public void OnEXitGame()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        quitPanel.SetActive(true);
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
            Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
            Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
        }
    }
    /// <summary>
    /// Waits 1.5 s so the particle effect can play, then hides both the effect and the start-reward
    /// panel.
    /// </summary>
    IEnumerator firstTimeWait()
    {
        yield return new WaitForSeconds(1.5f);
        particless.SetActive(false);
        startReward.SetActive(false);
    }

    /// <summary>
    /// The starting balances are set, not added: cash becomes 200 and gold 20 whatever was stored
    /// before. Writing -1 to "startReward" stops Start from showing this panel or re-marking day 1.
    /// </summary>
    public void OnCollectOneTime()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(bonusSound); 
        particless.SetActive(true);
        PlayerPrefs.SetInt("startReward",-1);
        PlayerPrefs.SetInt("cash",200);
        PlayerPrefs.SetInt("gold",20);
        PlayerPrefs.SetInt("gernade",5);
        PlayerPrefs.SetInt("health",10);
        PlayerPrefs.SetInt("energy",80);
        StartCoroutine(firstTimeWait());
    }

    public void OnYesQuit()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        Application.Quit();
    }

    /// <summary>
    /// Removes the banner that OnEXitGame showed when the player decides to stay.
    /// </summary>
    public void OnNoQuit()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        quitPanel.SetActive(false);
    }

	/// <summary>
	/// Rereading PlayerPrefs every frame means any method that changes "cash", "gold" or "energy"
	/// shows the new value within one frame, without touching the labels itself.
	/// </summary>
	void Update()
	{
		cashCount.text = PlayerPrefs.GetInt("cash").ToString();
		goldCount.text = PlayerPrefs.GetInt("gold").ToString();
		energyCount.text = PlayerPrefs.GetInt("energy").ToString();
        ShowDailyState();
        PlayerPrefs.SetFloat("MouseSensitivity",mouseSens.value);
	}

    /// <summary>
    /// Opens the shop on the tab that matches the equipped primary id. For example, id 7 lands on
    /// the sniper tab and id 3 on the rifle tab. Any other id leaves the tabs as they were.
    /// MainScript is turned off while the shop is open.
    /// </summary>
    public void OnBuyWeaponP()
    {
        switch (PlayerPrefs.GetInt("PrimaryWeapon"))
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                riflePanel.SetActive(true);
                asaultP.SetActive(true);
                sniperP.SetActive(false);
                eliteP.SetActive(false);
                sniperPanel.SetActive(false);
                elitePanel.SetActive(false);
                break;
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
                asaultP.SetActive(false);
                sniperP.SetActive(true);
                eliteP.SetActive(false);
                riflePanel.SetActive(false);
                sniperPanel.SetActive(true);
                elitePanel.SetActive(false);
                break;
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        shopPanel.SetActive(true);
        MainPanel1.SetActive(false);
        MainPanel2.SetActive(false);
        MainScript.SetActive(false);
    }
    /// <summary>
    /// Works like OnBuyWeaponP but reads "SecondaryWeapon". It uses the same mapping: 1–5 for
    /// rifles and 6–10 for snipers.
    /// </summary>
    public void OnBuyWeaponS()
    {
        switch (PlayerPrefs.GetInt("SecondaryWeapon"))
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                asaultP.SetActive(true);
                sniperP.SetActive(false);
                eliteP.SetActive(false);
                riflePanel.SetActive(true);
                sniperPanel.SetActive(false);
                elitePanel.SetActive(false);
                break;
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
                asaultP.SetActive(false);
                sniperP.SetActive(true);
                eliteP.SetActive(false);
                riflePanel.SetActive(false);
                sniperPanel.SetActive(true);
                elitePanel.SetActive(false);
                break;
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        shopPanel.SetActive(true);
        MainPanel1.SetActive(false);
        MainPanel2.SetActive(false);
        MainScript.SetActive(false);
    }
    /// <summary>
    /// Swaps the primary and secondary weapon ids. The loop only accepts ids 1–10. For example,
    /// primary 1 and secondary 6 become primary 6 and secondary 1.
    /// </summary>
    public void mainChange()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        for(int i = 0 ; i <= 9 ; i++)
        {
            if(i + 1 == PlayerPrefs.GetInt("PrimaryWeapon"))
            {
                primaryNumber = i + 1;
            }
            if(i + 1 == PlayerPrefs.GetInt("SecondaryWeapon"))
            {
                secondaryNumber = i + 1;
            }
        }
        // If a stored id matched nothing in the loop, the swap writes whatever that field held
        // from the last call, which is 0 on the first call.
        PlayerPrefs.SetInt("PrimaryWeapon",secondaryNumber);
        PlayerPrefs.SetInt("SecondaryWeapon",primaryNumber);       
    }

    /// <summary>
    /// Opens the store page and sets "rated" to 1, just as OnRateUs does.
    /// </summary>
    public void OnMoreGames()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789&hl=en");
        PlayerPrefs.SetInt("rated",1);
    }

    public void OnRateUs()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.shooter");
        PlayerPrefs.SetInt("rated",1);
    }

    public void OnPriva()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        Application.OpenURL("https://examplestudio.example/privacy-policy/");
    }

    /// <summary>
    /// The spin panel replaces both main panels, and OnBackSpin restores them.
    /// </summary>
    public void OnSpin()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        spinPanel.SetActive(true);
        MainPanel1.SetActive(false);
        MainPanel2.SetActive(false);
    }
    public void OnBackSpin()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        spinPanel.SetActive(false);
        MainPanel1.SetActive(true);
        MainPanel2.SetActive(true);
        
    }

    /// <summary>
    /// Hides the main panels and opens level selection. No scene is loaded here.
    /// </summary>
    public void OnPlay()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        MainPanel1.SetActive(false);
        MainPanel2.SetActive(false);
        LevelPanel.SetActive(true);
    }
    /// <summary>
    /// The icons are drawn from the stored keys, not from the local bools. The two agree because
    /// Start writes 1 for all three and each toggle writes its key every time.
    /// </summary>
    public void OnSetting()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        settingPanel.SetActive(true);
        Animator settingAnim = settingPanel.GetComponent<Animator>();
        settingAnim.SetBool("panel", false);
 
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            musicOffImage.SetActive(false);
            musicOnImage.SetActive(true);
        }
        else
        {
            musicOffImage.SetActive(true);
            musicOnImage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            soundOffImage.SetActive(false);
            soundOnImage.SetActive(true);
        }
        else
        {
            soundOffImage.SetActive(true);
            soundOnImage.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Notify") == 1)
        {
            notifyOffImage.SetActive(false);
            notifyOnImage.SetActive(true);
        }
        else
        {
            notifyOffImage.SetActive(true);
            notifyOnImage.SetActive(false);
        }

    }
    /// <summary>
    /// This only flips the flag, the icons and the stored "Notify" value. No notification call is
    /// made here.
    /// </summary>
    public void OnNotify()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        notifyOn = !notifyOn;
        if (notifyOn == true)
        {
            notifyOffImage.SetActive(false);
            notifyOnImage.SetActive(true);
            PlayerPrefs.SetInt("Notify", 1);
        }
        else
        {
            notifyOffImage.SetActive(true);
            notifyOnImage.SetActive(false);
            PlayerPrefs.SetInt("Notify", 0);
        }

    }

    /// <summary>
    /// Sets AudioListener.volume, which mutes or unmutes every sound in the game, not just the
    /// menu.
    /// </summary>
    public void OnSound()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        soundOn = !soundOn;
        if (soundOn == true)
        {
            soundOffImage.SetActive(false);
            soundOnImage.SetActive(true);
            PlayerPrefs.SetInt("Sound", 1);
            AudioListener.volume = 1f;
        }
        else
        {
            soundOffImage.SetActive(true);
            soundOnImage.SetActive(false);
            PlayerPrefs.SetInt("Sound", 0);
            AudioListener.volume = 0;
        }
    }
    
    /// <summary>
    /// Music is switched by turning the backGroundMusic object on or off, so its AudioSource stops
    /// and restarts with it.
    /// </summary>
    public void OnMusic()
    {

        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        musicOn = !musicOn;
        if (musicOn == true)
        {
            musicOffImage.SetActive(false);
            musicOnImage.SetActive(true);
            PlayerPrefs.SetInt("Music",1);
            backGroundMusic.SetActive(true);
        }
        else
        {
            musicOffImage.SetActive(true);
            musicOnImage.SetActive(false);
            PlayerPrefs.SetInt("Music", 0);
            backGroundMusic.SetActive(false);
        }

    }

    /// <summary>
    /// Closes settings by setting the animator's "panel" bool to true. The object itself stays
    /// active.
    /// </summary>
    public void crossSetting()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        Animator settingAnim = settingPanel.GetComponent<Animator>();
        settingAnim.SetBool("panel",true); 
    }

    /// <summary>
    /// The cash, gold, daily and energy panels come in open/cross pairs. Each open shows the banner
    /// and each cross removes it, both skipped when ads are unlocked.
    /// </summary>
    public void OnBuyCash()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        buyCash.SetActive(true);
    }

    public void crossCash()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        buyCash.SetActive(false);
    }
    
    public void OnBuyGold()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        buyGold.SetActive(true);
    }

    public void crossGold()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        buyGold.SetActive(false);
    }
    

    public void OnDailyBonus()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        dailyBonus.SetActive(true);
        Animator dailyAnim = dailyBonus.GetComponent<Animator>();
        dailyAnim.SetBool("panel", false);
    }

    public void crossDaily()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        Animator dailyAnim = dailyBonus.GetComponent<Animator>();
        dailyAnim.SetBool("panel",true); 
    }
    
    public void OnEnergy()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        energyPanel.SetActive(true);
    }

    public void crossEnergy()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        energyPanel.SetActive(false);
    }
    
    public void OnShop()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        shopPanel.SetActive(true);
        MainPanel1.SetActive(false);
        MainPanel2.SetActive(false);
    }

    public void BackShop()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        shopPanel.SetActive(false);
        MainPanel1.SetActive(true);
        MainPanel2.SetActive(true);
    }

    /// <summary>
    /// Refilling energy costs 15 gold. For example, with 15 gold the confirmation opens, and with
    /// 14 the buy-gold panel opens.
    /// </summary>
    public void goldEnergy()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        if(PlayerPrefs.GetInt("gold") >= 15)
        {
            permissionPanel.SetActive(true);
        }
        else
        {
            buyGold.SetActive(true);
        }
    }
    
    /// <summary>
    /// Takes 15 gold with no second balance check, so it relies on goldEnergy having opened this
    /// panel only when there was enough.
    /// </summary>
    public void OnPerYes()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold") - 15);
        permissionPanel.SetActive(false);
        collectEnergy.SetActive(true);
    }

    public void OnPerNo()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        permissionPanel.SetActive(false);
    }

    /// <summary>
    /// Adds 50 energy to the stored value. No upper limit is applied here.
    /// </summary>
    public void OnCollect()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(bonusSound); 
        particleGold.SetActive(true);
        PlayerPrefs.SetInt("energy",PlayerPrefs.GetInt("energy") + 50);
        StartCoroutine(waitForEnergy());
    }

    /// <summary>
    /// After 0.3 s, hides the effect and the collect panel that OnPerYes opened.
    /// </summary>
    IEnumerator waitForEnergy()
    {
        yield return new WaitForSeconds(0.3f);
        particleGold.SetActive(false);
        collectEnergy.SetActive(false);
    }
    /// <summary>
    /// This is the settings-panel route to the credits. Settings is hidden, and "credit" is left
    /// alone, so unless Oncredit set it, CrossCredit returns to settings.
    /// </summary>
    public void OnCredits()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        creditPanel.SetActive(true);
        Animator creditAnim = creditPanel.GetComponent<Animator>();
        creditAnim.SetBool("panel", false);
        settingPanel.SetActive(false);
    }

    /// <summary>
    /// If "credit" is 1, the credits were opened by Oncredit, so only the credits close and the
    /// flag is reset to 0. Otherwise the settings panel is reactivated and its animator reset to
    /// the open state.
    /// </summary>
    public void CrossCredit()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        if(PlayerPrefs.GetInt("credit") == 1)
        {
            PlayerPrefs.SetInt("credit",0);
            Animator creditAnim = creditPanel.GetComponent<Animator>();
            creditAnim.SetBool("panel",true); 
        }
        else
        {
            settingPanel.SetActive(true);
            Animator creditAnim = creditPanel.GetComponent<Animator>();
            creditAnim.SetBool("panel",true); 
            creditPanel.SetActive(false);
            Animator settingAnim = settingPanel.GetComponent<Animator>();
            settingAnim.SetBool("panel",false);
        }
    }
    



    /// <summary>
    /// Called every frame from Update. Each "dayN" key is read as 0 for locked, 1 for ready to
    /// collect, and -1 for collected.
    /// </summary>
    public void ShowDailyState()
    {
        // Locked days lose both buttons and show their tile again, as a new cycle starts. Ready
        // and collected days are not reset here, so their buttons keep whatever state was set
        // earlier.
        if (PlayerPrefs.GetInt("day1") == 0)
        {
            receiveButton[0].SetActive(false);
            awardedButton[0].SetActive(false);
            mainDaily[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("day2") == 0)
        {
            receiveButton[1].SetActive(false);
            awardedButton[1].SetActive(false);
            mainDaily[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("day3") == 0)
        {
            receiveButton[2].SetActive(false);
            awardedButton[2].SetActive(false);
            mainDaily[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("day4") == 0)
        {
            receiveButton[3].SetActive(false);
            awardedButton[3].SetActive(false);
            mainDaily[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("day5") == 0)
        {
            receiveButton[4].SetActive(false);
            awardedButton[4].SetActive(false);
            mainDaily[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("day6") == 0)
        {
            receiveButton[5].SetActive(false);
            awardedButton[5].SetActive(false);
            mainDaily[5].SetActive(true);
        }

            // Only the first ready day, checking day1 to day6 in order, gets its receive button.
            // DayCheck marks one day at a time, so normally only one day is ready.
            if (PlayerPrefs.GetInt("day1")==1)
            {
                receiveButton[0].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("day2")==1)
            {
                receiveButton[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("day3")==1)
            {
                receiveButton[2].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("day4")==1)
            {
                receiveButton[3].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("day5")==1)
            {
                receiveButton[4].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("day6")==1)
            {
                receiveButton[5].SetActive(true);
            }

            // Every collected day is hidden and marked as awarded each frame.
            if (PlayerPrefs.GetInt("day1")==-1)
            {
                mainDaily[0].SetActive(false);
                awardedButton[0].SetActive(true);
            }
            if (PlayerPrefs.GetInt("day2")==-1)
            {
                mainDaily[1].SetActive(false);
                awardedButton[1].SetActive(true);
            }
            if (PlayerPrefs.GetInt("day3")==-1)
            {
                mainDaily[2].SetActive(false);
                awardedButton[2].SetActive(true);
            }
            if (PlayerPrefs.GetInt("day4")==-1)
            {
                mainDaily[3].SetActive(false);
                awardedButton[3].SetActive(true);
            }
            if (PlayerPrefs.GetInt("day5")==-1)
            {
                mainDaily[4].SetActive(false);
                awardedButton[4].SetActive(true);
            }
            if (PlayerPrefs.GetInt("day6")==-1)
            {
                mainDaily[5].SetActive(false);
                awardedButton[5].SetActive(true);
            }

    }

    /// <summary>
    /// Only previews the prize on the rewarded panel. The amounts are 200, 300 and 500 cash, then
    /// 50 gold, 700 cash and 100 gold. They are written again in DailyRewardCollect and must be
    /// changed in both places. If no day is ready, nothing is shown.
    /// </summary>
    public void DailyReward()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        if (PlayerPrefs.GetInt("day1") == 1)
        {
            dailyCasher.SetActive(true);
            dailyGolder.SetActive(false);
            dailyCashR.text = "200";
            rewardedPanel.SetActive(true);

        }else if(PlayerPrefs.GetInt("day2") == 1)
        {
            dailyCasher.SetActive(true);
            dailyGolder.SetActive(false);
            dailyCashR.text = "300";
            rewardedPanel.SetActive(true);
         }else if(PlayerPrefs.GetInt("day3") == 1)
        {
            dailyCasher.SetActive(true);
            dailyGolder.SetActive(false);
            dailyCashR.text = "500";
            rewardedPanel.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("day4") == 1)
        {
            dailyCasher.SetActive(false);
            dailyGolder.SetActive(true);
            dailyGoldR.text = "50";
            rewardedPanel.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("day5") == 1)
        {
            dailyCasher.SetActive(true);
            dailyGolder.SetActive(false);
            dailyCashR.text = "700";
            rewardedPanel.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("day6") == 1)
        {
            dailyCasher.SetActive(false);
            dailyGolder.SetActive(true);
            dailyGoldR.text = "100";
            rewardedPanel.SetActive(true);
        }
    }

        /// <summary>
        /// Pays the first ready day, marks it -1 and sets "nextDay" to the following day, which
        /// DayCheck will unlock. For example, with day3 ready and 1000 cash, cash becomes 1500,
        /// day3 becomes -1 and nextDay becomes 4.
        /// </summary>
        public void DailyRewardCollect()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        if (PlayerPrefs.GetInt("day1") == 1)
        {
            PlayerPrefs.SetInt("day1",-1);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 200);
            awardedButton[0].SetActive(true);
            PlayerPrefs.SetInt("nextDay",2);

        }else if(PlayerPrefs.GetInt("day2") == 1)
        {
            PlayerPrefs.SetInt("day2",-1);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 300);
            awardedButton[1].SetActive(true);
            PlayerPrefs.SetInt("nextDay",3);
         }else if(PlayerPrefs.GetInt("day3") == 1)
        {
            PlayerPrefs.SetInt("day3",-1);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 500);
            awardedButton[2].SetActive(true);
            PlayerPrefs.SetInt("nextDay",4);
        }
        else if(PlayerPrefs.GetInt("day4") == 1)
        {
            PlayerPrefs.SetInt("day4",-1);
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 50);
            awardedButton[3].SetActive(true);
            PlayerPrefs.SetInt("nextDay",5);
        }
        else if(PlayerPrefs.GetInt("day5") == 1)
        {
            PlayerPrefs.SetInt("day5",-1);
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 700);
            awardedButton[4].SetActive(true);
            PlayerPrefs.SetInt("nextDay",6);
        }
        else if(PlayerPrefs.GetInt("day6") == 1)
        {
            // Collecting day 6 starts a new cycle. Every day key, including "day7", goes back to 0
            // and nextDay goes back to 1, so ShowDailyState redraws all tiles as locked.
            PlayerPrefs.SetInt("day6",-1);
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 100);
            PlayerPrefs.SetInt("day1",0);
            PlayerPrefs.SetInt("day2",0);
            PlayerPrefs.SetInt("day3",0);
            PlayerPrefs.SetInt("day4",0);
            PlayerPrefs.SetInt("day5",0);
            PlayerPrefs.SetInt("day6",0);
            PlayerPrefs.SetInt("day7",0);
            awardedButton[5].SetActive(true);
            PlayerPrefs.SetInt("nextDay",1);
        }
        // The particles and the closing timer run even when no day was ready, so the panel always
        // closes itself after 1.5 s.
        particles.SetActive(true);
        StartCoroutine(dailyWait());
    }
    
    IEnumerator dailyWait()
    {
        yield return new WaitForSeconds(1.5f);
        particles.SetActive(false);
        rewardedPanel.SetActive(false);
    }

	/// <summary>
	/// Compares the stored "PlayDate" with the current time. The first launch just stores the
	/// current time.
	/// </summary>
	public void DayCheck()
	{
		if (PlayerPrefs.HasKey("PlayDate"))
		{
			string lastDay = PlayerPrefs.GetString("PlayDate");
			// The date is written with Convert.ToString and read with Convert.ToDateTime, and both
			// use the current culture. The text therefore has to be read back under the same
			// culture settings it was written with.
			DateTime date = Convert.ToDateTime(lastDay);
			DateTime currDay = System.DateTime.Now;

			// Days counts whole 24-hour spans, not calendar days. From 10:00 one day, 09:00 the
			// next day gives 0 and does nothing, while 10:00 gives 1.
			if (currDay.Subtract(date).Days >= 1)
			{
                // A "nextDay" of 0 (never set) or any value outside 1–6 matches no case. The date
                // below is still moved forward.
                switch(PlayerPrefs.GetInt("nextDay"))
                {
                    case 1:
                    PlayerPrefs.SetInt("day1",1);
                    break;
                    case 2:
                    PlayerPrefs.SetInt("day2",1);
                    break;
                    case 3:
                    PlayerPrefs.SetInt("day3",1);
                    break;
                    case 4:
                    PlayerPrefs.SetInt("day4",1);
                    break;
                    case 5:
                    PlayerPrefs.SetInt("day5",1);
                    break;
                    case 6:
                    PlayerPrefs.SetInt("day6",1);
                    break;
                }

				// "PlayDate" moves only when a day has been unlocked, so the next unlock is
				// measured from this moment, not from the last launch.
				newStringDate = Convert.ToString(currDay);
				PlayerPrefs.SetString("PlayDate", newStringDate);

			}
			
		}
		else
		{
			newStringDate = Convert.ToString(System.DateTime.Now);
			PlayerPrefs.SetString("PlayDate", newStringDate);

		}
	}
}
