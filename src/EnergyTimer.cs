/*
 * Shows the saved cash, gold and energy every frame and refills energy to 40 once an hour has
 * passed since the stored "energyTime" stamp. The stamp is written in Start and read back in
 * Update as text, so both sides depend on the same current-culture DateTime format.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using admob;

public class EnergyTimer : MonoBehaviour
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
    void Start ()
    {
        // The refill countdown starts over only while energy is full (or was never timed), so a
        // player who is low keeps the time already waited.
        if (PlayerPrefs.GetInt("energy") >= 40 || !PlayerPrefs.HasKey("energyTime"))
        {
            PlayerPrefs.SetString("energyTime", System.DateTime.Now.ToString());
        }
	}
	
	void Update ()
    {
        cashCount.text = PlayerPrefs.GetInt("cash").ToString();
        goldCount.text = PlayerPrefs.GetInt("gold").ToString();
        energyCount.text = PlayerPrefs.GetInt("energy").ToString();
        if (PlayerPrefs.GetInt("energy") < 40)
        {
            string savedTime = PlayerPrefs.GetString("energyTime");
            System.DateTime oldDate = System.Convert.ToDateTime(savedTime);
            System.DateTime NewDate = System.DateTime.Now;
            // Elapsed time since the stamp; reaching one full hour sets energy straight to 40,
            // whatever the current count, and the stamp is not renewed here.
            System.TimeSpan difference = NewDate.Subtract(oldDate);
            if (difference.TotalHours >= 1)
            {
                PlayerPrefs.SetInt("energy", 40);
            }
            // Counts down from 00:59:59, e.g. 20 minutes 15 seconds elapsed gives 00:39:44.
            time.text = string.Format("{00:00}:{01:00}:{02:00}", 0 - difference.Hours, 59 - difference.Minutes, 59 - difference.Seconds);
        }
        else
        {
            time.text = string.Format("{00:00}:{01:00}:{02:00}", 0,0,0);
        }
    
    }
}
