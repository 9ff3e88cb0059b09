/*
 * Drives the damage and burst tabs of the weapon upgrade screen. Each handler shows its own panel,
 * hides the other three and raises its selection flag. It then reads the selected weapon number
 * and that weapon's saved upgrade level from PlayerPrefs to choose which price and which currency
 * to show. The damage tab offers five levels for every weapon, priced in cash at levels 0 to 2 and
 * in gold at levels 3 and 4. The burst tab offers one gold-priced level for weapons 1 to 5 and
 * none for weapons 6 to 10. Both handlers only change UI objects and label text: they never write
 * PlayerPrefs or spend currency, and they share the same currency and button objects, so whatever
 * one call leaves visible stays until a later call changes it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class WeaponUpgradation : MonoBehaviour
{
    /// <summary>
    /// Shows the price of the next damage upgrade for the weapon stored under "Rifle". It does this
    /// by reading that weapon's damage level key and matching it against levels 0 to 4. Weapons 1
    /// to 5 read R1D to R5D and weapons 6 to 10 read S1D to S5D. Weapons in the same position of
    /// each group share one price table, so weapon 1 and weapon 6 both start at 300 cash.
    /// </summary>
    public void OnDamage()
    {
        // Exactly one of the four upgrade panels stays active, so switching from the burst tab
        // hides the burst panel here.
        damageP.SetActive(true);
        burstP.SetActive(false);
        bulletsP.SetActive(false);
        rangeP.SetActive(false);

        // Only set to true here. This method never clears burstSelect, so once both tabs have been
        // opened, both flags can be true.
        damageSelect = true;

        // These lines reset the buttons before the level check, so a weapon shown earlier as fully
        // upgraded does not leave the buy button hidden. Only the final else branches below
        // reverse this.
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);

        
        // PlayerPrefs.GetInt returns 0 when the key is missing. No case handles 0 or any value
        // outside 1 to 10, so for those values the currency objects and price texts keep the state
        // an earlier call left. The buy button also stays shown from the reset above.
        switch (PlayerPrefs.GetInt("Rifle"))
        {
            // Weapon 1 uses the R1D level. For example, a stored level of 2 takes the third
            // branch, which shows the cash icon and label with the text 900. A stored level of 3
            // switches to gold and shows 30.
            case 1:


                // Each branch reads the key again instead of caching it, and every read returns
                // the same stored value. Because the branches test 0, 1, 2, 3 and 4 in order, at
                // most one of them runs.
                if (PlayerPrefs.GetInt("R1D") == 0)
                {
                    // Cash branches hide the gold icon and label and show the cash ones. Only
                    // cashRate.text is written, so goldRate keeps its old text while it is hidden.
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 300.ToString();

                }
                else if (PlayerPrefs.GetInt("R1D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);
                    cashRate.text = 600.ToString();
                }
                else if(PlayerPrefs.GetInt("R1D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("R1D") == 3)
                {
                    // From level 3 on, the price moves to gold, which is shown the same way as
                    // cash but with the gold objects swapped in. Only goldRate.text is written
                    // here.
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 30.ToString();
                }

                else if (PlayerPrefs.GetInt("R1D") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);


                    goldRate.text = 40.ToString();
                }
                else
                {
                    // Every level not in 0 to 4 lands here, including negative values and anything
                    // above 4. The gold and cash objects are not touched, so whichever currency an
                    // earlier branch or call showed stays visible behind the fully upgraded
                    // marker.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;

            // Weapon 2 reads R2D and uses the table 400, 700, 1000 in cash, then 40 and 60 in
            // gold, with any other level treated as maxed.
            case 2:
                if (PlayerPrefs.GetInt("R2D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 400.ToString();
                }
                else if (PlayerPrefs.GetInt("R2D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("R2D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("R2D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 40.ToString();
                }

                else if (PlayerPrefs.GetInt("R2D") == 4)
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

            // Weapon 3 reads R3D with prices 500, 900, 1200 in cash and then 50, 70 in gold. Each
            // step follows the same show-and-hide pattern as weapon 1.
            case 3:
                if (PlayerPrefs.GetInt("R3D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 500.ToString();
                }
                else if (PlayerPrefs.GetInt("R3D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("R3D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("R3D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 50.ToString();
                }

                else if (PlayerPrefs.GetInt("R3D") == 4)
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

            // Weapon 4 reads R4D with prices 600, 1000, 1400 in cash and then 60, 80 in gold.
            case 4:
                if (PlayerPrefs.GetInt("R4D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("R4D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("R4D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1400.ToString();
                }
                else if (PlayerPrefs.GetInt("R4D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 60.ToString();
                }

                else if (PlayerPrefs.GetInt("R4D") == 4)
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
            // Weapon 5 reads R5D and has the highest table in the first group: 700, 1200, 1500 in
            // cash, then 70 and 100 in gold.
            case 5:
                if (PlayerPrefs.GetInt("R5D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("R5D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("R5D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1500.ToString();
                }
                else if (PlayerPrefs.GetInt("R5D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 70.ToString();
                }

                else if (PlayerPrefs.GetInt("R5D") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);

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

            // Weapon 6 reads S1D but repeats weapon 1's prices exactly: 300, 600, 900 in cash,
            // then 30 and 40 in gold. Changing one table does not change the other.
            case 6:
                if (PlayerPrefs.GetInt("S1D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 300.ToString();
                }
                else if (PlayerPrefs.GetInt("S1D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("S1D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("S1D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);

                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 30.ToString();
                }

                else if (PlayerPrefs.GetInt("S1D") == 4)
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

            // Weapon 7 reads S2D and mirrors weapon 2's prices: 400, 700, 1000 in cash, then 40
            // and 60 in gold.
            case 7:
                if (PlayerPrefs.GetInt("S2D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 400.ToString();
                }
                else if (PlayerPrefs.GetInt("S2D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("S2D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("S2D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);

                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 40.ToString();
                }

                else if (PlayerPrefs.GetInt("S2D") == 4)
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

            // Weapon 8 reads S3D and mirrors weapon 3's prices: 500, 900, 1200 in cash, then 50
            // and 70 in gold.
            case 8:
                if (PlayerPrefs.GetInt("S3D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 500.ToString();
                }
                else if (PlayerPrefs.GetInt("S3D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 900.ToString();
                }
                else if (PlayerPrefs.GetInt("S3D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("S3D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 50.ToString();
                }

                else if (PlayerPrefs.GetInt("S3D") == 4)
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

            // Weapon 9 reads S4D and mirrors weapon 4's prices: 600, 1000, 1400 in cash, then 60
            // and 80 in gold.
            case 9:
                if (PlayerPrefs.GetInt("S4D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 600.ToString();
                }
                else if (PlayerPrefs.GetInt("S4D") == 1)
                {


                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);


                    cashRate.text = 1000.ToString();
                }
                else if (PlayerPrefs.GetInt("S4D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1400.ToString();
                }
                else if (PlayerPrefs.GetInt("S4D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);

                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 60.ToString();
                }

                else if (PlayerPrefs.GetInt("S4D") == 4)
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

            // Weapon 10 reads S5D and mirrors weapon 5's prices: 700, 1200, 1500 in cash, then 70
            // and 100 in gold. Level 5 or higher shows the fully upgraded marker like every other
            // weapon.
            case 10:
                if (PlayerPrefs.GetInt("S5D") == 0)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);
                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 700.ToString();
                }
                else if (PlayerPrefs.GetInt("S5D") == 1)
                {

                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1200.ToString();
                }
                else if (PlayerPrefs.GetInt("S5D") == 2)
                {
                    gold.SetActive(false);
                    cash.SetActive(true);

                    goldRate.gameObject.SetActive(false);
                    cashRate.gameObject.SetActive(true);

                    cashRate.text = 1500.ToString();
                }
                else if (PlayerPrefs.GetInt("S5D") == 3)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);
                    goldRate.gameObject.SetActive(true);
                    cashRate.gameObject.SetActive(false);

                    goldRate.text = 70.ToString();
                }

                else if (PlayerPrefs.GetInt("S5D") == 4)
                {
                    gold.SetActive(true);
                    cash.SetActive(false);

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
    /// Shows the price of the single burst upgrade for the weapon stored under "Rifle". Weapons 1
    /// to 5 read the keys R1B to R5B, where 0 means the upgrade is still for sale and any other
    /// value means it is owned. Weapons 6 to 10 have no burst level key and always show as fully
    /// upgraded.
    /// </summary>
    public void OnBurst()
    {
        // The panel handling matches OnDamage, except that the burst panel is the one turned on.
        burstP.SetActive(true);
        damageP.SetActive(false);
        bulletsP.SetActive(false);
        rangeP.SetActive(false);

        // This flag is raised alongside any damageSelect left by OnDamage, since neither method
        // clears the other.
        burstSelect = true;

        // The buy button is reset before the switch, so only the owned or unavailable cases below
        // hide it again.
        buyUpgrade.SetActive(true);
        fullyUpgraded.SetActive(false);

        // As in OnDamage, a missing "Rifle" key reads as 0. That value, like any value above 10,
        // matches no case, so the buy button stays visible with whatever currency and price an
        // earlier call left.
        switch (PlayerPrefs.GetInt("Rifle"))
        {
            // The gold icon and label are shown before the level is checked. An owned upgrade
            // therefore still displays gold next to the fully upgraded marker, with goldRate
            // holding its previous text.
            case 1:
                gold.SetActive(true);
                cash.SetActive(false);
                goldRate.gameObject.SetActive(true);
                cashRate.gameObject.SetActive(false);
                // Only level 0 gets a price. For example, R1B = 0 shows 30 gold, while R1B = 1, or
                // even a negative value, falls to the else branch.
                if (PlayerPrefs.GetInt("R1B") == 0)
                {

                    goldRate.text = 30.ToString();
                }
                else
                {
                    // Swaps the buy button for the fully upgraded marker. Because the currency
                    // objects were set before the check, they are not hidden here.
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;

            // Weapon 2's burst costs 50 gold while R2B is 0.
            case 2:
                gold.SetActive(true);
                cash.SetActive(false);
                goldRate.gameObject.SetActive(true);
                cashRate.gameObject.SetActive(false);
                if (PlayerPrefs.GetInt("R2B") == 0)
                {

                    goldRate.text = 50.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;

            // Weapon 3's burst costs 80 gold while R3B is 0.
            case 3:
                gold.SetActive(true);
                cash.SetActive(false);
                goldRate.gameObject.SetActive(true);
                cashRate.gameObject.SetActive(false);
                if (PlayerPrefs.GetInt("R3B") == 0)
                {

                    goldRate.text = 80.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;
            // Weapon 4's burst costs 120 gold while R4B is 0.
            case 4:
                gold.SetActive(true);
                cash.SetActive(false);
                goldRate.gameObject.SetActive(true);
                cashRate.gameObject.SetActive(false);
                if (PlayerPrefs.GetInt("R4B") == 0)
                {

                    goldRate.text = 120.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;
            // Weapon 5's burst costs 150 gold, the highest burst price, while R5B is 0.
            case 5:
                gold.SetActive(true);
                cash.SetActive(false);
                goldRate.gameObject.SetActive(true);
                cashRate.gameObject.SetActive(false);
                if (PlayerPrefs.GetInt("R5B") == 0)
                {

                    goldRate.text = 150.ToString();
                }
                else
                {
                    buyUpgrade.SetActive(false);
                    fullyUpgraded.SetActive(true);
                }
                break;

            // Cases 6 to 10 read no level key and never show a price. They only swap in the fully
            // upgraded marker and leave the currency objects as an earlier call set them.
            case 6:
                buyUpgrade.SetActive(false);
                fullyUpgraded.SetActive(true);
                break;

            case 7:
                buyUpgrade.SetActive(false);
                fullyUpgraded.SetActive(true);
                break;
           
            case 8:
                buyUpgrade.SetActive(false);
                fullyUpgraded.SetActive(true);
                break;

            case 9:
                buyUpgrade.SetActive(false);
                fullyUpgraded.SetActive(true);
                break;
            
            case 10:
                buyUpgrade.SetActive(false);
                fullyUpgraded.SetActive(true);
                break;

        }

    }

   
}
