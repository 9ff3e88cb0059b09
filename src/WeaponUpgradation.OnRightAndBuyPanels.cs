/*
 * Drives part of the weapon upgrade screen in a Unity menu: the right-arrow step through ten guns,
 * the back button, and the three currency purchase popups. OnRight advances a gun index stored in
 * PlayerPrefs under "Rifle". When isBought() allows it, OnRight rebuilds the panel for that index
 * from PlayerPrefs keys: the name and type labels, the arrow and equip buttons, four progress bars
 * with their "n/max" texts, and the maxed-out markers. It then re-runs whichever stat detail
 * handler matches the detail panel that is currently open. All persistent state goes through
 * PlayerPrefs, so these handlers share it with the rest of the partial class and with any other
 * script that uses the same keys. OnBack picks its destination from a one-shot "MissionUp" flag,
 * and the Buy methods open their popup after requesting an AdMob banner, unless the "ADSUNLOCK"
 * key is 1.
 */
using UnityEngine;
using admob;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class WeaponUpgradation : MonoBehaviour {

    /// <summary>
    /// Right-arrow handler. It moves the upgrade panel to the next gun index and redraws every
    /// per-gun widget from saved data. Index 1 to 5 are the rifles, which read the R1..R5 key
    /// families. Index 6 to 10 are the snipers, which read S1..S5, so a sniper's key number is the
    /// index minus 5.
    /// </summary>
    public void OnRight()
    {
        // Plays the click through the AudioSource on the cam object. That object must carry an
        // AudioSource, because GetComponent returns null when none is attached and the call would
        // then throw.
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);

        // Resets the panel to the "can still buy" state before any per-gun checks run. Any stat
        // found at its cap further down switches it back to fullyUpgraded, so this reset must come
        // first or a maxed gun's state would carry over to the next one.
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key. On a fresh save the first press
        // therefore reads 0 and increments it to 1, which selects mp5.
        gunNumber = PlayerPrefs.GetInt("Rifle");
        gunNumber++;
        // The incremented index is written back before isBought() is consulted. The stored value
        // has advanced whichever branch runs below.
        PlayerPrefs.SetInt("Rifle", gunNumber);
        // The full redraw happens only when isBought() returns true. Otherwise the else branch at
        // the bottom runs instead.
        if (isBought())
        {
            // The bought field is cleared each time the panel redraws for a new gun.
            bought = false;
            // Each case hard-codes one gun: its display name, its type text, the unlock keys that
            // govern its arrows, its equip slot number, and its upgrade key family. An index
            // outside 1 to 10 matches no case, so only the reset above and the click sound take
            // effect.
            switch (gunNumber)
            {
                // mp5 is the first rifle. The left arrow is always hidden here, and the right
                // arrow appears only when "rifle2" is 1.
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
                    buyUpgrade.SetActive(true);
                    fullyUpgraded.SetActive(false);


                    // The gun counts as equipped when either the "PrimaryWeapon" or the
                    // "SecondaryWeapon" slot holds its index, 1 for this case. In that case the
                    // equiped badge replaces the equip button.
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
                    // The four stat checks are independent of one another. Any single stat at its
                    // cap hides buyUpgrade, shows fullyUpgraded, and hides that stat's own can*
                    // object. For example, R1D = 5 with every other stat at 0 still shows
                    // fullyUpgraded.
                    if (PlayerPrefs.GetInt("R1D") == 5)
                    {
                        buyUpgrade.SetActive(false);
                        fullyUpgraded.SetActive(true);
                        canDamage.SetActive(false);
                    }
                    // Burst is a single-step upgrade, so its cap is 1 rather than 5.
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
                    // Bar fill is the level times 0.2, so five steps fill the bar. Level 3 gives
                    // 0.6, level 5 gives 1.0, and a missing key reads 0 and gives an empty bar.
                    damageBar.fillAmount = PlayerPrefs.GetInt("R1D") * 0.2f;
                    // Burst is either 0 or 1, so the bar is either empty or full.
                    burstBar.fillAmount = PlayerPrefs.GetInt("R1B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R1Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R1R") * 0.2f;
                    // The texts show the raw level against its cap. A damage level of 3 reads
                    // "3/5", and burst reads "0/1" or "1/1".
                    damageRate.text = PlayerPrefs.GetInt("R1D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R1B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R1Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R1R") + "/5";
                    // This re-runs the handler for whichever stat detail panel is currently open,
                    // so that panel reflects the gun just selected. The checks go in order burst,
                    // damage, bullets, range, so if several panels are active only the first match
                    // runs. If none is active, nothing is re-run.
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
                    break;
                // ak47 is rifle 2. Its left arrow is always shown, because a left step leads back
                // to mp5, which has no unlock check here. Its right arrow depends on "rifle3".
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
                    // The equip test for this gun compares both slots against index 2.
                    if (PlayerPrefs.GetInt("PrimaryWeapon") == 2 ||
                        PlayerPrefs.GetInt("SecondaryWeapon") == 2)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }
                    // The stat checks and bar updates match case 1 but use the R2 key family.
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
                    // The same level times 0.2 mapping applies. For example, R2R = 4 gives a range
                    // bar of 0.8 and the text "4/5".
                    damageBar.fillAmount = PlayerPrefs.GetInt("R2D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R2B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R2Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R2R") * 0.2f;
                    damageRate.text = PlayerPrefs.GetInt("R2D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R2B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R2Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R2R") + "/5";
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
                    break;
                // m4 is rifle 3. Each arrow is set on its own: the right arrow from "rifle4" (the
                // next gun's unlock) and the left arrow from "rifle2" (the previous gun's unlock).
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
                    // Equipped status here is index 3 in either weapon slot.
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
                    // The R3 key family feeds the same cap checks. Damage, bullets and range cap
                    // at 5, and burst caps at 1.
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
                    burstBar.fillAmount = PlayerPrefs.GetInt("R3B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R3Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R3R") * 0.2f;
                    damageRate.text = PlayerPrefs.GetInt("R3D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R3B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R3Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R3R") + "/5";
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
                    break;
                // c46 is rifle 4. The right arrow follows "rifle5" and the left arrow follows
                // "rifle3".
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
                    // Equipped status here is index 4 in either weapon slot.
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
                    // These cap checks and bars use the R4 key family.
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
                    burstBar.fillAmount = PlayerPrefs.GetInt("R4B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R4Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R4R") * 0.2f;
                    damageRate.text = PlayerPrefs.GetInt("R4D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R4B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R4Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R4R") + "/5";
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
                    break;
                // mk16 is the last rifle, so the right arrow is always hidden in this branch. Only
                // the left arrow varies, following "rifle4".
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
                    // Equipped status here is index 5 in either weapon slot.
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
                    // These cap checks and bars use the R5 key family.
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
                    burstBar.fillAmount = PlayerPrefs.GetInt("R5B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R5Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R5R") * 0.2f;
                    damageRate.text = PlayerPrefs.GetInt("R5D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R5B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R5Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R5R") + "/5";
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
                    break;


                // AS50 is the first sniper and index 6, but it reads the S1 key family. Its left
                // arrow is always hidden, and its right arrow follows "sniper2".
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
                    // Snipers have no burst upgrade key. Every sniper case hides canBurst, skips
                    // the burst cap check, and draws burst as permanently full.
                    canBurst.SetActive(false);
                    // Equipped status here is index 6 in either weapon slot, even though the
                    // upgrade keys use the number 1.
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
                    // Sniper cases run only three cap checks: damage, bullets and range, each
                    // capped at 5.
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
                    // A constant full bar replaces the level lookup used by the rifle cases.
                    burstBar.fillAmount = 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S1Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S1R") * 0.2f;
                    damageRate.text = PlayerPrefs.GetInt("S1D") + "/5";
                    // The text is fixed at "1/1", matching the full bar above. The doubled
                    // semicolon is an empty statement and has no effect.
                    burstRate.text = "1/1"; ;
                    bulletsRate.text = PlayerPrefs.GetInt("S1Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S1R") + "/5";
                    // The open detail panel is refreshed the same way as for rifles, including
                    // OnBurst if the burst panel happens to be open.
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
                    break;
                // 32A is sniper 2, index 7. Its left arrow is always shown, and its right arrow
                // follows "sniper3".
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
                    // Equipped status here is index 7 in either weapon slot.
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
                    // These cap checks and bars use the S2 key family.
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
                    burstRate.text = "1/1"; ;
                    bulletsRate.text = PlayerPrefs.GetInt("S2Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S2R") + "/5";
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
                    break;
                // ksr-29 is sniper 3, index 8. The right arrow follows "sniper4" and the left
                // arrow follows "sniper2".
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
                    // Equipped status here is index 8 in either weapon slot.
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
                    // These cap checks and bars use the S3 key family. For example, S3Bu = 2 gives
                    // a bullets bar of 0.4 and the text "2/5".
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
                    burstRate.text = "1/1"; ;
                    bulletsRate.text = PlayerPrefs.GetInt("S3Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S3R") + "/5";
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
                    break;
                // dragunov is sniper 4, index 9. The right arrow follows "sniper5" and the left
                // arrow follows "sniper3".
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
                    // Equipped status here is index 9 in either weapon slot.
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
                    // These cap checks and bars use the S4 key family.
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
                    burstRate.text = "1/1"; ;
                    bulletsRate.text = PlayerPrefs.GetInt("S4Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S4R") + "/5";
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
                    break;
                // msr-Elite is the last sniper and index 10, so the right arrow is always hidden
                // here. The left arrow follows "sniper4".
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
                    // Equipped status here is index 10 in either weapon slot.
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
                    // These cap checks and bars use the S5 key family.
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
                    burstRate.text = "1/1"; ;
                    bulletsRate.text = PlayerPrefs.GetInt("S5Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S5R") + "/5";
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
                    break;
            }
        }
        else
        {
            // When isBought() is false, only the right arrow is hidden. The labels, bars and
            // buttons keep whatever they last showed, while the saved index has already moved
            // forward.
            right.SetActive(false);
        }
    }
    /// <summary>
    /// Back-button handler. It closes the upgrade panel and returns to one of two screens, chosen
    /// by a saved flag.
    /// </summary>
    public void OnBack()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);

        // A "MissionUp" value of exactly 1 routes back to the mission panel. Any other value,
        // including a missing key that reads 0, goes to the weapon buy panel instead.
        if (PlayerPrefs.GetInt("MissionUp") == 1)
        {
            // The flag is set to -1 before switching panels, so it is consumed. The next back
            // press goes to the buy panel unless something sets the flag to 1 again.
            PlayerPrefs.SetInt("MissionUp", -1);
            mission.SetActive(true);
            weaponUpPanel.SetActive(false);
        }
        else
        {
            weaponUpPanel.SetActive(false);
            weaponBuyPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Opens the cash purchase popup. An ad banner may be requested first.
    /// </summary>
    public void CashBuy()
    {
        // Only an "ADSUNLOCK" value of exactly 1 suppresses the banner. A missing key reads 0, so
        // by default a banner is requested each time this runs.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            // The banner request asks the Admob plugin for a standard-size banner at the bottom
            // center, with a zero offset and the name "defaultBanner".
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);

        cashBuy.SetActive(true);
    }
    /// <summary>
    /// Opens the gold purchase popup. It uses the same ad check and click sound as CashBuy and
    /// differs only in the panel it activates.
    /// </summary>
    public void GoldBuy()
    {
        // The banner is skipped only when "ADSUNLOCK" is 1, as in CashBuy.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        goldBuy.SetActive(true);
    }
    /// <summary>
    /// Opens the energy purchase popup. It uses the same banner condition and sound as the other
    /// two Buy handlers.
    /// </summary>
    public void EnergyBuy()
    {
        // A missing or non-1 "ADSUNLOCK" value leads to the banner request.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound); 
        energyBuy.SetActive(true);
    }

    public void OnCashAd()
    {
    }
}
