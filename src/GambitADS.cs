/*
 * Initializes five ad networks in Start and offers public methods that either show one network's
 * ad or choose among several. After each show, the same network reloads so the next call finds an
 * ad ready. The three chooser methods check networks in a fixed order and fall back to StartApp
 * without a readiness check.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using admob;
using StartApp;
using Heyzap;

public class GambitADS : MonoBehaviour
{
	// ADS ID
	public string unityID;
	public string admobBannerID;
	public string admobInterID;
	public string heyzapId;
	public string vungleAppID;
	public string vunglePlacementID;

	/// <summary>
	/// Set to true by GameOverAds and LevelCompleteAds whenever they show an ad; PauseGameAds
	/// leaves it as it is.
	/// </summary>
	bool once = false;

	void Start()
	{
		//NATIVE ADS
		Admob.Instance().initAdmob (admobBannerID, admobInterID);
		// Starts loading the first interstitial at startup so AdmobInter and the chooser methods
		// can find one ready.
		Admob.Instance().loadInterstitial();

		//UNITY ADS
		Advertisement.Initialize(unityID);

		//HEYZAP ADS
		HeyzapAds.Start(heyzapId, 0);
		HZInterstitialAd.Fetch();

		//STARTAPP ADS
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
		StartAppWrapper.showSplash ();

		//VUNGLE ADS
		var placements = new Dictionary<string, bool>
		{
			{ vunglePlacementID, false }
		};
		// The one-entry dictionary yields an array holding only vunglePlacementID for Vungle.init;
		// a null placement ID throws when the dictionary is built.
		string[] array = new string[placements.Keys.Count];
		placements.Keys.CopyTo (array, 0);
		Vungle.init (vungleAppID, array);
		// Preloads that placement so isAdvertAvailable can report true later.
		Vungle.loadAd(vunglePlacementID);
	}


	private void LoadCustomNativeTemplateAd()
	{
		GoogleMobileAds.Api.AdLoader adLoader = new GoogleMobileAds.Api.AdLoader.Builder(string.Empty)
			.ForCustomNativeAd(string.Empty)
			.Build();

		adLoader.LoadAd(new GoogleMobileAds.Api.AdRequest.Builder().Build());
	}

	// NATIVE ADS

	public void AdmobInter()
	{
		// Shows the cached interstitial, then loads a new one, because a shown interstitial cannot
		// be shown again.
		Admob.Instance().showInterstitial();
		Admob.Instance().loadInterstitial();
	}

	public void AdmobBanner()
	{
		Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_CENTER,0,"defaultBanner");
	}

	public void AdmobNative()
	{
		Admob.Instance().showNativeBannerRelative(new AdSize(640, 350), AdPosition.BOTTOM_CENTER, 0,"ca-app-pub-0000000000000000/0000000000","Banner");
	}

	public void RemoveAdmobNative()
	{
		// Removes the native banner by the name AdmobNative gave it, so both calls must keep the
		// same string.
		Admob.Instance ().removeNativeBanner ("Banner");
	}

	// UNITY ADS
	public void Unity()
	{
		Advertisement.Show();
	}

	public void Heyzap()
	{
		HZInterstitialAd.Show();
		HZInterstitialAd.Fetch();
	}

	public void StartApp()
	{
		StartAppWrapper.showAd ();
		StartAppWrapper.loadAd ();
	}

	public void VungleAD()
	{
		Vungle.playAd (vunglePlacementID);
		Vungle.loadAd (vunglePlacementID);
	}

	// GameOver ADS
	public void GameOverAds()
	{
		// Shows the first ready network in the order Heyzap, AdMob, Unity Ads, Vungle, else
		// StartApp.
		if(HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
			once = true;
		}
		else if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
			once = true;
		}
		else if(Advertisement.IsReady())
		{
			Advertisement.Show();
			once = true;
		}
		else if(Vungle.isAdvertAvailable(vunglePlacementID))
		{
			Vungle.playAd (vunglePlacementID);
			Vungle.loadAd (vunglePlacementID);
			once = true;
		}
		else
		{
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
			once = true;
		}
	}

	// LEVELCOMPLETED ADS
	public void LevelCompleteAds()
	{
		// Same chooser as GameOverAds, but in the order Unity Ads, Vungle, AdMob, Heyzap, then
		// StartApp.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
			once = true;
		}
		else if(Vungle.isAdvertAvailable(vunglePlacementID))
		{
			Vungle.playAd (vunglePlacementID);
			Vungle.loadAd (vunglePlacementID);
			once = true;
		}
		else if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
			once = true;
		}
		else if(HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
			once = true;
		}
		else
		{
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
			once = true;
		}
	}

	// PAUSE GAME ADS
	public void PauseGameAds()
	{
		// Uses the LevelCompleteAds order but never sets once.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if(Vungle.isAdvertAvailable(vunglePlacementID))
		{
			Vungle.playAd (vunglePlacementID);
			Vungle.loadAd (vunglePlacementID);
		}
		else if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
		}
		else if(HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
		}
		else
		{
			StartAppWrapper.showAd ();
			StartAppWrapper.loadAd ();
		}
	}


}
