/*
 * Shows the bullets upgrade tab of the weapon upgrade screen and fills in the price of the next
 * bullets upgrade for whichever weapon is selected. It reads the selected weapon number from the
 * PlayerPrefs key "Rifle" and, for numbers 1 to 10, reads that weapon's own bullets level from a
 * separate key: R1Bu to R5Bu for 1 to 5, and S1Bu to S5Bu for 6 to 10. Levels 0 to 2 are priced in
 * cash and levels 3 and 4 in gold; any other level shows the fully upgraded state instead of a
 * price. The method works only through the class's panel, button and label fields and the
 * bulletsSelect flag, and resets the buy and fully-upgraded widgets before the switch so that each
 * branch only has to override them.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour
{

    /// <summary>
    /// Switches the screen to the bullets tab and sets the price widgets from saved progress. It
    /// reads PlayerPrefs and never writes to it, so calling it repeatedly just redraws the same
    /// state until something else changes the saved level.
    /// </summary>
    public void OnBullets()
    {
        // Exactly one of the four stat panels is left active, so the tab switch is exclusive
        // whichever panel was showing before.
        bulletsP.SetActive(true);
        damageP.SetActive(false);
        burstP.SetActive(false);
        rangeP.SetActive(false);

        // Marks the bullets tab as the current selection; nothing in this method clears the flag
        // again.
        bulletsSelect = true;
        // These two are reset before the switch so a weapon that still has levels left always
        // shows the buy button, even if a fully upgraded weapon was displayed just before; only
        // the final else branch of each case hides the button again.
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);

        ////////////////////////////////////// BULLETS /////////////////////////////////////////
        switch (PlayerPrefs.GetInt("Rifle"))
        {
            // Weapon 1 prices by level: 0 costs 300 cash, 1 costs 600, 2 costs 900, 3 costs 30
            // gold, 4 costs 40 gold. For example, with R1Bu saved as 2, the third branch runs and
            // cashRate reads "900" while the gold widgets are hidden.
            case 1:
                // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a weapon with no
                // stored bullets progress falls into this first branch and shows the level-0
                // price. Each else-if below reads the key again, and the value cannot change
                // between those reads within this method.
                if (PlayerPrefs.GetInt("R1Bu") == 0)
                {
                    // Cash-priced levels show the cash icon and cash label and hide both gold
                    // widgets, so only one currency is visible at a time.
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    // Only the label of the visible currency is written; the hidden label keeps
                    // whatever text it had before.
                    cashRate.text = 300.ToString();
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 3)
                {
                    // From level 3 the price moves to gold: the four visibility calls are the
                    // mirror image of the cash branches, and goldRate receives the amount.
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 30.ToString();
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else
                {
                    // Reached for any saved level other than 0 to 4, including 5 and above or a
                    // negative value. The buy button is swapped for the fully-upgraded marker, and
                    // the currency icons and labels are left as they were.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                // Each case ends with break because C# does not allow falling through from one
                // non-empty case into the next.
                break;


            // Weapon 2 prices by level: 0 costs 400 cash, 1 costs 700, 2 costs 1000, 3 costs 40
            // gold, 4 costs 60 gold; the key read is R2Bu.
            case 2:
                // As in every case, only the key for the selected weapon is read, so the levels of
                // other weapons have no effect on what this tab shows.
                if (PlayerPrefs.GetInt("R2Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 400.ToString();
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else
                {
                    // Any level outside 0 to 4 hides the buy button here, just as in the other
                    // cases.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }


                break;


            // Weapon 3 prices by level: 0 costs 500 cash, 1 costs 900, 2 costs 1200, 3 costs 50
            // gold, 4 costs 70 gold; the key read is R3Bu.
            case 3:
                if (PlayerPrefs.GetInt("R3Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 500.ToString();
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 3)
                {
                    // For example, with R3Bu saved as 3, this branch turns on the gold icon and
                    // label, turns off the cash pair, and goldRate reads "50".
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 50.ToString();
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 70.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // Weapon 4 prices by level: 0 costs 600 cash, 1 costs 1000, 2 costs 1400, 3 costs 60
            // gold, 4 costs 80 gold; the key read is R4Bu.
            case 4:
                if (PlayerPrefs.GetInt("R4Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1400.ToString();
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 80.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // Weapon 5 prices by level: 0 costs 700 cash, 1 costs 1200, 2 costs 1500, 3 costs 70
            // gold, 4 costs 100 gold; the key read is R5Bu. It is the highest-priced tier among
            // the ten cases.
            case 5:
                if (PlayerPrefs.GetInt("R5Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1500.ToString();
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 70.ToString();
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    // The int-to-string conversion has no format argument, so amounts are shown as
                    // plain digits, such as "100" here or "1500" above, without group separators.
                    goldRate.text = 100.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // From this case on, the keys switch to the S series, but the price table repeats
            // cases 1 to 5 exactly: case 6 with S1Bu uses the same 300, 600, 900 cash and 30, 40
            // gold as case 1. Changing a price for one weapon does not change its counterpart in
            // the other series, because each case has its own literals.
            case 6:
                // S1Bu is a separate key from R1Bu, so weapons 1 and 6 are upgraded and priced
                // independently even though their amounts match.
                if (PlayerPrefs.GetInt("S1Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 300.ToString();
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 30.ToString();
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // Weapon 7 reads S2Bu and repeats the case 2 prices: 400, 700 and 1000 cash, then 40
            // and 60 gold.
            case 7:
                if (PlayerPrefs.GetInt("S2Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 400.ToString();
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true); 
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // Weapon 8 reads S3Bu and repeats the case 3 prices: 500, 900 and 1200 cash, then 50
            // and 70 gold.
            case 8:
                if (PlayerPrefs.GetInt("S3Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 500.ToString();
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 50.ToString();
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 70.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // Weapon 9 reads S4Bu and repeats the case 4 prices: 600, 1000 and 1400 cash, then 60
            // and 80 gold.
            case 9:
                if (PlayerPrefs.GetInt("S4Bu") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1400.ToString();
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 80.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                break;


            // Weapon 10 reads S5Bu and repeats the case 5 prices: 700, 1200 and 1500 cash, then 70
            // and 100 gold.
            case 10:
                if (PlayerPrefs.GetInt("S5Bu") == 0)
                {
                    // For example, with S5Bu never saved, GetInt returns 0 and this branch shows
                    // the cash widgets with cashRate set to "700".
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 1)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1500.ToString();
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 70.ToString();
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 100.ToString();
                }
                else
                {
                    // Same fully-upgraded handling as the other nine cases: any S5Bu value outside
                    // 0 to 4 shows the marker in place of the buy button.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);


                }

                // A "Rifle" value outside 1 to 10, including 0 when the key was never saved,
                // matches no case. In that situation only the tab panels, the bulletsSelect flag
                // and the buy and fully-upgraded reset above take effect, and the currency icons
                // and price labels keep whatever they showed before.
                break;


        }

    }



}
