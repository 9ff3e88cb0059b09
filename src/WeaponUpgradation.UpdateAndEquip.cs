/*
 * Each frame this refreshes the currency labels from PlayerPrefs. If the gun whose number is
 * stored under "Rifle" is owned, it also shows that gun's name, type, its two side objects, its
 * equip state and its four upgrade levels as bars and "level/max" text, then calls the handler of
 * the first active stat panel. isBought maps the gun number 1 to 10 to its ownership key and
 * reports through the shared bought field, which Update clears right after a true result. OnEquip
 * writes the selected gun into the primary or secondary slot key. All state is read back from
 * PlayerPrefs on every frame, so whatever OnEquip saves appears on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class WeaponUpgradation : MonoBehaviour
{


    // Update is called once per frame
    void Update()
    {
        // The labels are rewritten from PlayerPrefs every frame, so a change to "cash", "gold" or
        // "energy" shows on the next frame without any refresh call; a key that was never set
        // reads as 0.
        cashCount.text = PlayerPrefs.GetInt("cash").ToString();
        goldCount.text = PlayerPrefs.GetInt("gold").ToString();
        energyCount.text = PlayerPrefs.GetInt("energy").ToString();

        // All four canX objects are switched on here, and the checks below switch off only the
        // stats that sit at their maximum. A stat that is no longer maxed, or a change to another
        // gun, therefore shows its object again on the next frame.
        canDamage.SetActive(true);
        canBurst.SetActive(true);
        canBullets.SetActive(true);
        canRange.SetActive(true);

        // Nothing below runs when the selected gun is not owned, so the name, type, bars and
        // buttons keep whatever they showed last.
        if (isBought())
        {
            // isBought only ever sets bought to true, so the field is cleared here right after a
            // true result. Without this, the next frame would still see true after switching to a
            // gun that is not owned.
            bought = false;
            // "Rifle" holds the selected gun number. Numbers 1 to 5 are the assault guns, with
            // upgrade keys R1 to R5, and 6 to 10 are the snipers, with keys S1 to S5. A value
            // outside 1 to 10 matches no case and leaves the display as it was.
            switch (PlayerPrefs.GetInt("Rifle"))
            {
                // Gun 1 is first in the list: left is always hidden, and right shows only when gun
                // 2 is owned ("rifle2" is 1).
                case 1:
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

                    // A gun counts as equipped when either slot key holds its number. OnEquip
                    // writes these keys, so pressing equip is reflected here on the next frame.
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
                    // Upgrade levels use the key "R" + gun index + stat letters: D damage, B
                    // burst, Bu bullets, R range. Damage, bullets and range max out at 5, and
                    // burst at 1. Any single maxed stat turns buyUpgrade off and fullyUpgraded on;
                    // Update only ever switches these two that way, never back.
                    if (PlayerPrefs.GetInt("R1D") == 5)
                    {
                        buyUpgrade.SetActive(false);
                        fullyUpgraded.SetActive(true);
                        canDamage.SetActive(false);
                    }

                    // Burst has a single level, so a stored 1 already counts as maxed.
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

                    // Each of the five levels fills a fifth of the bar: level 3 gives 3 * 0.2 =
                    // 0.6, and level 5 gives 1.0. Burst has one level, so its bar is either empty
                    // (0) or full (1).
                    damageBar.fillAmount = PlayerPrefs.GetInt("R1D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R1B") * 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R1Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R1R") * 0.2f;

                    // Shows the level over its maximum as text, for example "3/5"; an unset key
                    // reads as 0 and shows "0/5".
                    damageRate.text = PlayerPrefs.GetInt("R1D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R1B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R1Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R1R") + "/5";

                    break;

                // Gun 2 shows left whether or not gun 1 is owned, and shows right only when gun 3
                // ("rifle3") is owned.
                case 2:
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
                    gunType.text = "Assualt";
                    GunName.text = "ak47";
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
                    // The same maximum checks as gun 1, on keys R2D, R2B, R2Bu and R2R.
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

                    // Same 0.2-per-level scale, so for example R2Bu = 4 fills 0.8 of the bullets
                    // bar.
                    damageBar.fillAmount = PlayerPrefs.GetInt("R2D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R2B") * 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R2Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R2R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("R2D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R2B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R2Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R2R") + "/5";

                    break;

                // Gun 3 checks each neighbour separately: right follows "rifle4" (gun 4 owned) and
                // left follows "rifle2" (gun 2 owned).
                case 3:
                    GunName.text = "m4";
                    gunType.text = "Assualt";
                    if (PlayerPrefs.GetInt("rifle4") == 1)
                    {
                        right.SetActive(true);
                    }
                    else
                    {
                        right.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("rifle2") == 1)
                    {
                        left.SetActive(true);
                    }
                    else
                    {
                        left.SetActive(false);
                    }
                    // The item shows as equipped when either slot holds 3, whichever slot that is.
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

                    break;
                // Gun 4 follows the same neighbour pattern: right depends on "rifle5" and left on
                // "rifle3"; its stats come from the R4 keys.
                case 4:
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
                    break;
                // Gun 5 is the last assault gun: right is always hidden, and left shows only when
                // "rifle4" is 1.
                case 5:
                    GunName.text = "mk16";
                    gunType.text = "Assualt";
                    if (PlayerPrefs.GetInt("rifle4") == 1)
                    {
                        left.SetActive(true);
                        right.SetActive(false);
                    }
                    else
                    {
                        left.SetActive(false);
                        right.SetActive(false);
                    }

                    // Equip state for gun 5 uses the same either-slot test, with the value 5.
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
                    break;
                // Gun 6 is the first sniper, and its neighbour checks switch to the "sniper" keys.
                // Right follows "sniper2", and left is always hidden.
                case 6:
                    GunName.text = "AS50";
                    gunType.text = "Sniper";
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

                    // Snipers have no burst upgrade. canBurst is turned off again after the
                    // blanket switch-on at the top of Update, and no S*B key is read anywhere.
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
                    // Sniper stats use the key "S" + an index of 1 to 5, which is the gun number
                    // minus 5, so gun 6 reads S1D, S1Bu and S1R.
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

                    damageBar.fillAmount = PlayerPrefs.GetInt("S1D") * 0.2f;
                    // For every sniper, the burst bar and text are fixed at full and "1/1" instead
                    // of being read from PlayerPrefs.
                    burstBar.fillAmount = 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S1Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S1R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S1D") + "/5";
                    burstRate.text = "1" + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S1Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S1R") + "/5";
                    break;
                // Gun 7 shows left whether or not "sniper1" is set, and shows right only when
                // "sniper3" is 1; its stats are read from the S2 keys.
                case 7:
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
                    // The slot test compares against the gun number 7, not the sniper index 2,
                    // because OnEquip stores gun numbers.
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
                    burstBar.fillAmount = 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S2Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S2R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S2D") + "/5";
                    burstRate.text = "1" + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S2Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S2R") + "/5";
                    break;
                // Gun 8: right follows "sniper4" and left follows "sniper2"; its stats come from
                // the S3 keys.
                case 8:
                    GunName.text = "ksr-29";
                    gunType.text = "Sniper";
                    if (PlayerPrefs.GetInt("sniper4") == 1)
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
                    burstBar.fillAmount = 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S3Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S3R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S3D") + "/5";
                    burstRate.text = "1" + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S3Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S3R") + "/5";
                    break;
                // Gun 9: right follows "sniper5" and left follows "sniper3"; its stats come from
                // the S4 keys.
                case 9:
                    GunName.text = "dragunov";
                    gunType.text = "Sniper";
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
                    burstBar.fillAmount = 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S4Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S4R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S4D") + "/5";
                    burstRate.text = "1" + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S4Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S4R") + "/5";
                    break;
                // Gun 10 is the last sniper: right is always hidden, and left shows only when
                // "sniper4" is 1. Its stats come from the S5 keys.
                case 10:
                    GunName.text = "msr-Elite";
                    gunType.text = "Sniper";
                    if (PlayerPrefs.GetInt("sniper4") == 1)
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
                    burstBar.fillAmount = 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S5Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S5R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S5D") + "/5";
                    burstRate.text = "1" + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S5Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S5R") + "/5";
                    break;

            }
            // At most one stat handler is called per frame, chosen in the order burst, damage,
            // bullets, range. If several panels are active, the first in that order wins, and if
            // none is active, no handler is called. This runs only for an owned gun with any
            // number, after the switch has set the bars and labels.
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
    /// <summary>
    /// Writes the selected gun into the slot that holds its kind. Rifles are guns 1 to 5 and
    /// snipers 6 to 10; primaryNum tells which kind the primary slot holds. For example, gun 7 with
    /// primary 3 sets "SecondaryWeapon" to 7, and gun 7 with primary 8 sets "PrimaryWeapon" to 7.
    /// </summary>
    public void OnEquip()
    {
        // The click sound plays through the AudioSource on cam before any slot changes, and
        // GetComponent looks it up again on each press.
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // Both values are read fresh from PlayerPrefs into the shared fields, so the choice uses
        // what is saved now. A missing "PrimaryWeapon" reads as 0, which falls in the assault
        // range: gun 2 then goes to the primary slot, and gun 8 to the secondary slot.
        primaryNum = PlayerPrefs.GetInt("PrimaryWeapon");
        gunNumber = PlayerPrefs.GetInt("Rifle");
        // The four branches cover every pairing of the two ranges, so exactly one of them runs. A
        // gun of the same kind as the primary replaces it: gun 4 over primary 1 sets
        // "PrimaryWeapon" to 4, and gun 1 then shows as not equipped unless the secondary slot
        // holds 1.
        if (primaryNum <= 5 && gunNumber <= 5)
        {
            PlayerPrefs.SetInt("PrimaryWeapon", gunNumber);
            // The buttons are swapped at once here, and Update shows the same state on the next
            // frame because the selected gun now sits in a slot.
            equiped.SetActive(true);
            equip.SetActive(false);
        }
        else if (primaryNum > 5 && gunNumber > 5)
        {
            PlayerPrefs.SetInt("PrimaryWeapon", gunNumber);
            equiped.SetActive(true);
            equip.SetActive(false);
        }
        else if (primaryNum <= 5 && gunNumber > 5)
        {
            // "SecondaryWeapon" is written without reading its old value, so the previous
            // secondary gun is simply replaced.
            PlayerPrefs.SetInt("SecondaryWeapon", gunNumber);
            equiped.SetActive(true);
            equip.SetActive(false);
        }
        else if (primaryNum > 5 && gunNumber <= 5)
        {
            PlayerPrefs.SetInt("SecondaryWeapon", gunNumber);
            equiped.SetActive(true);
            equip.SetActive(false);
        }

    }
    /// <summary>
    /// Maps the selected gun number to its ownership key: guns 1 to 5 check "rifle1" to "rifle5",
    /// and guns 6 to 10 check "sniper1" to "sniper5". A key counts as owned only when it holds
    /// exactly 1. The method only ever sets bought to true; for a gun that is not owned, or a
    /// number outside 1 to 10, it returns bought unchanged, which is false after Update's reset.
    /// For example, "Rifle" 8 with "sniper3" = 1 returns true.
    /// </summary>
    public bool isBought()
    {
        if (PlayerPrefs.GetInt("Rifle") == 1)
        {
            if (PlayerPrefs.GetInt("rifle1") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 2)
        {
            if (PlayerPrefs.GetInt("rifle2") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 3)
        {
            if (PlayerPrefs.GetInt("rifle3") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 4)
        {
            if (PlayerPrefs.GetInt("rifle4") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 5)
        {
            if (PlayerPrefs.GetInt("rifle5") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 6)
        {
            // Sniper ownership keys are offset by 5 from the gun number, so gun 6 checks
            // "sniper1".
            if (PlayerPrefs.GetInt("sniper1") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 7)
        {
            if (PlayerPrefs.GetInt("sniper2") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 8)
        {
            if (PlayerPrefs.GetInt("sniper3") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 9)
        {
            if (PlayerPrefs.GetInt("sniper4") == 1)
            {
                bought = true;
            }
        }
        else if (PlayerPrefs.GetInt("Rifle") == 10)
        {
            if (PlayerPrefs.GetInt("sniper5") == 1)
            {
                bought = true;
            }
        }


        // Returns the shared field rather than a local, so the result depends on what bought held
        // before the call as well as on the check above.
        return bought;
    }
}
