/*
 * Sets up the range tab of a weapon upgrade screen. OnRange shows the range panel and hides the
 * three other stat panels. It then reads the saved weapon selection under the PlayerPrefs key
 * "Rifle" and that weapon's saved range level. From these it picks the price text and whether the
 * gold or the cash widgets are shown, or it switches the buy button to the fully upgraded marker.
 * waitParticle is a separate coroutine that hides particleEffect after a short delay; like any
 * Unity IEnumerator, it only runs when passed to StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour
{
    /// <summary>
    /// Reads persistent state and writes only to UI objects and the rangeSelect field; it never
    /// changes PlayerPrefs, so calling it repeatedly just redraws the same view. Ten selection
    /// values are handled: 1 to 5 read keys R1R to R5R, and 6 to 10 read S1R to S5R. For each,
    /// levels 0 to 2 show a cash price, levels 3 and 4 show a gold price, and any other level shows
    /// the fully upgraded state.
    /// </summary>
    public void OnRange()
    {
        // Exactly one of the four stat panels is left active, so the range tab replaces whichever
        // panel was showing before, whatever the earlier state.
        rangeP.SetActive(true);
        damageP.SetActive(false);
        burstP.SetActive(false);
        bulletsP.SetActive(false);

        // Marks range as the selected stat; nothing in this method ever sets it back to false.
        rangeSelect = true;

        // The buy-or-maxed pair is reset to the buy state before the level check, so only the
        // fully upgraded branches need to flip it. Without this reset, a maxed marker left from a
        // previously viewed weapon or stat would stay visible over a weapon that can still be
        // upgraded.
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);
        // PlayerPrefs.GetInt returns 0 for a missing key, and no case handles 0 or values outside
        // 1 to 10. In that situation none of the currency widgets or price texts are touched, so
        // they keep whatever they showed last while the buy button stays active.
        switch (PlayerPrefs.GetInt("Rifle"))
        {
            // A weapon whose level key has never been saved reads as level 0 and so shows the
            // first cash price. Example: no R1R entry gives 0, and the label shows 300 in cash.
            case 1:
                // Each else-if branch calls GetInt again on the same key. The result cannot change
                // between these reads within this method, so the chain behaves like a single
                // lookup compared against 0 to 4.
                if (PlayerPrefs.GetInt("R1R") == 0)
                {
                    // Cash tier: the cash icon and cash label are shown and both gold counterparts
                    // are hidden. This keeps exactly one currency visible, so the label text and
                    // the icon always agree.
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    // The price is written as the plain integer text; int.ToString gives no group
                    // separators, so 1000 and above appear as digits only. Example: R1R saved as 2
                    // skips the first two comparisons and sets the label to 900.
                    cashRate.text = 300.ToString();
                }
                else if (PlayerPrefs.GetInt("R1R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("R1R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("R1R") == 3)
                {
                    // From level 3 the currency switches to gold, and the gold prices are far
                    // smaller numbers than the cash ones. Example: R1R at 3 shows 30 gold, and at
                    // 4 shows 40 gold.
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 30.ToString();
                }
                else if (PlayerPrefs.GetInt("R1R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else
                {
                    // Reached for level 5 and above, and also for any negative saved value, since
                    // only 0 to 4 match the branches before it. Both cases show the maxed marker
                    // instead of a price, and the price labels keep their previous text.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;
            // The second selection follows the same three cash tiers and two gold tiers, priced
            // 400, 700 and 1000 cash, then 40 and 60 gold.
            case 2:
                if (PlayerPrefs.GetInt("R2R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 400.ToString();
                }
                else if (PlayerPrefs.GetInt("R2R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("R2R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("R2R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else if (PlayerPrefs.GetInt("R2R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                // Each case ends with break, so exactly one weapon's level key is consulted per
                // call.
                break;
            // The third selection costs 500, 900 and 1200 cash, then 50 and 70 gold. Example: R3R
            // at 1 shows 900 cash.
            case 3:
                if (PlayerPrefs.GetInt("R3R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 500.ToString();
                }
                else if (PlayerPrefs.GetInt("R3R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("R3R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("R3R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 50.ToString();
                }
                else if (PlayerPrefs.GetInt("R3R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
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
            // The fourth selection costs 600, 1000 and 1400 cash, then 60 and 80 gold.
            case 4:
                if (PlayerPrefs.GetInt("R4R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("R4R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("R4R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1400.ToString();
                }
                else if (PlayerPrefs.GetInt("R4R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else if (PlayerPrefs.GetInt("R4R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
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
            // The fifth selection has the highest range prices in the first group: 700, 1200 and
            // 1500 cash, then 70 and 100 gold. Example: R5R at 4 shows 100 gold, and R5R at 5
            // shows the maxed marker.
            case 5:
                if (PlayerPrefs.GetInt("R5R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("R5R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("R5R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1500.ToString();
                }
                else if (PlayerPrefs.GetInt("R5R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 70.ToString();
                }
                else if (PlayerPrefs.GetInt("R5R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 100.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;
            // Selections 6 to 10 read the S-prefixed keys, and their prices repeat those of
            // selections 1 to 5 in order. Selection 6 therefore matches selection 1 at 300, 600
            // and 900 cash, then 30 and 40 gold.
            case 6:
                if (PlayerPrefs.GetInt("S1R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 300.ToString();
                }
                else if (PlayerPrefs.GetInt("S1R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("S1R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("S1R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 30.ToString();
                }
                else if (PlayerPrefs.GetInt("S1R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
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
            // Selection 7 mirrors selection 2: 400, 700 and 1000 cash, then 40 and 60 gold, with
            // S2R as its level key.
            case 7:
                if (PlayerPrefs.GetInt("S2R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 400.ToString();
                }
                else if (PlayerPrefs.GetInt("S2R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("S2R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("S2R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 40.ToString();
                }
                else if (PlayerPrefs.GetInt("S2R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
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
            // Selection 8 mirrors selection 3: 500, 900 and 1200 cash, then 50 and 70 gold, read
            // from S3R.
            case 8:
                if (PlayerPrefs.GetInt("S3R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 500.ToString();
                }
                else if (PlayerPrefs.GetInt("S3R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("S3R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("S3R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 50.ToString();
                }
                else if (PlayerPrefs.GetInt("S3R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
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
            // Selection 9 mirrors selection 4: 600, 1000 and 1400 cash, then 60 and 80 gold, read
            // from S4R.
            case 9:
                if (PlayerPrefs.GetInt("S4R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("S4R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("S4R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1400.ToString();
                }
                else if (PlayerPrefs.GetInt("S4R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 60.ToString();
                }
                else if (PlayerPrefs.GetInt("S4R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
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
            // Selection 10 mirrors selection 5: 700, 1200 and 1500 cash, then 70 and 100 gold,
            // read from S5R. Any value above 10 matches no case and leaves the view as described
            // for the switch.
            case 10:
                if (PlayerPrefs.GetInt("S5R") == 0)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("S5R") == 1)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("S5R") == 2)
                {
                    gold.SetActive(false); cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 1500.ToString();
                }
                else if (PlayerPrefs.GetInt("S5R") == 3)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 70.ToString();
                }
                else if (PlayerPrefs.GetInt("S5R") == 4)
                {
                    gold.SetActive(true); cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);
                    goldRate.text = 100.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;
        }
    }
    /// <summary>
    /// Hides particleEffect once a fixed delay has passed after the coroutine starts. It does not
    /// activate the effect itself, so whatever starts this coroutine must have switched the effect
    /// on already for it to be visible at all. If the coroutine is started again before the delay
    /// ends, each run hides the effect independently when its own delay expires.
    /// </summary>
    IEnumerator waitParticle()
    {
        // WaitForSeconds counts scaled game time, so a Time.timeScale of 0 holds the coroutine
        // here until time resumes. Stopping the coroutine, or disabling or destroying its
        // MonoBehaviour, before the delay ends leaves the effect active.
        yield return new WaitForSeconds(0.28f);
        // Only deactivates the GameObject and does not destroy it, so the same particle object can
        // be shown again later.
        particleEffect.SetActive(false);
    }
}
