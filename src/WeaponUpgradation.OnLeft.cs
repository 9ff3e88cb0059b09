/*
 * Handles a left-arrow press on the weapon upgrade screen. It moves the weapon index stored under
 * the PlayerPrefs key "Rifle" down by one. When isBought() allows it, it then redraws every widget
 * for the new gun from PlayerPrefs. Indices 1–5 are rifles, whose stats use the keys "R{n}D",
 * "R{n}B", "R{n}Bu" and "R{n}R"; indices 6–10 are snipers, whose keys are numbered n−5 under "S".
 * Every case runs the same steps in the same order: labels, arrows, equip buttons, max-level
 * checks, bars and fraction texts, and finally the handler of whichever detail panel is open.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour
{
    /// <summary>
    /// Runs once per press and works only through side effects on PlayerPrefs and the class's UI
    /// fields. The new index is saved to PlayerPrefs before anything is drawn. Any later read of
    /// "Rifle" therefore sees the new gun, even when the display branch below is skipped.
    /// </summary>
    public void OnLeft()
    {
        // The click uses the AudioSource attached to cam, so that object must carry one. If it
        // does not, GetComponent yields null and this line throws before any index change is
        // saved.
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // Both flags go back to the "can buy" state first. The per-stat checks in each case only
        // ever switch towards fullyUpgraded. Without this reset, a maxed gun shown earlier would
        // leave fullyUpgraded showing for the next gun.
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);

        // The index is read back from PlayerPrefs instead of relying on the field's current value,
        // so the field and the stored value match again on every press. Example: a stored 3
        // becomes 2, and case 2 (ak47) is drawn.
        gunNumber = PlayerPrefs.GetInt("Rifle");
        // The decrement has no condition. From 1 it gives 0, and there is no default label, so any
        // index outside 1–10 matches no case. In that case only the resets above, the saved index
        // and the bought flag change.
        gunNumber--;
        // This is saved before isBought() is called, so the lowered index persists even if the
        // else branch runs instead of the switch.
        PlayerPrefs.SetInt("Rifle", gunNumber);
       
        // Only this branch updates labels, bars and buttons. If isBought() returns false, the else
        // branch just hides the left arrow, and the previous gun's name, bars and texts stay on
        // screen.
        if (isBought())
        {
            // bought is cleared before drawing, and nothing later in this method sets it back to
            // true.
            bought = false;
            // Each sniper case k reads stat keys numbered k−5. For example, case 8 reads "S3D",
            // "S3Bu" and "S3R", while case 3 reads the rifle keys "R3D" through "R3R".
            switch (gunNumber)
            {

                // First rifle: the left arrow is always hidden here. The right arrow appears only
                // when the next rifle's flag "rifle2" equals 1.
                case 1:
                    GunName.text = "mp5"; //mp5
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

                    // The case number also serves as the equip id. The gun counts as equipped when
                    // either the "PrimaryWeapon" or the "SecondaryWeapon" pref equals 1. equiped
                    // and equip are always set to opposite states, so exactly one of them shows.
                    if(PlayerPrefs.GetInt("PrimaryWeapon")==1 || PlayerPrefs.GetInt("SecondaryWeapon")==1)
                    {
                        equiped.SetActive(true);
                        equip.SetActive(false);
                    }
                    else
                    {
                        equiped.SetActive(false);
                        equip.SetActive(true);
                    }

                    // The four max checks are separate ifs, not an else-if chain. Any one maxed
                    // stat is enough to hide buyUpgrade and show fullyUpgraded, and each maxed
                    // stat also hides its own can* object. Damage, bullets and range cap at 5;
                    // burst caps at 1.
                    if (PlayerPrefs.GetInt("R1D") == 5)
                    {
                        buyUpgrade.SetActive(false);
                        fullyUpgraded.SetActive(true);
                        canDamage.SetActive(false);
                    }
                    // Burst has a single upgrade step, so a stored value of 1 is already its cap.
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
                    // Each bar is filled in fifths. A stored "R1D" of 3 gives 3 × 0.2 = 0.6, and 5
                    // gives a full bar of 1.0. Image.fillAmount clamps to 0..1, so a stored value
                    // above 5 still shows as a full bar.
                    damageBar.fillAmount = PlayerPrefs.GetInt("R1D") * 0.2f;
                    // Burst has only two states, so multiplying by 1 turns 0 into an empty bar and
                    // 1 into a full one.
                    burstBar.fillAmount = PlayerPrefs.GetInt("R1B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R1Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R1R") * 0.2f;

                    // Each text shows the stored level over its cap. A damage level of 3 reads
                    // "3/5", and a burst level of 1 reads "1/1".
                    damageRate.text = PlayerPrefs.GetInt("R1D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R1B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R1Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R1R") + "/5";

                    // Only the first open panel, checked in the order burst, damage, bullets,
                    // range, gets its handler called. If all four panels are closed, no handler
                    // runs. These calls come after the bars and texts, so each handler runs with
                    // gunNumber already set to the new gun.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // Second rifle: the left arrow is shown without checking any flag. From case 3
                // onward, the left arrow depends on the previous gun's flag instead. The right
                // arrow follows "rifle3".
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

                    // The labels are set after the arrows here, the reverse of the other cases.
                    // This order has no effect, because the two sets of writes touch different
                    // objects.
                    gunType.text = "Assualt";
                    GunName.text = "ak47"; //ak47
                    // The gun counts as equipped when either slot pref holds 2, the id of this
                    // case.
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

                    // These are the same independent max checks as in case 1, reading the "R2"
                    // keys.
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
                    // Example: if "R2Bu" holds 2, bulletsBar fills to 0.4 and bulletsRate below
                    // reads "2/5".
                    damageBar.fillAmount = PlayerPrefs.GetInt("R2D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R2B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R2Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R2R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("R2D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R2B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R2Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R2R") + "/5";

                    // The panel dispatch is the same as in case 1. If no panel is open, only the
                    // widgets above change.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // Cases 3 and 4 set each arrow from its own flag: the right arrow from the next
                // gun's flag, the left arrow from the previous gun's flag. Either arrow can
                // therefore be hidden without affecting the other.
                case 3:
                    GunName.text = "m4"; //m4
                    gunType.text = "Assualt";

                    // The right arrow follows "rifle4", the flag for the gun at index 4.
                    if (PlayerPrefs.GetInt("rifle4") == 1)
                    {
                        right.SetActive(true);
                       
                    }

                    else
                    {
                        right.SetActive(false);

                    }
                     // The left arrow follows "rifle2", the flag for index 2. A 0 there hides this
                     // arrow even though a case for index 2 exists.
                     if (PlayerPrefs.GetInt("rifle2") == 1)
                    {
                        left.SetActive(true);

                    }

                    else
                    {
                        left.SetActive(false);

                    }

                    // The gun counts as equipped when either slot pref holds 3.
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

                    // These checks use the "R3" keys. For example, "R3D" at 5 hides canDamage and
                    // switches to fullyUpgraded, whatever the other three stats hold.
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
                    // A stored 1 in "R3D" gives damageBar 0.2; a burst level of 0 leaves burstBar
                    // empty.
                    damageBar.fillAmount = PlayerPrefs.GetInt("R3D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R3B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R3Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R3R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("R3D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R3B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R3Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R3R") + "/5";

                    // The same first-open-panel dispatch, now run for the m4.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // The right arrow follows "rifle5" and the left arrow follows "rifle3", again one
                // flag per side.
                case 4:
                    GunName.text = "c46"; //c46
                    gunType.text = "Assualt";

                    // "rifle5" belongs to the last rifle, whose own case never shows a right
                    // arrow.
                    if (PlayerPrefs.GetInt("rifle5") == 1)
                    {
                        right.SetActive(true);
                        
                    }

                    else
                    {
                        right.SetActive(false);
                        
                    }

                    // The left arrow depends on "rifle3", the gun one index lower than this case.
                    if (PlayerPrefs.GetInt("rifle3") == 1)
                    {
                        left.SetActive(true);
                    }

                    else
                    {
                        left.SetActive(false);
                    }

                    // The gun counts as equipped when either slot pref holds 4.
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

                    // These are the max checks for the "R4" keys. Damage, bullets and range are
                    // compared with 5, and burst with 1.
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
                    // Example: if "R4R" holds 5, rangeBar fills to 1.0, rangeRate reads "5/5", and
                    // canRange was already hidden above.
                    damageBar.fillAmount = PlayerPrefs.GetInt("R4D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R4B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R4Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R4R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("R4D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R4B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R4Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R4R") + "/5";

                    // The dispatch order matters when several panels are active, because burstP is
                    // tested first.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // Last rifle: the right arrow is hidden without any check, and the left arrow
                // follows "rifle4".
                case 5:
                    GunName.text = "mk16"; //mk16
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

                    // The gun counts as equipped when either slot pref holds 5.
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

                    // These are the max checks for the "R5" keys. Several stats can be maxed at
                    // once, and each hides its own can* object.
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
                    // The bars use the same fifths scaling, reading "R5D", "R5B", "R5Bu" and
                    // "R5R".
                    damageBar.fillAmount = PlayerPrefs.GetInt("R5D") * 0.2f;
                    burstBar.fillAmount = PlayerPrefs.GetInt("R5B") * 1f;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("R5Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("R5R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("R5D") + "/5";
                    burstRate.text = PlayerPrefs.GetInt("R5B") + "/1";
                    bulletsRate.text = PlayerPrefs.GetInt("R5Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("R5R") + "/5";

                    // Same panel dispatch, run after the mk16 values are in place.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // First sniper. Its arrows mirror case 1 but use the sniper flags: left is hidden,
                // and right follows "sniper2". The stat keys restart at "S1" here.
                case 6:
                    GunName.text = "AS50"; //as50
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

                    // Snipers have no burst upgrade. canBurst is hidden, no "S…B" key is read, and
                    // the burst bar and text are fixed at full and "1/1" below. Burst therefore
                    // never triggers fullyUpgraded for a sniper.
                    canBurst.SetActive(false);

                    // The gun counts as equipped when either slot pref holds 6. Sniper ids
                    // continue the rifle numbering rather than restarting at 1.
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

                    // There are three max checks here instead of four. Any one of "S1D", "S1Bu" or
                    // "S1R" reaching 5 switches to fullyUpgraded.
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
                    
                    // Example: "S1D" at 4 gives damageBar 0.8 and a damage text of "4/5".
                    damageBar.fillAmount = PlayerPrefs.GetInt("S1D") * 0.2f;
                    // The burst bar is forced to full for this sniper, matching the fixed "1/1"
                    // text.
                    burstBar.fillAmount = 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S1Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S1R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S1D") + "/5";
                    burstRate.text =  "1/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S1Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S1R") + "/5";

                    // The dispatch still tests burstP first, so an open burst panel gets OnBurst
                    // even for a sniper.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // Second sniper, mirroring case 2: the left arrow shows without a check, and the
                // right arrow follows "sniper3".
                case 7:
                    GunName.text = "32A"; //32a 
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

                    // Hidden for the same reason as in case 6: this sniper case reads no burst
                    // key.
                    canBurst.SetActive(false);

                    // The gun counts as equipped when either slot pref holds 7.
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

                    // These checks use the "S2" keys; case 7 minus 5 gives 2.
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
                    

                    // Example: "S2Bu" at 5 fills bulletsBar to 1.0, and canBullets was hidden
                    // above.
                    damageBar.fillAmount = PlayerPrefs.GetInt("S2D") * 0.2f;
                    burstBar.fillAmount = 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S2Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S2R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S2D") + "/5";
                    burstRate.text = "1/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S2Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S2R") + "/5";

                    // Same dispatch as in the rifle cases.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // Middle sniper: the right arrow follows "sniper4" and the left arrow follows
                // "sniper2", like the rifle pattern of cases 3 and 4.
                case 8:
                    GunName.text = "ksr-29"; //ksr-29
                    gunType.text = "Sniper";

                    if (PlayerPrefs.GetInt("sniper4") == 1)
                    {
                        right.SetActive(true);

                    }

                    else
                    {
                        right.SetActive(false);

                    }
                    // The left arrow depends on "sniper2", one sniper index below the "S3" stats
                    // this case reads.
                    if (PlayerPrefs.GetInt("sniper2") == 1)
                    {
                        left.SetActive(true);
                    }

                    else
                    {
                        left.SetActive(false);
                    }

                    // canBurst is turned off again, because this method has no line that turns it
                    // back on.
                    canBurst.SetActive(false);

                    // The gun counts as equipped when either slot pref holds 8.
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

                    // These checks use the "S3" keys; case 8 minus 5 gives 3.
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

                    // Damage, bullets and range are scaled by 0.2, and burst is fixed at full.
                    damageBar.fillAmount = PlayerPrefs.GetInt("S3D") * 0.2f;
                    burstBar.fillAmount = 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S3Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S3R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S3D") + "/5";
                    burstRate.text = "1/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S3Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S3R") + "/5";

                    // Same dispatch, run for the ksr-29.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // The right arrow follows "sniper5" and the left arrow follows "sniper3", one flag
                // per side.
                case 9:
                    GunName.text = "dragunov"; //dragunov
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

                    // Burst stays hidden for this sniper as well.
                    canBurst.SetActive(false);

                    // The gun counts as equipped when either slot pref holds 9.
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

                    // These checks use the "S4" keys; case 9 minus 5 gives 4.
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
                    // Example: "S4R" at 2 gives rangeBar 0.4 and a range text of "2/5".
                    damageBar.fillAmount = PlayerPrefs.GetInt("S4D") * 0.2f;
                    burstBar.fillAmount = 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S4Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S4R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S4D") + "/5";
                    burstRate.text = "1/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S4Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S4R") + "/5";

                    // Same dispatch, run for the dragunov.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

                // Last sniper, mirroring case 5: the right arrow is hidden without a check, and
                // the left arrow follows "sniper4".
                case 10:
                    GunName.text = "msr-Elite"; //msr-elite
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

                    // Burst is hidden as in the other sniper cases.
                    canBurst.SetActive(false);

                    // The gun counts as equipped when either slot pref holds 10, the highest id
                    // this switch handles.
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

                    // These checks use the "S5" keys; case 10 minus 5 gives 5.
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
                    // The bars are filled from "S5D", "S5Bu" and "S5R", each scaled by 0.2.
                    damageBar.fillAmount = PlayerPrefs.GetInt("S5D") * 0.2f;
                    burstBar.fillAmount = 1;
                    bulletsBar.fillAmount = PlayerPrefs.GetInt("S5Bu") * 0.2f;
                    rangeBar.fillAmount = PlayerPrefs.GetInt("S5R") * 0.2f;

                    damageRate.text = PlayerPrefs.GetInt("S5D") + "/5";
                    burstRate.text = "1/1";
                    bulletsRate.text = PlayerPrefs.GetInt("S5Bu") + "/5";
                    rangeRate.text = PlayerPrefs.GetInt("S5R") + "/5";

                    // Same dispatch, run for the msr-Elite.
                    if (burstP.activeInHierarchy == true)
                    {
                        OnBurst();
                    }
                    else if (damageP.activeInHierarchy == true)
                    {
                        OnDamage();
                    }
                    else if (bulletsP.activeInHierarchy == true)
                    {
                        OnBullets();
                    }
                    else if (rangeP.activeInHierarchy == true)
                    {
                        OnRange();
                    }
                    break;

            }
        }
        else
        {
            //NO LEFT
            left.SetActive(false);
            

        }
    }
    
    }
