/*
 * Fills a weapon upgrade screen from saved PlayerPrefs values when the component starts. Start
 * refreshes the cash, gold and energy labels. Then, only when isBought() returns true, it reads
 * the integer key "Rifle" to pick one of ten guns: 1 to 5 are assault guns using the R1 to R5
 * keys, and 6 to 10 are snipers using the S1 to S5 keys. For that gun it sets the name and type
 * labels, shows or hides the left and right objects from the neighbouring guns' unlock keys, swaps
 * equip and equiped, and draws four stat bars with "level/max" labels. It finishes by calling
 * OnBurst, OnDamage, OnBullets or OnRange, chosen by which of four objects is active.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class WeaponUpgradation: MonoBehaviour
{

    /// <summary>
    /// Start writes cashCount, goldCount, energyCount, GunName, gunType and the four rate labels on
    /// the next line; the rate labels hold text such as "3/5".
    /// </summary>
    public Text cashCount, goldCount, energyCount,energyTime, goldRate, cashRate, GunName;
    public Text damageRate, burstRate, bulletsRate, rangeRate,gunType;
    /// <summary>
    /// Objects switched with SetActive. Start reads burstP, damageP, bulletsP and rangeP only
    /// through activeInHierarchy, to decide which handler to call. It shows left and right
    /// according to the current gun's neighbours, keeps equip and equiped opposite, and hides a
    /// can* object once its stat is at its cap.
    /// </summary>
    public GameObject cashBuy, goldBuy, energyBuy, damageB, damageP, burstB, burstP, bulletsB, bulletsP,
    rangeB, rangeP, left, right, gold, cash, equip, equiped, canDamage, canBurst, canBullets, canRange;
    /// <summary>
    /// Filled images. For five-level stats the fillAmount is the level times 0.2, so level 3 gives
    /// 0.6 and level 5 gives 1.
    /// </summary>
    public Image damageBar, burstBar, bulletsBar, rangeBar;
    /// <summary>
    /// Start shows buyUpgrade and hides fullyUpgraded first. Any stat check in the gun branch that
    /// finds its cap then swaps the two.
    /// </summary>
    public GameObject fullyUpgraded, buyUpgrade, weaponUpPanel,weaponBuyPanel;
    public GameObject particleEffect;
    bool damageSelect, burstSelect, bulletsSelect, rangeSelect;
    bool bought;
    public GameObject main1, main2, mainS, level, mission, fullEne;
    public AudioClip clickSound;
    /// <summary>
    /// Looked up by the MainCamera tag in Start. FindGameObjectWithTag returns null when no active
    /// object carries that tag.
    /// </summary>
    GameObject cam;
    int gunNumber;
    int primaryNum;
    int secondaryNum;


    /// <summary>
    /// Unity calls this once, before the first frame in which the component is enabled. The
    /// defaults are set before the per-gun branch so that a capped stat can override them. Handler
    /// dispatch comes last, after all labels and bars are filled.
    /// </summary>
    void Start ()
    {

        cam = GameObject.FindGameObjectWithTag("MainCamera");
      
        

        // These defaults apply before the branch. Every gun branch sets right again, so this value
        // only remains when isBought() is false or "Rifle" matches no branch.
        bought = false;
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);
        right.SetActive(true);

        // Writes 1 to the five sniper burst keys S1B to S5B on every Start. The sniper branches
        // below never read these keys; they hide canBurst and show a full burst bar with a fixed
        // "1/1".
        PlayerPrefs.SetInt("S1B", 1);
        PlayerPrefs.SetInt("S2B", 1);
        PlayerPrefs.SetInt("S3B", 1);
        PlayerPrefs.SetInt("S4B", 1);
        PlayerPrefs.SetInt("S5B", 1);


        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install shows 0
        // for all three currencies.
        cashCount.text = PlayerPrefs.GetInt("cash").ToString();
        goldCount.text = PlayerPrefs.GetInt("gold").ToString();
        energyCount.text = PlayerPrefs.GetInt("energy").ToString();



        // Everything below runs only when isBought() returns true; otherwise the gun labels, bars
        // and arrows keep their inspector state.
        if (isBought())
        {
            // "Rifle" selects one branch: 1 to 5 for assault guns, 6 to 10 for snipers. A value
            // outside 1 to 10, including 0 for an unsaved key, matches none, so the gun labels,
            // bars and arrows stay as they were and only the dispatch at the end runs.
            bought = false;

            // ASSUALT

            if (PlayerPrefs.GetInt("Rifle") == 1)
            {
                // Rifle 1 is the first assault gun, so left is always hidden; right appears only
                // when "rifle2" is 1.
                GunName.text = "mp5";
                gunType.text = "Assualt";

                if (PlayerPrefs.GetInt("rifle2") == 1)
                {
                    right.SetActive(true);
                    left.SetActive(false);
                }
                else
                {
                    right.SetActive(false);
                    left.SetActive(false);
                }

                // The gun shows as equipped when its number, 1 here, is stored in either
                // PrimaryWeapon or SecondaryWeapon.
                if (PlayerPrefs.GetInt("PrimaryWeapon") == 1 || PlayerPrefs.GetInt("SecondaryWeapon") == 1)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }



                // Rifle n stores its stats in RnD, RnB, RnBu and RnR. Damage, bullets and range
                // cap at 5, and burst caps at 1. Each check stands alone: any one capped stat
                // hides buyUpgrade, shows fullyUpgraded and hides its own can* object, while the
                // other can* objects keep their state.
                if (PlayerPrefs.GetInt("R1D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R1B") == 1)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBurst.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R1Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R1R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                // Five-level bars step 0.2 per level, so R1D = 2 gives 0.4. The burst bar uses the
                // level unscaled, so 0 is empty and 1 is full.
                damageBar.fillAmount = PlayerPrefs.GetInt("R1D") * 0.2f;
                burstBar.fillAmount = PlayerPrefs.GetInt("R1B") * 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("R1Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("R1R") * 0.2f;

                // An unsaved key reads as 0 and shows as "0/5"; R1R = 4 shows "4/5".
                damageRate.text = PlayerPrefs.GetInt("R1D") + "/5";
                burstRate.text = PlayerPrefs.GetInt("R1B") + "/1";
                bulletsRate.text = PlayerPrefs.GetInt("R1Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("R1R") + "/5";


            }

            else if (PlayerPrefs.GetInt("Rifle") == 2)
            {
                // Rifle 2 always shows left, pointing back to rifle 1, and shows right only when
                // "rifle3" is 1.
                gunType.text = "Assualt";
                GunName.text = "ak47";

                if (PlayerPrefs.GetInt("rifle3") == 1)
                {
                    right.SetActive(true);
                    left.SetActive(true);
                }
                else
                {
                    right.SetActive(false);
                    left.SetActive(true);
                }

                // The equipped check is the same as for rifle 1, here matching the number 2.
                if (PlayerPrefs.GetInt("PrimaryWeapon") == 2 || PlayerPrefs.GetInt("SecondaryWeapon") == 2)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks and caps match rifle 1 but read the R2 keys.
                if (PlayerPrefs.GetInt("R2D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R2B") == 1)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBurst.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R2Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R2R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("R2D") * 0.2f;
                burstBar.fillAmount = PlayerPrefs.GetInt("R2B") * 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("R2Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("R2R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("R2D") + "/5";
                burstRate.text = PlayerPrefs.GetInt("R2B") + "/1";
                bulletsRate.text = PlayerPrefs.GetInt("R2Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("R2R") + "/5";
            }

            else if (PlayerPrefs.GetInt("Rifle") == 3)
            {
                // The middle guns check both neighbours: right needs "rifle4" and left needs
                // "rifle2".
                GunName.text = "m4";
                gunType.text = "Assualt";
                if(PlayerPrefs.GetInt("rifle4") == 1)
                {
                    right.SetActive(true);
                }
                else
                {
                    right.SetActive(false);
                }
                if(PlayerPrefs.GetInt("rifle2") == 1)
                {
                    left.SetActive(true);
                }
                else
                {
                    left.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PrimaryWeapon") == 3 || PlayerPrefs.GetInt("SecondaryWeapon") == 3)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the R3 keys with the same caps as the rifles before.
                if (PlayerPrefs.GetInt("R3D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R3B") == 1)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBurst.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R3Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R3R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("R3D") * 0.2f;
                burstBar.fillAmount = PlayerPrefs.GetInt("R3B") * 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("R3Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("R3R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("R3D") + "/5";
                burstRate.text = PlayerPrefs.GetInt("R3B") + "/1";
                bulletsRate.text = PlayerPrefs.GetInt("R3Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("R3R") + "/5";
            }

            else if (PlayerPrefs.GetInt("Rifle") == 4)
            {
                // Right needs "rifle5" and left needs "rifle3"; the two arrows are set
                // independently.
                GunName.text = "c46";
                gunType.text = "Assualt";
                if (PlayerPrefs.GetInt("rifle5") == 1)
                {
                    right.SetActive(true);
                }
                else
                {
                    right.SetActive(false);
                }
                if (PlayerPrefs.GetInt("rifle3") == 1)
                {
                    left.SetActive(true);
                }
                else
                {
                    left.SetActive(false);
                }

                // The equipped check matches the number 4 in either slot.
                if (PlayerPrefs.GetInt("PrimaryWeapon") == 4 || PlayerPrefs.GetInt("SecondaryWeapon") == 4)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the R4 keys.
                if (PlayerPrefs.GetInt("R4D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R4B") == 1)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBurst.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R4Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R4R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("R4D") * 0.2f;
                burstBar.fillAmount = PlayerPrefs.GetInt("R4B") * 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("R4Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("R4R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("R4D") + "/5";
                burstRate.text = PlayerPrefs.GetInt("R4B") + "/1";
                bulletsRate.text = PlayerPrefs.GetInt("R4Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("R4R") + "/5";
            }

            else if (PlayerPrefs.GetInt("Rifle") == 5)
            {
                // Rifle 5 is the last assault gun, so right is always hidden; left follows
                // "rifle4".
                GunName.text = "mk16";
                gunType.text = "Assualt";
                if(PlayerPrefs.GetInt("rifle4")==1)
                {
                    left.SetActive(true);
                    right.SetActive(false);
                }
                else
                {
                    left.SetActive(false);
                    right.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PrimaryWeapon") == 5 || PlayerPrefs.GetInt("SecondaryWeapon") == 5)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the R5 keys with the same caps.
                if (PlayerPrefs.GetInt("R5D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R5B") == 1)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBurst.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R5Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("R5R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("R5D") * 0.2f;
                burstBar.fillAmount = PlayerPrefs.GetInt("R5B") * 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("R5Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("R5R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("R5D") + "/5";
                burstRate.text = PlayerPrefs.GetInt("R5B") + "/1";
                bulletsRate.text = PlayerPrefs.GetInt("R5Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("R5R") + "/5";
            }

            //SNIPER

            else if (PlayerPrefs.GetInt("Rifle") == 6)
            {
                // Guns 6 to 10 are snipers whose stat keys use the index Rifle minus 5, so Rifle 8
                // reads S3D, S3Bu and S3R.
                GunName.text = "AS50";
                gunType.text = "Sniper";


                // Left is always hidden for the first sniper, and right needs "sniper2". The
                // sniper unlock chain uses its own keys, separate from the rifle keys.
                if (PlayerPrefs.GetInt("sniper2") == 1)
                {
                    right.SetActive(true);
                    left.SetActive(false);
                }
                else
                {
                    right.SetActive(false);
                    left.SetActive(false);
                }

                // Snipers have no burst upgrade: canBurst is hidden here, and below the burst bar
                // is set full and its label fixed at "1/1" without reading a key.
                canBurst.SetActive(false);

                if (PlayerPrefs.GetInt("PrimaryWeapon") == 6 || PlayerPrefs.GetInt("SecondaryWeapon") == 6)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // Only damage, bullets and range are checked for snipers, and each caps at 5.
                if (PlayerPrefs.GetInt("S1D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S1Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("S1R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                // The burst bar is set to 1 directly; the other bars use the S1 levels times 0.2.
                damageBar.fillAmount = PlayerPrefs.GetInt("S1D") * 0.2f;
                burstBar.fillAmount = 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("S1Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("S1R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("S1D") + "/5";
                burstRate.text = "1/1";
                bulletsRate.text = PlayerPrefs.GetInt("S1Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("S1R") + "/5";
            }

            else if (PlayerPrefs.GetInt("Rifle") == 7)
            {
                // Left is always shown, and right needs "sniper3".
                GunName.text = "32A";
                gunType.text = "Sniper";
                if (PlayerPrefs.GetInt("sniper3") == 1)
                {
                    right.SetActive(true);
                    left.SetActive(true);
                }
                else
                {
                    right.SetActive(false);
                    left.SetActive(true);
                }

                canBurst.SetActive(false);

                // The equipped check matches the number 7 in either slot.
                if (PlayerPrefs.GetInt("PrimaryWeapon") == 7 || PlayerPrefs.GetInt("SecondaryWeapon") == 7)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the S2 keys.
                if (PlayerPrefs.GetInt("S2D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S2Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("S2R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("S2D") * 0.2f;
                burstBar.fillAmount = 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("S2Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("S2R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("S2D") + "/5";
                burstRate.text = "1/1";
                bulletsRate.text = PlayerPrefs.GetInt("S2Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("S2R") + "/5";
            }

            else if (PlayerPrefs.GetInt("Rifle") == 8)
            {
                GunName.text = "ksr-29";
                gunType.text = "Sniper";

                // Right needs "sniper4" and left needs "sniper2".
                if(PlayerPrefs.GetInt("sniper4")==1)
                {
                    right.SetActive(true);
                }
                else
                {
                    right.SetActive(false);
                }

                if (PlayerPrefs.GetInt("sniper2") == 1)
                {
                    left.SetActive(true);
                }
                else
                {
                    left.SetActive(false);
                }

                canBurst.SetActive(false);

                if (PlayerPrefs.GetInt("PrimaryWeapon") == 8 || PlayerPrefs.GetInt("SecondaryWeapon") == 8)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the S3 keys.
                if (PlayerPrefs.GetInt("S3D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S3Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("S3R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("S3D") * 0.2f;
                burstBar.fillAmount = 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("S3Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("S3R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("S3D") + "/5";
                burstRate.text = "1/1";
                bulletsRate.text = PlayerPrefs.GetInt("S3Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("S3R") + "/5";
            }
            else if (PlayerPrefs.GetInt("Rifle") == 9)
            {
                GunName.text = "dragunov";
                gunType.text = "Sniper";
                // Right needs "sniper5" and left needs "sniper3".
                if (PlayerPrefs.GetInt("sniper5") == 1)
                {
                    right.SetActive(true);
                }
                else
                {
                    right.SetActive(false);
                }

                if (PlayerPrefs.GetInt("sniper3") == 1)
                {
                    left.SetActive(true);
                }
                else
                {
                    left.SetActive(false);
                }

                canBurst.SetActive(false);

                if (PlayerPrefs.GetInt("PrimaryWeapon") == 9 || PlayerPrefs.GetInt("SecondaryWeapon") == 9)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the S4 keys.
                if (PlayerPrefs.GetInt("S4D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S4Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("S4R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("S4D") * 0.2f;
                burstBar.fillAmount = 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("S4Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("S4R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("S4D") + "/5";
                burstRate.text = "1/1";
                bulletsRate.text = PlayerPrefs.GetInt("S4Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("S4R") + "/5";
            }
            else if (PlayerPrefs.GetInt("Rifle") == 10)
            {
                GunName.text = "msr-Elite";
                gunType.text = "Sniper";

                // This is the last sniper, so the right arrow is always hidden. The left arrow
                // depends on "sniper4".
                if(PlayerPrefs.GetInt("sniper4")==1)
                {
                    left.SetActive(true);
                    right.SetActive(false);
                }
                else
                {
                    left.SetActive(false);
                    right.SetActive(false);
                }
                
                canBurst.SetActive(false);

                // The equipped check matches the number 10 in either slot.
                if (PlayerPrefs.GetInt("PrimaryWeapon") == 10 || PlayerPrefs.GetInt("SecondaryWeapon") == 10)
                {
                    equiped.SetActive(true);
                    equip.SetActive(false);
                }
                else
                {
                    equiped.SetActive(false);
                    equip.SetActive(true);
                }

                // These checks read the S5 keys with the same caps of 5.
                if (PlayerPrefs.GetInt("S5D") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canDamage.SetActive(false);
                }

                if (PlayerPrefs.GetInt("S5Bu") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canBullets.SetActive(false);
                }
                if (PlayerPrefs.GetInt("S5R") == 5)
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                    canRange.SetActive(false);
                }

                damageBar.fillAmount = PlayerPrefs.GetInt("S5D") * 0.2f;
                burstBar.fillAmount = 1;
                bulletsBar.fillAmount = PlayerPrefs.GetInt("S5Bu") * 0.2f;
                rangeBar.fillAmount = PlayerPrefs.GetInt("S5R") * 0.2f;

                damageRate.text = PlayerPrefs.GetInt("S5D") + "/5";
                burstRate.text = "1/1";
                bulletsRate.text = PlayerPrefs.GetInt("S5Bu") + "/5";
                rangeRate.text = PlayerPrefs.GetInt("S5R") + "/5";
            }


            // At most one handler is called. The objects are checked in the order burstP, damageP,
            // bulletsP, rangeP, so if several are active only the first one counts, and if none is
            // active no handler runs. This runs whichever branch, if any, matched "Rifle".
            if (burstP.activeInHierarchy)
            {
                OnBurst();
            }
            else if (damageP.activeInHierarchy)
            {
                OnDamage();
            }
            else if (bulletsP.activeInHierarchy)
            {
                OnBullets();
            }
            else if (rangeP.activeInHierarchy)
            {
                OnRange();
            }
        }
    }

    }
