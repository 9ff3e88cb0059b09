using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;
using DG.Tweening;
using Heyzap;

///<summary>
///for rewarded ads
///</summary>
public class RewardedVid : MonoBehaviour
{
	/// <summary>
	/// Rewarded Panel
	/// </summary>
	public GameObject rewardedPanel;
	/// <summary>
	/// Rewarded panel passing cash 
	/// </summary>
	public GameObject cash1;
	/// <summary>
	/// Rewarded panel passing gold
	/// </summary>
	public GameObject gold1;
	/// <summary>
	/// Rewarded panel on click cash
	/// </summary>
	public GameObject cash2;
	/// <summary>
	/// Rewarded panel on click gold
	/// </summary>
	public GameObject gold2;
	/// <summary>
	/// Rewarded panel passing energy
	/// </summary>
	public GameObject energy1;
	/// <summary>
	/// Rewarded panel on click energy
	/// </summary>
	public GameObject energy2;
	/// <summary>
	/// collection panel after a particular reward is fulfilled
	/// </summary>
	public GameObject collectionPanel;
	/// <summary>
	/// Yellow radial glow on canvas for collection panel
	/// </summary>
	public GameObject particle;
	/// <summary>
	/// spin image for collection panel
	/// </summary>
	public GameObject spin;
	/// <summary>
	/// energy image for collection panel
	/// </summary>
	public GameObject energy;
	/// <summary>
	/// gold image for collection panel
	/// </summary>
	public GameObject gold;
	/// <summary>
	/// cash image for collection panel
	/// </summary>
	public GameObject cash;
	/// <summary>
	/// Text for what action cash/energy/gold
	/// </summary>
	public Text genre;
	/// <summary>
	/// Gold text to be awarded/ a place to hold the unit
	/// </summary>
	public Text goldR;
	/// <summary>
	/// Cash text to be awarded/ a place to hold the unit
	/// </summary>
	public Text cashR;
	/// <summary>
	/// Energy text to be awarded/ a place to hold the unit
	/// </summary>
	public Text energyR;
	/// <summary>
	/// boolean is assgined for rewarded video -output does not repeat itself
	/// </summary>
	bool heyzaponce;
	/// <summary>
	/// Label shown briefly when no video ad is available
	/// </summary>
	public GameObject labelNo;
	/// <summary>
	/// The Vungle reward handler that Start subscribes and OnDestroy releases
	/// </summary>
	System.Action<string, AdFinishedEventArgs> vungleFinished;

