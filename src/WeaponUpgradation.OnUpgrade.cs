/*
 * Handles one press of the upgrade control for the weapon that the PlayerPrefs key "Rifle" selects
 * and for whichever stat panel is showing. It reads that panel's stored level for the weapon and
 * charges cash for the first three levels and gold for the last two. On a successful purchase it
 * raises the level by exactly one and starts the particle effect through the waitParticle
 * coroutine. When funds are short it shows cashBuy instead, and at the cap it swaps buyUpgrade for
 * fullyUpgraded. It then redraws all four bars and "level/max" labels from PlayerPrefs and finally
 * calls the active panel's own handler, so all progress lives in PlayerPrefs keys and the scene
 * objects held in this partial class's fields.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour
{
    /// <summary>
    /// Performs at most one upgrade step per call. The weapon number and the visible panel choose a
    /// PlayerPrefs level key, for example "R3Bu" for weapon 3's bullets panel. The current level
    /// picks the price and currency, and the balance is checked before anything is written, so a
    /// failed press changes no stored value. If "Rifle" holds a value outside 1 to 10, no purchase
    /// is made and no bar is redrawn, but the click sound still plays and the trailing panel
    /// handler is still called.
    /// </summary>
    public void OnUpgrade()
    {
        // The click plays before any check, so presses that fail for lack of funds or hit the cap
        // still give audio. PlayOneShot layers the clip over anything the camera's AudioSource is
        // already playing instead of replacing it.
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // Values 1 to 5 use keys prefixed "R1" to "R5", and values 6 to 10 use "S1" to "S5". A
        // missing "Rifle" key reads as 0 through GetInt, matches no branch, and leaves every bar
        // and label as it was.
        if (PlayerPrefs.GetInt("Rifle") == 1)
        {
            // The panels are tested in the order damage, burst, bullets, range, and only the first
            // active one is acted on. If two panels were active together, only the damage upgrade
            // would be bought. Each panel has its own per-weapon key suffix: D, B, Bu and R.
            if (damageP.activeInHierarchy)
            {
                // Each branch matches the current level exactly, so a stat climbs 0→1→2→3→4→5 one
                // press at a time. For weapon 1 damage the steps cost 300, 600 and 900 cash, then
                // 30 and 40 gold, which totals 1800 cash and 70 gold from 0 to 5. A missing key
                // reads as 0, so a fresh save starts at the first tier.
                if (PlayerPrefs.GetInt("R1D") == 0)
                {
                    // The check uses >=, so a balance exactly equal to the price is enough: 300
                    // cash against a 300 price leaves 0. The deduction runs only after the check
                    // passes, so this path never drives cash below zero.
                    if (PlayerPrefs.GetInt("cash") >= 300)
                    {
                        // The balance is read again for the subtraction. Nothing writes "cash"
                        // between the check and this read, so it is the same value that was just
                        // compared.
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
                        PlayerPrefs.SetInt("R1D", 1);
                        // Every successful purchase in this method does the same four things:
                        // deduct the price, store the new level, switch particleEffect on and
                        // start waitParticle. Nothing in this method switches particleEffect off
                        // again.
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                    }
                    else
                    {
                        // On a shortfall neither the balance nor the level is touched, so pressing
                        // again after the balance has grown retries the same tier. The same
                        // cashBuy object is shown for gold shortfalls further down.
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1D") == 1)
                {
                    // Level 1 to 2 costs 600 cash. For example, a balance of 650 drops to 50, and
                    // the damage bar redrawn below reads 2 × 0.2 = 0.4.
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        PlayerPrefs.SetInt("R1D", 2);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1D") == 2)
                {
                    // 900 cash is the third and last cash tier for weapon 1. After it the level is
                    // 3 and the next press is priced in gold.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        PlayerPrefs.SetInt("R1D", 3);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1D") == 3)
                {
                    // From level 3 the currency switches to gold, here 30. A player holding 10000
                    // cash but only 20 gold still gets cashBuy, because cash is not checked at
                    // this tier.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        PlayerPrefs.SetInt("R1D", 4);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                    }
                    else
                    {
                        // This else is reached only for a gold shortfall at level 3. Because gold
                        // is not deducted, the level stays at 3.
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1D") == 4)
                {
                    // The fifth and final tier costs 40 gold. Success here takes the level to 5,
                    // the value that every later press sends to the capped branch.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        PlayerPrefs.SetInt("R1D", 5);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        // canDamage is switched off only in the press that reaches level 5. Once
                        // the level is 5, later presses go to the else below, which does not touch
                        // canDamage.
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any level other than 0 to 4 lands here, including 5, negative values and
                    // values above 5. No currency is checked or charged; the buy control is hidden
                    // and fullyUpgraded is shown.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Burst has a single level. A stored 0 buys it, and any other value is treated as
                // already complete. The price is gold only, 30 for weapon 1, and is never charged
                // in cash.
                if (PlayerPrefs.GetInt("R1B") == 0)
                {
                    // Gold is compared with >=, so exactly 30 gold buys burst and leaves 0.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        PlayerPrefs.SetInt("R1B", 1);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        // canBurst is hidden in the same press because this single purchase is
                        // also burst's last.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Reached when "R1B" is anything other than 0, normally 1 after the purchase
                    // above. The burst bar below then reads 1 × 1 = 1, completely filled.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // For weapon 1, bullets repeats the damage price ladder under its own key "R1Bu":
                // 300, 600 and 900 cash, then 30 and 40 gold. Buying bullets does not change any
                // damage value.
                if (PlayerPrefs.GetInt("R1Bu") == 0)
                {
                    // Level 0 bullets costs 300 cash. A balance of 299 fails and shows cashBuy,
                    // and the bullets bar stays at 0 × 0.2 = 0.
                    if (PlayerPrefs.GetInt("cash") >= 300)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
                        PlayerPrefs.SetInt("R1Bu", 1);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 1)
                {
                    // Level 1 to 2 costs 600 cash; for example, 1000 cash becomes 400.
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        PlayerPrefs.SetInt("R1Bu", 2);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 2)
                {
                    // In this branch and those that follow, the level is stored after the effect
                    // is started instead of before. Both steps run in the same call and depend
                    // only on the earlier balance check.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 3)
                {
                    // Gold tier for level 3 to 4, 30 gold; the cash balance plays no part here.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1Bu") == 4)
                {
                    // The last bullets tier, 40 gold, ends at level 5. A player who bought every
                    // bullets tier for weapon 1 has spent 1800 cash and 70 gold on it.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1Bu", 5);
                        // Like canDamage, canBullets is switched off only in the press that
                        // reaches the cap.
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // A press at level 5 or higher, or at a negative level, never charges; it only
                    // swaps buyUpgrade for fullyUpgraded.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range uses the same five-step ladder under key "R1R", so weapon 1 charges the
                // same amounts for damage, bullets and range.
                if (PlayerPrefs.GetInt("R1R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 300)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1R") == 1)
                {
                    // 600 cash for level 1 to 2. The level is written only after the deduction, so
                    // a shortfall leaves "R1R" at 1.
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1R") == 2)
                {
                    // 900 cash for level 2 to 3, the last cash step for range.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1R") == 3)
                {
                    // At level 3, range switches to gold: 30 gold.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R1R") == 4)
                {
                    // 40 gold completes range at level 5.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R1R", 5);
                        // canRange is switched off when range reaches its cap, the same pattern as
                        // the other three panels.
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Range at or past the cap charges nothing and only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // The bars are redrawn for all four stats, not just the active one, and this happens
            // whether the press bought, failed or hit the cap. Multiplying the level by 0.2 maps 0
            // to 5 onto 0 to 1: level 3 fills 0.6, and level 5 fills 1.0.
            damageBar.fillAmount = PlayerPrefs.GetInt("R1D") * 0.2f;
            // Burst has one level, so its bar is either empty (0 × 1) or full (1 × 1).
            burstBar.fillAmount = PlayerPrefs.GetInt("R1B") * 1f;
            // Bullets follows the same level × 0.2 scale; level 4 gives 0.8.
            bulletsBar.fillAmount = PlayerPrefs.GetInt("R1Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("R1R") * 0.2f;

            // Labels join the level with a fixed maximum, so level 3 shows "3/5". The text comes
            // straight from the stored value, so a value above 5 would show as, for example,
            // "6/5".
            damageRate.text = PlayerPrefs.GetInt("R1D") + "/5";
            // Burst's maximum is 1, so this label shows "0/1" or "1/1".
            burstRate.text = PlayerPrefs.GetInt("R1B") + "/1";
            bulletsRate.text = PlayerPrefs.GetInt("R1Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("R1R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 2)
        {
            // Weapon 2 uses keys prefixed "R2" and a steeper ladder: 400, 700 and 1000 cash, then
            // 40 and 60 gold. Upgrading one stat from 0 to 5 costs 2100 cash and 100 gold.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage for weapon 2 needs 400 cash, 100 more than weapon 1's first step.
                if (PlayerPrefs.GetInt("R2D") == 0)
                {
                    // With exactly 400 cash the check passes and the balance ends at 0.
                    if (PlayerPrefs.GetInt("cash") >= 400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2D") == 1)
                {
                    // 700 cash moves damage from 1 to 2; for example, 1500 becomes 800.
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2D") == 2)
                {
                    // 1000 cash, the most expensive cash step for weapon 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2D") == 3)
                {
                    // At level 3 the price becomes 40 gold. Cash is neither checked nor charged
                    // from here on.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2D") == 4)
                {
                    // The final 60 gold step ends at level 5 and also hides canDamage in the same
                    // press.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Weapon 2's capped damage behaves like weapon 1's: nothing is charged, and
                    // buyUpgrade is swapped for fullyUpgraded.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Weapon 2's burst costs 50 gold, against 30 for weapon 1, and is still a single
                // purchase.
                if (PlayerPrefs.GetInt("R2B") == 0)
                {
                    // A balance of 49 gold fails here and shows cashBuy, leaving "R2B" at 0.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2B", 1);
                        // canBurst is hidden as soon as burst is bought because there is no second
                        // tier.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "R2B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets for weapon 2 follows the same 400/700/1000 cash and 40/60 gold ladder as
                // its damage.
                if (PlayerPrefs.GetInt("R2Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 1)
                {
                    // 700 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 2)
                {
                    // 1000 cash for bullets 2 to 3; the next press will be priced in gold.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if(PlayerPrefs.GetInt("R2Bu") == 3)
                {
                    // 40 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2Bu") == 4)
                {
                    // 60 gold for the last bullets step, which also switches canBullets off.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Reached at level 5, or at any value outside 0 to 4.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range for weapon 2 is priced the same as its damage and bullets, under key
                // "R2R".
                if (PlayerPrefs.GetInt("R2R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2R") == 1)
                {
                    // 700 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2R") == 2)
                {
                    // 1000 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2R") == 3)
                {
                    // 40 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R2R") == 4)
                {
                    // 60 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R2R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Range at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Redraws from the "R2" keys. For example, damage 2, burst 1, bullets 0 and range 5
            // give fills of 0.4, 1, 0 and 1.0.
            damageBar.fillAmount = PlayerPrefs.GetInt("R2D") * 0.2f;
            // The burst bar is 0 or 1, because "R2B" is only ever set to 1 in this method.
            burstBar.fillAmount = PlayerPrefs.GetInt("R2B") * 1f;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("R2Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("R2R") * 0.2f;

            // The label for weapon 2 damage at level 4 reads "4/5".
            damageRate.text = PlayerPrefs.GetInt("R2D") + "/5";
            burstRate.text = PlayerPrefs.GetInt("R2B") + "/1";
            bulletsRate.text = PlayerPrefs.GetInt("R2Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("R2R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 3)
        {
            // Weapon 3 ("R3" keys) costs 500, 900 and 1200 cash, then 50 and 70 gold, so one full
            // stat costs 2600 cash and 120 gold.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage for weapon 3 needs 500 cash.
                if (PlayerPrefs.GetInt("R3D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3D") == 1)
                {
                    // 900 cash for damage 1 to 2; for example, 950 leaves 50.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3D") == 2)
                {
                    // 1200 cash for damage 2 to 3, the top cash price for weapon 3.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3D") == 3)
                {
                    // From level 3 the price is 50 gold.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3D") == 4)
                {
                    // 70 gold completes damage at level 5 and switches canDamage off.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage for weapon 3 only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Weapon 3's single burst level costs 80 gold.
                if (PlayerPrefs.GetInt("R3B") == 0)
                {
                    // With 80 gold exactly, the purchase leaves 0 gold.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3B", 1);
                        // canBurst is hidden in the same press as the purchase.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "R3B" is treated as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets for weapon 3 uses the same 500/900/1200 cash and 50/70 gold ladder.
                if (PlayerPrefs.GetInt("R3Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 1)
                {
                    // 900 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 2)
                {
                    // 1200 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 3)
                {
                    // 50 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3Bu") == 4)
                {
                    // 70 gold for the final bullets step, which also hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or beyond the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range for weapon 3 follows the same prices under "R3R".
                if (PlayerPrefs.GetInt("R3R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3R") == 1)
                {
                    // 900 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3R") == 2)
                {
                    // 1200 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3R") == 3)
                {
                    // 50 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R3R") == 4)
                {
                    // 70 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R3R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps buyUpgrade for fullyUpgraded.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars for weapon 3 come from the "R3" keys. Range at 1, for example, gives a fill of
            // 0.2.
            damageBar.fillAmount = PlayerPrefs.GetInt("R3D") * 0.2f;
            burstBar.fillAmount = PlayerPrefs.GetInt("R3B") * 1f;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("R3Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("R3R") * 0.2f;

            // Labels for weapon 3 follow the same "level/5" and "level/1" pattern.
            damageRate.text = PlayerPrefs.GetInt("R3D") + "/5";
            burstRate.text = PlayerPrefs.GetInt("R3B") + "/1";
            bulletsRate.text = PlayerPrefs.GetInt("R3Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("R3R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 4)
        {
            // Weapon 4 ("R4" keys) costs 600, 1000 and 1400 cash, then 60 and 80 gold: 3000 cash
            // and 140 gold for one stat from 0 to 5.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage for weapon 4 needs 600 cash.
                if (PlayerPrefs.GetInt("R4D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4D") == 1)
                {
                    // 1000 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4D") == 2)
                {
                    // 1400 cash for damage 2 to 3; for example, 2000 becomes 600.
                    if (PlayerPrefs.GetInt("cash") >= 1400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4D") == 3)
                {
                    // 60 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4D") == 4)
                {
                    // 80 gold for the last damage step, which also hides canDamage.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage for weapon 4 charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Weapon 4's burst is a single 120-gold purchase.
                if (PlayerPrefs.GetInt("R4B") == 0)
                {
                    // 119 gold is not enough; cashBuy is shown and "R4B" stays 0.
                    if (PlayerPrefs.GetInt("gold") >= 120)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 120);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4B", 1);
                        // canBurst is hidden as soon as burst is bought.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "R4B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets for weapon 4 uses the 600/1000/1400 cash and 60/80 gold ladder.
                if (PlayerPrefs.GetInt("R4Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 1)
                {
                    // 1000 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 2)
                {
                    // 1400 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 3)
                {
                    // 60 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4Bu") == 4)
                {
                    // 80 gold completes bullets and hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range for weapon 4 uses the same ladder under "R4R".
                if (PlayerPrefs.GetInt("R4R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4R") == 1)
                {
                    // 1000 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4R") == 2)
                {
                    // 1400 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4R") == 3)
                {
                    // 60 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R4R") == 4)
                {
                    // 80 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R4R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars for weapon 4 come from the "R4" keys, with each damage, bullets or range level
            // worth 0.2 of a bar.
            damageBar.fillAmount = PlayerPrefs.GetInt("R4D") * 0.2f;
            burstBar.fillAmount = PlayerPrefs.GetInt("R4B") * 1f;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("R4Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("R4R") * 0.2f;

            // Labels for weapon 4 show levels such as "5/5" or "1/1".
            damageRate.text = PlayerPrefs.GetInt("R4D") + "/5";
            burstRate.text = PlayerPrefs.GetInt("R4B") + "/1";
            bulletsRate.text = PlayerPrefs.GetInt("R4Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("R4R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 5)
        {
            // Weapon 5 ("R5" keys) has the highest prices among the R weapons: 700, 1200 and 1500
            // cash, then 70 and 100 gold, so one full stat costs 3400 cash and 170 gold.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage for weapon 5 needs 700 cash.
                if (PlayerPrefs.GetInt("R5D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5D") == 1)
                {
                    // 1200 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5D") == 2)
                {
                    // 1500 cash for damage 2 to 3; for example, 1500 leaves 0.
                    if (PlayerPrefs.GetInt("cash") >= 1500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5D") == 3)
                {
                    // 70 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5D") == 4)
                {
                    // 100 gold for the last damage step, which also hides canDamage.
                    if (PlayerPrefs.GetInt("gold") >= 100)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage for weapon 5 charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Weapon 5's burst is a single 150-gold purchase, the highest burst price among
                // the R weapons.
                if (PlayerPrefs.GetInt("R5B") == 0)
                {
                    if (PlayerPrefs.GetInt("gold") >= 150)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 150);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5B", 1);
                        // canBurst is hidden as soon as burst is bought.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "R5B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets for weapon 5 uses the 700/1200/1500 cash and 70/100 gold ladder.
                if (PlayerPrefs.GetInt("R5Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 1)
                {
                    // 1200 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 2)
                {
                    // 1500 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 3)
                {
                    // 70 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5Bu") == 4)
                {
                    // 100 gold completes bullets and hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 100)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range for weapon 5 uses the same ladder under "R5R".
                if (PlayerPrefs.GetInt("R5R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5R") == 1)
                {
                    // 1200 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5R") == 2)
                {
                    // 1500 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5R") == 3)
                {
                    // 70 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("R5R") == 4)
                {
                    // 100 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 100)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("R5R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars for weapon 5 are drawn from the "R5" keys.
            damageBar.fillAmount = PlayerPrefs.GetInt("R5D") * 0.2f;
            burstBar.fillAmount = PlayerPrefs.GetInt("R5B") * 1f;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("R5Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("R5R") * 0.2f;

            // Labels for weapon 5 are built the same way as for the other R weapons.
            damageRate.text = PlayerPrefs.GetInt("R5D") + "/5";
            burstRate.text = PlayerPrefs.GetInt("R5B") + "/1";
            bulletsRate.text = PlayerPrefs.GetInt("R5Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("R5R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 6)
        {
            // "Rifle" value 6 uses "S1" keys and repeats weapon 1's damage, bullets and range
            // prices: 300, 600 and 900 cash, then 30 and 40 gold. Its burst is a 30-gold single
            // purchase.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage for this weapon needs 300 cash.
                if (PlayerPrefs.GetInt("S1D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 300)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1D") == 1)
                {
                    // 600 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1D") == 2)
                {
                    // 900 cash for damage 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1D") == 3)
                {
                    // 30 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1D") == 4)
                {
                    // 40 gold completes damage and hides canDamage.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Burst for this weapon still stores "S1B" and charges 30 gold. The bar and label
                // below do not read that key.
                if (PlayerPrefs.GetInt("S1B") == 0)
                {
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1B", 1);
                        // canBurst is hidden as soon as burst is bought.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "S1B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets uses the same 300/600/900 cash and 30/40 gold ladder under "S1Bu".
                if (PlayerPrefs.GetInt("S1Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 300)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 1)
                {
                    // 600 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 2)
                {
                    // 900 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 3)
                {
                    // 30 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1Bu") == 4)
                {
                    // 40 gold completes bullets and hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range uses the same ladder under "S1R".
                if (PlayerPrefs.GetInt("S1R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 300)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 300);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1R") == 1)
                {
                    // 600 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1R") == 2)
                {
                    // 900 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1R") == 3)
                {
                    // 30 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S1R") == 4)
                {
                    // 40 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S1R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Damage, bullets and range bars for the S weapons use the same level × 0.2 scale as
            // the R weapons.
            damageBar.fillAmount = PlayerPrefs.GetInt("S1D") * 0.2f;
            // For every S weapon the burst bar is set to full, whatever "S1B" holds, so buying
            // burst here does not change the bar.
            burstBar.fillAmount = 1;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("S1Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("S1R") * 0.2f;

            damageRate.text = PlayerPrefs.GetInt("S1D") + "/5";
            // The burst label is fixed at "1/1" for the S weapons, matching the full bar above.
            burstRate.text = "1/1";
            bulletsRate.text = PlayerPrefs.GetInt("S1Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("S1R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 7)
        {
            // "Rifle" value 7 uses "S2" keys with weapon 2's ladder: 400, 700 and 1000 cash, then
            // 40 and 60 gold. Its burst costs 30 gold instead of weapon 2's 50.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage needs 400 cash.
                if (PlayerPrefs.GetInt("S2D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2D") == 1)
                {
                    // 700 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2D") == 2)
                {
                    // 1000 cash for damage 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2D") == 3)
                {
                    // 40 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2D") == 4)
                {
                    // 60 gold completes damage and hides canDamage.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Burst stores "S2B" for 30 gold; the display below shows burst as full
                // regardless.
                if (PlayerPrefs.GetInt("S2B") == 0)
                {
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2B", 1);
                        // canBurst is hidden as soon as burst is bought.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "S2B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets uses the 400/700/1000 cash and 40/60 gold ladder under "S2Bu".
                if (PlayerPrefs.GetInt("S2Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 1)
                {
                    // 700 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 2)
                {
                    // 1000 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 3)
                {
                    // 40 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2Bu") == 4)
                {
                    // 60 gold completes bullets and hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range uses the same ladder under "S2R".
                if (PlayerPrefs.GetInt("S2R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2R") == 1)
                {
                    // 700 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2R") == 2)
                {
                    // 1000 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2R") == 3)
                {
                    // 40 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 40)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 40);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S2R") == 4)
                {
                    // 60 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S2R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars come from the "S2" keys, with burst fixed at full.
            damageBar.fillAmount = PlayerPrefs.GetInt("S2D") * 0.2f;
            burstBar.fillAmount = 1;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("S2Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("S2R") * 0.2f;

            // Labels for "S2" follow the S pattern, with burst always "1/1".
            damageRate.text = PlayerPrefs.GetInt("S2D") + "/5";
            burstRate.text = "1/1";
            bulletsRate.text = PlayerPrefs.GetInt("S2Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("S2R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 8)
        {
            // "Rifle" value 8 uses "S3" keys with weapon 3's ladder: 500, 900 and 1200 cash, then
            // 50 and 70 gold. Its burst costs 30 gold instead of 80.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage needs 500 cash.
                if (PlayerPrefs.GetInt("S3D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3D") == 1)
                {
                    // 900 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3D") == 2)
                {
                    // 1200 cash for damage 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3D") == 3)
                {
                    // 50 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3D") == 4)
                {
                    // 70 gold completes damage and hides canDamage.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Burst stores "S3B" for 30 gold and is shown as full regardless below.
                if (PlayerPrefs.GetInt("S3B") == 0)
                {
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3B", 1);
                        // canBurst is hidden as soon as burst is bought.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "S3B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets uses the 500/900/1200 cash and 50/70 gold ladder under "S3Bu".
                if (PlayerPrefs.GetInt("S3Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 1)
                {
                    // 900 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 2)
                {
                    // 1200 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 3)
                {
                    // 50 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3Bu") == 4)
                {
                    // 70 gold completes bullets and hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range uses the same ladder under "S3R".
                if (PlayerPrefs.GetInt("S3R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3R") == 1)
                {
                    // 900 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 900)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 900);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3R") == 2)
                {
                    // 1200 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3R") == 3)
                {
                    // 50 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 50)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 50);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S3R") == 4)
                {
                    // 70 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S3R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars come from the "S3" keys, with burst fixed at full.
            damageBar.fillAmount = PlayerPrefs.GetInt("S3D") * 0.2f;
            burstBar.fillAmount = 1;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("S3Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("S3R") * 0.2f;

            // Labels for "S3" follow the S pattern.
            damageRate.text = PlayerPrefs.GetInt("S3D") + "/5";
            burstRate.text = "1/1";
            bulletsRate.text = PlayerPrefs.GetInt("S3Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("S3R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 9)
        {
            // "Rifle" value 9 uses "S4" keys with weapon 4's ladder: 600, 1000 and 1400 cash, then
            // 60 and 80 gold. Its burst costs 30 gold instead of 120.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage needs 600 cash.
                if (PlayerPrefs.GetInt("S4D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4D") == 1)
                {
                    // 1000 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4D") == 2)
                {
                    // 1400 cash for damage 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4D") == 3)
                {
                    // 60 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4D") == 4)
                {
                    // 80 gold completes damage and hides canDamage.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4D", 5);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // Burst stores "S4B" for 30 gold and is shown as full regardless below.
                if (PlayerPrefs.GetInt("S4B") == 0)
                {
                    if (PlayerPrefs.GetInt("gold") >= 30)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 30);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4B", 1);
                        // canBurst is hidden as soon as burst is bought.
                        canBurst.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Any nonzero "S4B" counts as bought.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets uses the 600/1000/1400 cash and 60/80 gold ladder under "S4Bu".
                if (PlayerPrefs.GetInt("S4Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 1)
                {
                    // 1000 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 2)
                {
                    // 1400 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 3)
                {
                    // 60 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4Bu") == 4)
                {
                    // 80 gold completes bullets and hides canBullets.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4Bu", 5);
                        canBullets.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range uses the same ladder under "S4R".
                if (PlayerPrefs.GetInt("S4R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 600)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 600);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4R") == 1)
                {
                    // 1000 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1000)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1000);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4R") == 2)
                {
                    // 1400 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1400)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1400);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4R") == 3)
                {
                    // 60 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 60)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 60);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S4R") == 4)
                {
                    // 80 gold completes range and hides canRange.
                    if (PlayerPrefs.GetInt("gold") >= 80)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 80);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S4R", 5);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars come from the "S4" keys, with burst fixed at full.
            damageBar.fillAmount = PlayerPrefs.GetInt("S4D") * 0.2f;
            burstBar.fillAmount = 1;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("S4Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("S4R") * 0.2f;

            // Labels for "S4" follow the S pattern.
            damageRate.text = PlayerPrefs.GetInt("S4D") + "/5";
            burstRate.text = "1/1";
            bulletsRate.text = PlayerPrefs.GetInt("S4Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("S4R") + "/5";
        }
        else if (PlayerPrefs.GetInt("Rifle") == 10)
        {
            // "Rifle" value 10 uses "S5" keys with weapon 5's ladder: 700, 1200 and 1500 cash,
            // then 70 and 100 gold. Its burst panel has no purchase at all.
            if (damageP.activeInHierarchy)
            {
                // Level 0 damage needs 700 cash.
                if (PlayerPrefs.GetInt("S5D") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5D", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5D") == 1)
                {
                    // 1200 cash for damage 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5D", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5D") == 2)
                {
                    // 1500 cash for damage 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5D", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5D") == 3)
                {
                    // 70 gold for damage 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5D", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5D") == 4)
                {
                    // 100 gold completes damage. Unlike the other weapons, this weapon also shows
                    // fullyUpgraded in the same press, while buyUpgrade is left as it is until a
                    // later press reaches the else branch.
                    if (PlayerPrefs.GetInt("gold") >= 100)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5D", 5);
                        fullyUpgraded.SetActive(true);
                        canDamage.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped damage charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (burstP.activeInHierarchy)
            {
                // For this weapon the burst panel reads no key and charges nothing. Every press
                // hides buyUpgrade, shows fullyUpgraded and hides canBurst, without starting the
                // particle effect.
                buyUpgrade.SetActive(false);
                fullyUpgraded.SetActive(true);
                canBurst.SetActive(false);
            }
            else if (bulletsP.activeInHierarchy)
            {
                // Bullets uses the 700/1200/1500 cash and 70/100 gold ladder under "S5Bu".
                if (PlayerPrefs.GetInt("S5Bu") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5Bu", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 1)
                {
                    // 1200 cash for bullets 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5Bu", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 2)
                {
                    // 1500 cash for bullets 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5Bu", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 3)
                {
                    // 70 gold for bullets 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5Bu", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5Bu") == 4)
                {
                    // 100 gold completes bullets. As with this weapon's damage, fullyUpgraded is
                    // shown in the same press.
                    if (PlayerPrefs.GetInt("gold") >= 100)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5Bu", 5);
                        canBullets.SetActive(false);
                        fullyUpgraded.SetActive(true);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Bullets at or past the cap charges nothing.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            else if (rangeP.activeInHierarchy)
            {
                // Range uses the same ladder under "S5R".
                if (PlayerPrefs.GetInt("S5R") == 0)
                {
                    if (PlayerPrefs.GetInt("cash") >= 700)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 700);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5R", 1);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5R") == 1)
                {
                    // 1200 cash for range 1 to 2.
                    if (PlayerPrefs.GetInt("cash") >= 1200)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1200);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5R", 2);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5R") == 2)
                {
                    // 1500 cash for range 2 to 3.
                    if (PlayerPrefs.GetInt("cash") >= 1500)
                    {
                        PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - 1500);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5R", 3);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5R") == 3)
                {
                    // 70 gold for range 3 to 4.
                    if (PlayerPrefs.GetInt("gold") >= 70)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 70);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5R", 4);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else if (PlayerPrefs.GetInt("S5R") == 4)
                {
                    // 100 gold completes range, showing fullyUpgraded and hiding canRange in the
                    // same press.
                    if (PlayerPrefs.GetInt("gold") >= 100)
                    {
                        PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 100);
                        particleEffect.SetActive(true);
                        StartCoroutine(waitParticle());
                        PlayerPrefs.SetInt("S5R", 5);
                        fullyUpgraded.SetActive(true);
                        canRange.SetActive(false);
                    }
                    else
                    {
                        cashBuy.SetActive(true);
                    }
                }
                else
                {
                    // Capped range only swaps the two objects.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
            }
            // Bars come from the "S5" keys. Burst is drawn full, in line with the burst panel
            // above never being purchasable for this weapon.
            damageBar.fillAmount = PlayerPrefs.GetInt("S5D") * 0.2f;
            burstBar.fillAmount = 1;
            bulletsBar.fillAmount = PlayerPrefs.GetInt("S5Bu") * 0.2f;
            rangeBar.fillAmount = PlayerPrefs.GetInt("S5R") * 0.2f;

            // Labels for "S5" follow the S pattern, with burst fixed at "1/1".
            damageRate.text = PlayerPrefs.GetInt("S5D") + "/5";
            burstRate.text = "1/1";
            bulletsRate.text = PlayerPrefs.GetInt("S5Bu") + "/5";
            rangeRate.text = PlayerPrefs.GetInt("S5R") + "/5";
        }

        // This dispatch runs after the purchase and the redraw for every "Rifle" value, including
        // values that matched no weapon. Here burst is tested before damage, unlike the chain
        // above, and only the first active panel's handler is called.
        if(burstP.activeInHierarchy)
        {
            // OnBurst runs after the bars and labels have been set, so anything it changes is
            // applied on top of the values written above.
            OnBurst();
        }
        else if (damageP.activeInHierarchy)
        {
            // Runs only when the burst panel is inactive and the damage panel is active.
            OnDamage();
        }
        else if (bulletsP.activeInHierarchy)
        {
            // Runs when neither burst nor damage is active but bullets is.
            OnBullets();
        }
        else if (rangeP.activeInHierarchy)
        {
            // Range is the last case; if no panel is active, no handler is called and the method
            // ends after the click sound.
            OnRange();
        }
    }
}
