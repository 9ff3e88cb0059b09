/*
 * Runs a prize wheel with one free spin every 12 hours and paid spins for 10 gold, plus buttons
 * that open shop panels. Spin and OnGoldSpin pick a random slot and start SpinTheWheel, which
 * turns this object for about two seconds and then shows the reward panel with that slot's icon;
 * OnCollect grants the prize once. PlayerPrefs "spin" is 1 while a free spin is ready and 0 after
 * use, with "spinTime" holding when it was used for Update to count from.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using admob;

public class SpinWheel : MonoBehaviour
{
    public List<int> prize;
    public List<AnimationCurve> animationCurves;
    public AnimationCurve nnnn;
    private bool spinning;
    public AudioClip bonusSound, clickSound;
    private GameObject cam;
    private float anglePerItem;
    private int randomTime;
    private int itemNumber;
    private bool spin;
    public GameObject gold, cash, energy, gernade;
    public GameObject rewardPanel, goldPanel, cashPanel, energyPanel, fullEne;
    public Text cashCount, goldCount, energyCount, energyTime, time;
    public GameObject particles;
    private int goldSpin;
    private bool collected;
    void Start()
    {
        cam = GameObject.FindGameObjectWithTag("MainCamera");
        cashCount.text = PlayerPrefs.GetInt("cash").ToString();
        goldCount.text = PlayerPrefs.GetInt("gold").ToString();
        energyCount.text = PlayerPrefs.GetInt("energy").ToString();
        spinning = false;
        // Integer division: 8 prizes gives 45 degrees per slot, but 7 gives 51, so slots only line
        // up evenly when the count divides 360; an empty list throws.
        anglePerItem = 360 / prize.Count;
        // An unset "roze" reads as 0, so the first start grants a free spin and marks the key -1;
        // this also sets "spin" to 1 before Update would read a "spinTime" never saved.
        if (PlayerPrefs.GetInt("roze") != -1)
        {
            PlayerPrefs.SetInt("spin",1);
            PlayerPrefs.SetInt("roze", -1);
        }
    }
       
    void Update()
    {
        cashCount.text = PlayerPrefs.GetInt("cash").ToString();
        goldCount.text = PlayerPrefs.GetInt("gold").ToString();
        energyCount.text = PlayerPrefs.GetInt("energy").ToString();
        if (PlayerPrefs.GetInt("spin") == 0)
        {
            string savedTime = PlayerPrefs.GetString("spinTime");
            System.DateTime oldDate = System.Convert.ToDateTime(savedTime);
            System.DateTime NewDate = System.DateTime.Now;
            System.TimeSpan difference = NewDate.Subtract(oldDate);
            if (difference.TotalHours >= 12)
            {
                PlayerPrefs.SetInt("spin",1);
            }
            // Counts down from 11:59:59, e.g. 2 hours 30 minutes 10 seconds since the free spin
            // shows 09:29:49.
            time.text = string.Format("{00:00}:{01:00}:{02:00}", 11 - difference.Hours, 59 - difference.Minutes, 59 - difference.Seconds);
        }
        else
        {
            time.text = string.Format("{00:00}:{01:00}:{02:00}", 0,0,0);
        }
    }
    /// <summary>
    /// Paid spin: costs 10 gold and leaves the free-spin key and its timer untouched. goldSpin
    /// blocks repeat taps until spinnerWaiter clears it, and no paid spin starts while the wheel
    /// turns.
    /// </summary>
    public void OnGoldSpin()
    {
        if (goldSpin == 0 && !spinning)
        {
            cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
            if (PlayerPrefs.GetInt("gold") >= 10)
            {
                goldSpin = 1;
                PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - 10);
                energy.SetActive(false);
                gold.SetActive(false);
                cash.SetActive(false);
                gernade.SetActive(false);
                // The integer Random.Range excludes its upper bound, so randomTime is always 1: a
                // two-second spin to 360 plus the slot angle, e.g. slot 3 at 45 degrees gives 495.
                randomTime = Random.Range(1, 2);
                itemNumber = Random.Range(0, prize.Count);
                float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
                StartCoroutine(SpinTheWheel(2 * randomTime, maxAngle));
                StartCoroutine(spinnerWaiter());
            }
            else
            {
                goldPanel.SetActive(true);
            }
        }
    
    }
    IEnumerator spinnerWaiter()
    {
        // Five seconds outlasts the two-second spin, so paid taps stay locked a little past the
        // end of the rotation.
        yield return new WaitForSeconds(5f);
        goldSpin = 0;
    }
    public void Spin()
    {
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // The icons are hidden before the free-spin check, so a tap with no spin ready still
        // clears any shown prize icon.
        energy.SetActive(false);
        gold.SetActive(false);
        cash.SetActive(false);
        gernade.SetActive(false);
        if (PlayerPrefs.GetInt("spin")==1 && !spinning)
        {
            randomTime = Random.Range(1, 2);
            itemNumber = Random.Range(0, prize.Count);
            float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);
            // Saving the time and clearing "spin" starts the 12-hour wait that Update counts.
            PlayerPrefs.SetString("spinTime", System.DateTime.Now.ToString());
            PlayerPrefs.SetInt("spin", 0);
            StartCoroutine(SpinTheWheel(2 * randomTime, maxAngle));
            
        }

    }


    IEnumerator SpinTheWheel(float time,float maxAngle)
    {

        spinning = true;
        float timer = 0.0f;
        float startAngle = transform.eulerAngles.z;
        // Making the target relative means the wheel always stops at absolute z equal to maxAngle,
        // e.g. starting at 135 with target 495 turns it 360 degrees, so earlier spins don't shift
        // the result.
        maxAngle = maxAngle - startAngle;
        int animationCurveNumber = Random.Range(0, animationCurves.Count);
         while (timer < time)
        {
            // The randomly chosen curve maps elapsed fraction 0 to 1 onto fraction of the turn,
            // shaping the easing; yield return 0 waits one frame per step.
            float angle = maxAngle * animationCurves[animationCurveNumber].Evaluate(timer / time);
            transform.eulerAngles = new Vector3(0.0f, 0.0f, angle+startAngle);
            timer += Time.deltaTime;
            yield return 0;
        }
        // Snaps to the exact target, since the last frame's curve sample may stop short of it.
        transform.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle+startAngle);
        spinning = false;
        collected = false;
        rewardPanel.SetActive(true);
        // Prize values pair up: 1 or 6 energy, 2 or 4 gold, 3 or 7 cash, 5 or 8 grenade; any other
        // value shows no icon and OnCollect grants nothing for it.
        if (prize[itemNumber] == 1 || prize[itemNumber] == 6)
        {
            energy.SetActive(true);
        }
        else if (prize[itemNumber] == 2 || prize[itemNumber] == 4)
        {
            gold.SetActive(true);
        }
        else if (prize[itemNumber] == 3 || prize[itemNumber] == 7)
        {
            cash.SetActive(true);
        }
        else if (prize[itemNumber] == 5 || prize[itemNumber] == 8)
        {
            gernade.SetActive(true);
        }
        
    }
    public void OnCollect()
    {

        cam.GetComponent<AudioSource>().PlayOneShot(bonusSound);
        
        // Energy +5, gold +5, cash +200, grenade +1; itemNumber still holds the slot from the last
        // spin, and each spin's prize is granted once.
        if (collected)
        {
            return;
        }
        collected = true;
        if (prize[itemNumber] == 1 || prize[itemNumber] == 6)
        {
            PlayerPrefs.SetInt("energy", PlayerPrefs.GetInt("energy") + 5);
        }
        else if (prize[itemNumber] == 2 || prize[itemNumber] == 4)
        {
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 5);
        }
        else if (prize[itemNumber] == 3 || prize[itemNumber] == 7)
        {
            PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + 200);
        }
        else if (prize[itemNumber] == 5 || prize[itemNumber] == 8)
        {
            PlayerPrefs.SetInt("gernade", PlayerPrefs.GetInt("gernade") + 1);
        }
        particles.SetActive(true);
        StartCoroutine(waitParticles());
    }
    IEnumerator waitParticles()
    {
        // The particles and reward panel close together one second after collecting.
        yield return new WaitForSeconds(1f);
        particles.SetActive(false);
        rewardPanel.SetActive(false);
    }
    public void OnEnergy()
    {
        // A banner ad is shown unless "ADSUNLOCK" is 1; the same check runs for each of the three
        // panel buttons.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        energyPanel.SetActive(true);
    }
    public void OnGold()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        goldPanel.SetActive(true);
    }
    public void OnCash()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
        cam.GetComponent<AudioSource>().PlayOneShot(clickSound);
        cashPanel.SetActive(true);
    }
}