	/// <summary>
	/// Subscribes the AdMob and Vungle reward handlers for the lifetime of this object; each
	/// handler opens the collection panel and records which reward OnCollection should pay.
	/// OnDestroy releases them, so a reloaded scene does not add a second pair.
	/// </summary>
	private void Start (){
		
		admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
		admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent;

		// The "reward" key picks the item: 1 is 300 cash, 2 is 10 gold, 3 is 10 energy, 4 is a
		// spin. Any other value opens no panel, so no reward is queued.
		vungleFinished = (placementID, args) =>
		{
			// As with the other networks, only a video watched to the end pays.
			if (!args.IsCompletedView)
			{
				return;
			}
			if (PlayerPrefs.GetInt ("reward")==1)
			{
				// rewardedScene is the code OnCollection reads to pay out; video rewards use 3 to
				// 6, static ads use 1, 2 and 7.
				PlayerPrefs.SetInt ("rewardedScene", 4);
				cash.SetActive (true);
				cashR.text = "300";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==2)
			{
				PlayerPrefs.SetInt ("rewardedScene", 3);
				cash.SetActive (false);
				goldR.text = "10";
				gold.SetActive (true);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==3)
			{
				PlayerPrefs.SetInt ("rewardedScene", 5);
				cash.SetActive (false);
				energyR.text = "10";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (true);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==4)
			{
				PlayerPrefs.SetInt ("rewardedScene", 6);
				cash.SetActive (false);
				gold.SetActive (false);
				spin.SetActive (true);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
		};
		Vungle.onAdFinishedEvent += vungleFinished;
	}

	private void OnDestroy (){
		admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
		Vungle.onAdFinishedEvent -= vungleFinished;
	}

	#region Admob
	/// <summary>
	/// Only the onRewarded event pays; other AdMob events are ignored. The mapping from "reward" to
	/// "rewardedScene" must match the Vungle, Unity Ads and Heyzap handlers.
	/// </summary>
	void onRewardedEvent(string eventName, string msg)
	{
		if(eventName == admob.AdmobEvent.onRewarded)
		{
			// VideoAllow is cleared here because the AdMob branch of ViewVideoAd does not clear it
			// before showing the ad.
			PlayerPrefs.SetInt("VideoAllow",0);

			if (PlayerPrefs.GetInt ("reward")==1)
			{
				PlayerPrefs.SetInt ("rewardedScene", 4);
				cash.SetActive (true);
				cashR.text = "300";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==2)
			{
				PlayerPrefs.SetInt ("rewardedScene", 3);
				cash.SetActive (false);
				goldR.text = "10";
				gold.SetActive (true);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==3)
			{
				PlayerPrefs.SetInt ("rewardedScene", 5);
				cash.SetActive (false);
				energyR.text = "10";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (true);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==4)
			{
				PlayerPrefs.SetInt ("rewardedScene", 6);
				cash.SetActive (false);
				gold.SetActive (false);
				spin.SetActive (true);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
		}
	}
	#endregion

	#region On Collection
	/// <summary>
	/// Hides the panel and the glow one second after collecting, so the glow is visible briefly.
	/// </summary>
	private IEnumerator waitAd()
	{
		yield return new WaitForSeconds (1f);
		collectionPanel.SetActive (false);
		particle.SetActive (false);
	}

	/// <summary>
	/// Adds the pending reward to saved progress. rewardedScene is reset afterwards, so a second
	/// press pays nothing; an unknown or zero value pays nothing but still shows the glow.
	/// </summary>
	public void OnCollection()
	{
		// Codes: 1 is +5 gold, 2 is +150 cash, 3 is +10 gold, 4 is +300 cash, 5 is +10 energy, 6
		// sets the spin flag, 7 is +5 energy.
		if(PlayerPrefs.GetInt ("rewardedScene") == 1)//5 gold
		{
			PlayerPrefs.SetInt ("gold",PlayerPrefs.GetInt ("gold")+5);
		}
		else if(PlayerPrefs.GetInt ("rewardedScene") == 2)//150
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") +150);
		}
		else if(PlayerPrefs.GetInt ("rewardedScene") == 3)//10 gold
		{
			PlayerPrefs.SetInt ("gold",PlayerPrefs.GetInt ("gold")+10);
		}
		else if(PlayerPrefs.GetInt ("rewardedScene") == 4)//300
		{
			PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") +300);
		}
		else if(PlayerPrefs.GetInt("rewardedScene") == 5)//10
		{
			PlayerPrefs.SetInt ("energy",PlayerPrefs.GetInt ("energy")+10);
		}
		else if(PlayerPrefs.GetInt ("rewardedScene") == 6)//spin
		{
			// The spin flag is set to 1 rather than incremented, so spins do not stack.
			PlayerPrefs.SetInt ("spin", 1);
		}
		else if(PlayerPrefs.GetInt("rewardedScene") == 7)//5
		{
			PlayerPrefs.SetInt ("energy", PlayerPrefs.GetInt ("energy") + 5);
		}
		PlayerPrefs.SetInt ("rewardedScene", 0);
		particle.SetActive (true);
		StartCoroutine (waitAd ());
	}
	#endregion

	#region Rewarded Button Panel Show
	/// <summary>
	/// The three panel openers show only the pair of reward buttons that matches the chosen
	/// resource.
	/// </summary>
	public void OnEnergy ()
	{
		genre.text = "get free energy";
		rewardedPanel.SetActive (true);
		cash1.SetActive (false);
		cash2.SetActive (false);
		gold1.SetActive (false);
		gold2.SetActive (false);
		energy1.SetActive (true);
		energy2.SetActive (true);
	}

	public void OnCash()
	{
		genre.text = "get free cash";
		rewardedPanel.SetActive (true);
		cash1.SetActive (true);
		cash2.SetActive (true);
		gold1.SetActive (false);
		gold2.SetActive (false);
		energy1.SetActive (false);
		energy2.SetActive (false);
	}

	public void OnGold()
	{
		genre.text = "get free gold";
		rewardedPanel.SetActive (true);
		gold1.SetActive (true);
		gold2.SetActive (true);
		cash1.SetActive (false);
		cash2.SetActive (false);
		energy1.SetActive (false);
		energy2.SetActive (false);
	}
	#endregion

	#region Rewarded Panel On Click
	public void OnCross()
	{
		rewardedPanel.SetActive (false);
	}

	/// <summary>
	/// Video rewards need VideoAllow == 1, which is cleared once an ad is shown or a reward is
	/// paid; the code that sets it back is not in this file.
	/// </summary>
	public void cashRewarded()//300
	{
		if (PlayerPrefs.GetInt("VideoAllow") == 1)
		{
			PlayerPrefs.SetInt ("reward", 1);
			ViewVideoAd ();
		}
	}

	public void goldRewarded()//10
	{
		if (PlayerPrefs.GetInt("VideoAllow") == 1)
		{
			PlayerPrefs.SetInt ("reward", 2);
			ViewVideoAd ();
		}
	}

	public void energyRewarded()//10
	{
		if (PlayerPrefs.GetInt("VideoAllow") == 1)
		{
			PlayerPrefs.SetInt ("reward", 3);
			ViewVideoAd ();
		}
	}

	/// <summary>
	/// Unlike the other video buttons, the spin button skips the VideoAllow check.
	/// </summary>
	public void spinRewarded()//spin
	{
		PlayerPrefs.SetInt ("reward", 4);
		ViewVideoAd ();
	}
	#endregion

	#region Cash,Gold & Energy Static Ads
	/// <summary>
	/// Cash reward
	/// </summary>
	public void cashStatic()
	{
		Debug.Log ("static is running");
		// StaticAllow is cleared before the ad is shown, so a repeat click cannot queue the reward
		// twice.
		if (PlayerPrefs.GetInt ("StaticAllow") == 1)
		{
			PlayerPrefs.SetInt("StaticAllow",0);
			PlayerPrefs.SetInt ("reward", 1);
			OnStaticReward ();
		}
	}
	/// <summary>
	/// Gold reward
	/// </summary>
	public void goldStatic()
	{
		if (PlayerPrefs.GetInt ("StaticAllow") == 1)
		{
			PlayerPrefs.SetInt("StaticAllow",0);
			PlayerPrefs.SetInt ("reward", 2);
			OnStaticReward ();
		}
	}
	/// <summary>
	/// energy reward
	/// </summary>
	public void energyStatic()
	{
		if (PlayerPrefs.GetInt ("StaticAllow") == 1)
		{
			PlayerPrefs.SetInt("StaticAllow",0);
			PlayerPrefs.SetInt ("reward", 3);
			OnStaticReward ();
		}
	}
	#endregion

	#region Ad's Display
	/// <summary>
	/// Static rewards are half the video amounts (150 cash, 5 gold, 5 energy). The panel opens as
	/// soon as the ad is requested, not when it is closed, and there is no spin option.
	/// </summary>
	public void OnStaticReward()
	{
		 if(admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial();

			if (PlayerPrefs.GetInt ("reward") == 1) 
			{
				PlayerPrefs.SetInt ("rewardedScene", 2);
				cash.SetActive (true);
				cashR.text = "150";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if (PlayerPrefs.GetInt("reward")==2) 
			{
				cash.SetActive (false);
				goldR.text = "5";
				gold.SetActive (true);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
				PlayerPrefs.SetInt("rewardedScene",1);	
			}
			else if(PlayerPrefs.GetInt("reward")==3)
			{
				cash.SetActive (false);
				energyR.text = "5";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (true);
				collectionPanel.SetActive (true);
				PlayerPrefs.SetInt ("rewardedScene", 7);
			}
		}
		else
		{
			// The fallback shows an ad and then loads the next one, so each call uses the ad
			// loaded by the previous call.
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
			if (PlayerPrefs.GetInt ("reward") == 1) 
			{
				PlayerPrefs.SetInt ("rewardedScene", 2);
				cash.SetActive (true);
				cashR.text = "150";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if (PlayerPrefs.GetInt("reward")==2) 
			{
				PlayerPrefs.SetInt("rewardedScene",1);	
				cash.SetActive (false);
				goldR.text = "5";
				gold.SetActive (true);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==3)
			{
				cash.SetActive (false);
				energyR.text = "5";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (true);
				collectionPanel.SetActive (true);
				PlayerPrefs.SetInt ("rewardedScene", 7);
			}
		}
	}

	/// <summary>
	/// video ad
	/// </summary>
	public void ViewVideoAd()//300 cash/10 gold, 10 energy, spin
	{
		// Networks are tried in order: Vungle, Unity Ads, AdMob, Heyzap. Only the first one that
		// is ready is used; if none is ready, the "no ad" label is shown.
		if (Vungle.isAdvertAvailable("REWARDED_PLACEMENT_ID"))
		{
			PlayerPrefs.SetInt ("VideoAllow", 0);
			Vungle.playAd ("REWARDED_PLACEMENT_ID");
			// Reloads straight after playing so the next call has an ad ready.
			Vungle.loadAd ("REWARDED_PLACEMENT_ID");
		}
		else if(Advertisement.IsReady("rewardedVideoZone"))
		{
			PlayerPrefs.SetInt ("VideoAllow", 0);
			ShowAD ("rewardedVideoZone");
		}
		//for AdMob
		else if(admob.Admob.Instance().isRewardedVideoReady())
		{
			admob.Admob.Instance().showRewardedVideo();
			//Again load for next rewarded video ads
			admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
		}
		//for Heyzap
		else if(HZIncentivizedAd.isAvailable())
		{
			PlayerPrefs.SetInt ("VideoAllow", 0);
			// heyzaponce stops the "available" state from showing a second ad for this request. It
			// is reset for each new request, so every Heyzap request shows one ad.
			heyzaponce = false;
			HZIncentivizedAd.AdDisplayListener displayListener = delegate(string adState, string adTag)
			{
				//Check, if there is an HZIncentivizedAD available to display
				if(adState.Equals("available") && !heyzaponce) {
					//Show the ad if the incentivized ad is available
					HZIncentivizedAd.show();
				heyzaponce = true;
				}
				if(adState.Equals("fetch_failed")) 
				{
				}
				// The reward is given only when the result is reported as complete; every other
				// state pays nothing.
				if(adState.Equals("incentivized_result_complete")){
					//watched completed
					if (PlayerPrefs.GetInt ("reward") == 1) 
					{
						PlayerPrefs.SetInt ("rewardedScene", 4);
						cash.SetActive (true);
						cashR.text = "300";
						gold.SetActive (false);
						spin.SetActive (false);
						energy.SetActive (false);
						collectionPanel.SetActive (true);
					}
					else if (PlayerPrefs.GetInt("reward")==2) 
					{
						PlayerPrefs.SetInt ("rewardedScene", 3);
						cash.SetActive (false);
						goldR.text = "10";
						gold.SetActive (true);
						spin.SetActive (false);
						energy.SetActive (false);
						collectionPanel.SetActive (true);
					}
					else if(PlayerPrefs.GetInt("reward")==3)
					{
						PlayerPrefs.SetInt ("rewardedScene", 5);
						cash.SetActive (false);
						energyR.text = "10";
						gold.SetActive (false);
						spin.SetActive (false);
						energy.SetActive (true);
						collectionPanel.SetActive (true);
					}
					else if (PlayerPrefs.GetInt("reward")==4) 
					{
						PlayerPrefs.SetInt ("rewardedScene", 6);
						cash.SetActive (false);
						gold.SetActive (false);
						spin.SetActive (true);
						energy.SetActive (false);
						collectionPanel.SetActive (true);
					}

				}
			};
			HZIncentivizedAd.setDisplayListener(displayListener);
		}
		//Label No
		else
		{
			labelNo.SetActive (true);
			StartCoroutine (waitLabel ());
		}

		// Runs on every call, whichever branch was taken, so Heyzap keeps fetching in the
		// background.
		HZIncentivizedAd.fetch ();//Heyzap
	}

	private IEnumerator waitLabel()
	{
		yield return new WaitForSeconds (0.5f);
		labelNo.SetActive (false);
	}

	public void ShowAD(string zone = "rewardedVideoZone")//unity ads
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackHandler;
		Advertisement.Show(zone, options);
	}

	/// <summary>
	/// Only Finished pays; skipped or failed ads just log and leave VideoAllow unchanged.
	/// </summary>
	void AdCallbackHandler(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt("VideoAllow",0);

			if (PlayerPrefs.GetInt ("reward")==1)
			{
				PlayerPrefs.SetInt ("rewardedScene", 4);
				cash.SetActive (true);
				cashR.text = "300";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==2)
			{
				PlayerPrefs.SetInt ("rewardedScene", 3);
				cash.SetActive (false);
				goldR.text = "10";
				gold.SetActive (true);
				spin.SetActive (false);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==3)
			{
				PlayerPrefs.SetInt ("rewardedScene", 5);
				cash.SetActive (false);
				energyR.text = "10";
				gold.SetActive (false);
				spin.SetActive (false);
				energy.SetActive (true);
				collectionPanel.SetActive (true);
			}
			else if(PlayerPrefs.GetInt("reward")==4)
			{
				PlayerPrefs.SetInt ("rewardedScene", 6);
				cash.SetActive (false);
				gold.SetActive (false);
				spin.SetActive (true);
				energy.SetActive (false);
				collectionPanel.SetActive (true);
			}
			break;
		case ShowResult.Skipped:
			Debug.Log ("Ad Skipped");
			break;
		case ShowResult.Failed:
			Debug.Log ("Ad failed");
			break;
		}
	}
	#endregion
}
