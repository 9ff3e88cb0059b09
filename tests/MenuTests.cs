/*
 * Drives the menu scene through the Play helpers. Each test loads the menu, sets saved values,
 * taps handlers by component and member name and advances time. It then checks saved values, shown
 * objects, label texts and the messages the ad and purchase stubs log. Results from the Unity Ads
 * and Vungle stubs arrive through Engine.Later, so tests wait 0.02 s before collecting a video
 * reward. Many tests tap a collect or buy button twice to check that a reward is paid, or a price
 * charged, only once.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The menu scene's jobs, one test each.</summary>
public class MenuTests : Play
{
    [Fact]
    public void FirstLaunch()
    {
        Scene.Load("menu");
        // A fresh launch marks day 1 of the daily bonus, grants one free spin and shows the
        // one-time start reward.
        Assert.Equal(1, Pref("day1"));
        Assert.True(Shown("MainMenuUI.startReward"));
        Assert.Equal(1, Pref("spin"));
        // Default loadout: primary weapon 1 and secondary 6, with the first rifle and sniper and
        // their listed upgrades already owned.
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 6, 1, 1, 1 }, new[] { Pref("PrimaryWeapon"), Pref("rifle1"), Pref("R1D"), Pref("R5Bu"), Pref("R5R"),
            Pref("SecondaryWeapon"), Pref("sniper1"), Pref("S1D"), Pref("S5B") });
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("MouseSensitivity"));
        Assert.True(PlayerPrefs.HasKey("PlayDate"));
        // All three networks must report an ad ready straight after the menu loads, with no tap in
        // between.
        Assert.True(admob.Admob.Instance().isInterstitialReady() && Advertisement.IsReady() && Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"));
    }

    [Fact]
    public void FirstRunBonus()
    {
        Scene.Load("menu");
        Tap("MainMenuUI.OnCollectOneTime");
        // The one-time bonus pays 200 cash, 20 gold, 5 grenades, 10 health and 80 energy.
        Assert.Equal(new[] { 200, 20, 5, 10, 80 }, new[] { Pref("cash"), Pref("gold"), Pref("gernade"), Pref("health"), Pref("energy") });
        // The panel closes between 1.4 and 1.6 s after collecting. Reloading the menu does not
        // bring it back, since the bonus is one-time.
        Wait(1.4f);
        Assert.True(Shown("MainMenuUI.startReward"));
        Wait(0.2f);
        Assert.False(Shown("MainMenuUI.startReward"));
        Scene.Load("menu");
        Assert.False(Shown("MainMenuUI.startReward"));
    }

    [Fact]
    public void DailyBonus()
    {
        Scene.Load("menu");
        Tap("MainMenuUI.OnCollectOneTime");
        Tap("MainMenuUI.OnDailyBonus");
        // The daily panel is shown without its closing animation, and the day-1 receive button
        // turns on within 0.1 s.
        Assert.True(Shown("MainMenuUI.dailyBonus") && !Animating("MainMenuUI.dailyBonus"));
        Wait(0.1f);
        Assert.True(Shown("MainMenuUI.receiveButton[0]"));
        Tap("MainMenuUI.DailyReward");
        Assert.True(Shown("MainMenuUI.dailyCasher") && Shown("MainMenuUI.rewardedPanel"));
        Assert.Equal("200", Label("MainMenuUI.dailyCashR"));
        Tap("MainMenuUI.DailyRewardCollect");
        // Day 1 pays 200, so cash goes 200 from the start bonus to 400. day1 is then marked -1 and
        // nextDay becomes 2.
        Assert.Equal(new[] { 400, -1, 2 }, new[] { Pref("cash"), Pref("day1"), Pref("nextDay") });
        Wait(1.6f);
        Assert.False(Shown("MainMenuUI.rewardedPanel"));
        Assert.True(Shown("MainMenuUI.awardedButton[0]") && !Shown("MainMenuUI.mainDaily[0]"));
        Tap("MainMenuUI.crossDaily");
        Assert.True(Animating("MainMenuUI.dailyBonus"));

        // Backdating PlayDate by just over a day unlocks day 2, which pays 300 and takes cash from
        // 400 to 700. A later reload still shows both days as awarded.
        PlayerPrefs.SetString("PlayDate", DateTime.Now.AddDays(-1).AddMinutes(-1).ToString());
        Scene.Load("menu");
        Assert.Equal(1, Pref("day2"));
        Assert.True(Shown("MainMenuUI.receiveButton[1]"));
        Tap("MainMenuUI.DailyReward");
        Assert.Equal("300", Label("MainMenuUI.dailyCashR"));
        Tap("MainMenuUI.DailyRewardCollect");
        Assert.Equal(700, Pref("cash"));
        Scene.Load("menu");
        Assert.True(Shown("MainMenuUI.awardedButton[0]") && Shown("MainMenuUI.awardedButton[1]"));
    }

    [Fact]
    public void Settings()
    {
        Scene.Load("menu");
        Tap("MainMenuUI.OnSetting");
        Assert.True(Shown("MainMenuUI.settingPanel") && !Animating("MainMenuUI.settingPanel"));
        Assert.True(Shown("MainMenuUI.musicOnImage") && Shown("MainMenuUI.soundOnImage") && Shown("MainMenuUI.notifyOnImage"));
        Assert.False(Shown("MainMenuUI.notifyOffImage"));
        Tap("MainMenuUI.OnSound");
        // Sound off mutes the listener through AudioListener.volume 0, and music off hides the
        // background music object. Each toggle is saved as 0 in its pref.
        Assert.True(Shown("MainMenuUI.soundOffImage") && Pref("Sound") == 0 && AudioListener.volume == 0);
        Tap("MainMenuUI.OnMusic");
        Assert.True(Shown("MainMenuUI.musicOffImage") && Pref("Music") == 0 && !Shown("MainMenuUI.backGroundMusic"));
        Tap("MainMenuUI.OnNotify");
        Assert.True(Shown("MainMenuUI.notifyOffImage") && Pref("Notify") == 0);
        Tap("MainMenuUI.OnNotify");
        Assert.True(Shown("MainMenuUI.notifyOnImage") && Pref("Notify") == 1);
        Tap("MainMenuUI.crossSetting");
        Assert.True(Animating("MainMenuUI.settingPanel"));

        // Credits opened from the settings panel return to it on close. Opened through Oncredit,
        // credit is set to 1, and the close instead animates the credit panel away and saves
        // credit as 0.
        Tap("MainMenuUI.OnCredits");
        Assert.True(Shown("MainMenuUI.creditPanel") && !Shown("MainMenuUI.settingPanel"));
        Tap("MainMenuUI.CrossCredit");
        Assert.True(Shown("MainMenuUI.settingPanel") && !Shown("MainMenuUI.creditPanel"));
        Tap("MainMenuUI.Oncredit");
        Assert.True(Shown("MainMenuUI.creditPanel") && Pref("credit") == 1);
        Tap("MainMenuUI.CrossCredit");
        Assert.True(Animating("MainMenuUI.creditPanel") && Pref("credit") == 0);
    }

    [Fact]
    public void EnergyForGold()
    {
        Scene.Load("menu");
        Set("gold", 20);
        Tap("MainMenuUI.goldEnergy");
        Assert.True(Shown("MainMenuUI.permissionPanel"));
        // Declining leaves gold untouched. Accepting charges 15 of the 20 gold, and collecting
        // gives 50 energy, with the panel gone and the label updated within 0.4 s.
        Tap("MainMenuUI.OnPerNo");
        Assert.False(Shown("MainMenuUI.permissionPanel"));
        Tap("MainMenuUI.goldEnergy");
        Tap("MainMenuUI.OnPerYes");
        Assert.Equal(5, Pref("gold"));
        Assert.True(Shown("MainMenuUI.collectEnergy"));
        Tap("MainMenuUI.OnCollect");
        Assert.Equal(50, Pref("energy"));
        Wait(0.4f);
        Assert.False(Shown("MainMenuUI.collectEnergy"));
        Assert.Equal("50", Label("MainMenuUI.energyCount"));
    }

    [Fact]
    public void MenuNavigation()
    {
        Scene.Load("menu");
        Tap("MainMenuUI.OnPlay");
        // Each panel is opened and closed in turn to check which other panels are hidden or
        // restored alongside it.
        Assert.True(Shown("MainMenuUI.LevelPanel") && !Shown("MainMenuUI.MainPanel1"));
        Tap("MainMenuUI.OnSpin");
        Assert.True(Shown("MainMenuUI.spinPanel"));
        Tap("MainMenuUI.OnBackSpin");
        Assert.True(!Shown("MainMenuUI.spinPanel") && Shown("MainMenuUI.MainPanel1") && Shown("MainMenuUI.MainPanel2"));
        Tap("MainMenuUI.OnShop");
        Assert.True(Shown("MainMenuUI.shopPanel") && !Shown("MainMenuUI.MainPanel2"));
        Tap("MainMenuUI.BackShop");
        Assert.True(!Shown("MainMenuUI.shopPanel") && Shown("MainMenuUI.MainPanel2"));
        Tap("MainMenuUI.OnBuyWeaponP");
        Assert.True(Shown("MainMenuUI.riflePanel") && Shown("MainMenuUI.asaultP") && !Shown("MainMenuUI.sniperPanel") && !Shown("MainMenuUI.MainScript"));
        Tap("MainMenuUI.OnBuyWeaponS");
        Assert.True(Shown("MainMenuUI.sniperPanel") && Shown("MainMenuUI.sniperP") && !Shown("MainMenuUI.riflePanel") && Shown("MainMenuUI.shopPanel"));

        // The buy-cash panel brings up an AdMob banner, and its close button removes it again.
        var log = Logged(() => Tap("MainMenuUI.OnBuyCash"));
        Assert.Contains("AdMob banner shown", log);
        Assert.True(Shown("MainMenuUI.buyCash"));
        Assert.Contains("AdMob banner removed", Logged(() => Tap("MainMenuUI.crossCash")));
        Assert.False(Shown("MainMenuUI.buyCash"));
        Tap("MainMenuUI.OnBuyGold");
        Assert.True(Shown("MainMenuUI.buyGold"));
        Tap("MainMenuUI.crossGold");
        Assert.False(Shown("MainMenuUI.buyGold"));
        Tap("MainMenuUI.OnEnergy");
        Assert.True(Shown("MainMenuUI.energyPanel"));
        Tap("MainMenuUI.crossEnergy");
        Assert.False(Shown("MainMenuUI.energyPanel"));

        // The exit button shows a Vungle ad with the quit panel. No keeps the game running, and
        // Yes records the quit request.
        Assert.Contains("Vungle ad shown", Logged(() => Tap("MainMenuUI.OnEXitGame")));
        Assert.True(Shown("MainMenuUI.quitPanel"));
        Tap("MainMenuUI.OnNoQuit");
        Assert.False(Shown("MainMenuUI.quitPanel") || Application.quitRequested);
        Tap("MainMenuUI.OnYesQuit");
        Assert.True(Application.quitRequested);
        Tap("MainMenuUI.OnPriva");
        Assert.Contains("privacy", Application.openedURL);
        Assert.Equal(0, Pref("rated"));
        // Both Rate Us and More Games save rated as 1. rated is reset to 0 between them so the
        // second tap is checked on its own.
        Tap("MainMenuUI.OnRateUs");
        Assert.Contains("details?id=", Application.openedURL);
        Assert.Equal(1, Pref("rated"));
        Set("rated", 0);
        Tap("MainMenuUI.OnMoreGames");
        Assert.Contains("/dev?id=", Application.openedURL);
        Assert.Equal(1, Pref("rated"));
    }

    [Fact]
    public void SwapWeapons()
    {
        Scene.Load("menu");
        Tap("MainMenuUI.mainChange");
        // The default pair 1 and 6 swaps to 6 and 1. With secondary set to 3, the mission screen's
        // button gives 3 and 6.
        Assert.Equal((6, 1), (Pref("PrimaryWeapon"), Pref("SecondaryWeapon")));
        Set("SecondaryWeapon", 3);
        Tap("MissionController.mainChange");
        Assert.Equal((3, 6), (Pref("PrimaryWeapon"), Pref("SecondaryWeapon")));
    }

    [Fact]
    public void MissionBriefing()
    {
        // LevelCount is set before the load, so the briefing is built for mission 3 from the
        // start.
        Set("LevelCount", 3);
        Scene.Load("menu");
        Assert.Equal(new[] { "Mission 3", "Mission Complete", "Target Time->3:30", "4 HeadShots" }, new[] { Label("MissionController.missionNumber"),
            Label("MissionController.mission1"), Label("MissionController.mission2"), Label("MissionController.mission3") });
        Assert.True(Shown("MissionController.primaryWeapon[0]") && Shown("MissionController.secondaryWeapon[5]"));
        Assert.False(Shown("MissionController.primaryWeapon[5]") || Shown("MissionController.secondaryWeapon[0]"));
        // Changing LevelCount and gernade without reloading updates the labels within one frame,
        // and mission 17 asks for 5 headshots.
        Set("LevelCount", 17);
        Set("gernade", 4);
        Wait(0.02f);
        Assert.Equal(("Mission 17", "5 HeadShots", "4"), (Label("MissionController.missionNumber"), Label("MissionController.mission2"), Label("MissionController.gernadeCount")));
    }

    [Fact]
    public void StartAMission()
    {
        Scene.Load("menu");
        Set("energy", 12);
        // A mission costs 5 energy, so 12 becomes 7. The second tap is ignored.
        Tap("MissionController.OnStart");
        Tap("MissionController.OnStart");
        Assert.Equal(7, Pref("energy"));
        Assert.True(Shown("MissionController.missionStar"));
        // The loading panel is hidden by 0.9 s, and the level scene, index 1, is requested within
        // the next 0.2 s.
        Wait(0.9f);
        Assert.False(Shown("MissionController.loadingPanel"));
        Assert.Contains("loading scene 1 (level)", Logged(() => Wait(0.2f)));
        Assert.NotNull(Scene.Find<GameController>());

        Scene.Load("menu");
        Set("energy", 2);
        // With 2 energy, below the cost of 5, nothing is charged and the energy shop opens
        // instead.
        Tap("MissionController.OnStart");
        Assert.Equal(2, Pref("energy"));
        Assert.True(Shown("MissionController.energyBuy"));

        Tap("MissionController.OnBack");
        Assert.True(Shown("MissionController.levelPanel"));
        Tap("MissionController.OnWeaponSelection");
        Assert.True(Shown("MissionController.weaponStore") && Pref("WeaponStore") == 1);
    }

    [Fact]
    public void MissionShop()
    {
        Scene.Load("menu");
        Set("cash", 350);
        Set("gold", 30);
        // A grenade costs 300 cash, taking 350 down to 50. The second collect tap adds nothing,
        // leaving 1 grenade, and the panel closes within 1.3 s.
        Tap("MissionController.OnGernadeBuy");
        Assert.True(Shown("MissionController.permissionPanel"));
        Tap("MissionController.OnPerYes");
        Assert.Equal(50, Pref("cash"));
        Assert.True(Shown("MissionController.collectPanel") && Shown("MissionController.gernadeCollect"));
        Tap("MissionController.OnCollect");
        Tap("MissionController.OnCollect");
        Assert.Equal(1, Pref("gernade"));
        Wait(1.3f);
        Assert.False(Shown("MissionController.collectPanel"));
        Assert.Equal("1", Label("MissionController.gernadeCount"));

        Tap("MissionController.OnHealthBuy");
        // Declining keeps all 30 gold. Accepting spends all 30 on one health pack, and its collect
        // icon replaces the grenade one.
        Tap("MissionController.OnPerNo");
        Assert.Equal(30, Pref("gold"));
        Tap("MissionController.OnHealthBuy");
        Tap("MissionController.OnPerYes");
        Assert.True(Shown("MissionController.healthCollect") && !Shown("MissionController.gernadeCollect"));
        Tap("MissionController.OnCollect");
        Assert.Equal((0, 1), (Pref("gold"), Pref("health")));

        Tap("MissionController.OnCashBuy");
        Tap("MissionController.OnGoldBuy");
        Tap("MissionController.OnEnergyBuy");
        Assert.True(Shown("MissionController.cashBuy") && Shown("MissionController.goldBuy") && Shown("MissionController.energyBuy"));
    }

    [Fact]
    public void SpinWheel()
    {
        Scene.Load("menu");
        Set("gold", 10);
        // The free spin is used first, so spin goes from 1 to 0. The gold spin tapped while the
        // wheel turns charges nothing, and gold stays at 10.
        Tap("SpinWheel.Spin");
        Tap("SpinWheel.OnGoldSpin");
        Assert.Equal((0, 10), (Pref("spin"), Pref("gold")));
        Wait(1f);
        Assert.False(Shown("SpinWheel.rewardPanel"));
        Wait(1.1f);
        // The reward panel opens between 2.0 and 2.1 s after the spin.
        Assert.True(Shown("SpinWheel.rewardPanel"));
        // The prize slot comes from the wheel's z angle in 45-degree steps. For example, 90
        // degrees gives round(2) % 8 + 1 = 3, which is a cash slot.
        int prize = (int)Math.Round(Scene.Find<global::SpinWheel>().transform.eulerAngles.z / 45) % 8 + 1;
        var icon = prize == 1 || prize == 6 ? "energy" : prize == 2 || prize == 4 ? "gold" : prize == 3 || prize == 7 ? "cash" : "gernade";
        Assert.True(Shown("SpinWheel." + icon));
        Tap("SpinWheel.OnCollect");
        Tap("SpinWheel.OnCollect");
        // The second collect tap pays nothing more. The countdown label then shows just under
        // twelve hours.
        Assert.Equal(icon == "energy" ? 5 : icon == "gold" ? 15 : icon == "cash" ? 200 : 1, Pref(icon));
        Wait(1.1f);
        Assert.False(Shown("SpinWheel.rewardPanel"));
        Assert.StartsWith("11:59:", Label("SpinWheel.time"));

        // With no free spin left, Spin alone gives no reward. A gold spin costs 10, taking 12 down
        // to 2, and the repeat tap while spinning is ignored.
        Tap("SpinWheel.Spin");
        Wait(2.5f);
        Assert.False(Shown("SpinWheel.rewardPanel"));
        Set("gold", 12);
        Tap("SpinWheel.OnGoldSpin");
        Tap("SpinWheel.OnGoldSpin");
        Assert.Equal(2, Pref("gold"));
        Wait(2.1f);
        Assert.True(Shown("SpinWheel.rewardPanel"));

        Tap("SpinWheel.OnEnergy");
        Tap("SpinWheel.OnGold");
        Tap("SpinWheel.OnCash");
        Assert.True(Shown("SpinWheel.energyPanel") && Shown("SpinWheel.goldPanel") && Shown("SpinWheel.cashPanel"));
    }

    [Fact]
    public void EnergyRefill()
    {
        Scene.Load("menu");
        Set("energy", 10);
        // With energyTime 20 min 10 s ago, energy stays at 10. The timer reads 00:39:49,
        // consistent with about 39:50 left of a one-hour wait.
        PlayerPrefs.SetString("energyTime", DateTime.Now.AddMinutes(-20).AddSeconds(-10).ToString());
        Wait(0.02f);
        Assert.Equal(10, Pref("energy"));
        Assert.Equal("00:39:49", Label("EnergyTimer.time"));
        // An hour and a minute ago adds 30, giving 40. A day and a half hour ago also gives only
        // 40, so the refill is capped rather than paid per hour.
        PlayerPrefs.SetString("energyTime", DateTime.Now.AddMinutes(-61).ToString());
        Wait(0.02f);
        Assert.Equal(40, Pref("energy"));
        Wait(0.02f);
        Assert.Equal("00:00:00", Label("EnergyTimer.time"));
        Assert.Equal("40", Label("EnergyTimer.energyCount"));
        Set("energy", 10);
        PlayerPrefs.SetString("energyTime", DateTime.Now.AddDays(-1).AddMinutes(-30).ToString());
        Wait(0.02f);
        Assert.Equal(40, Pref("energy"));
        Set("energy", 10);
        // Reloading the menu keeps a stored time that has not yet reached the hour unchanged,
        // rather than restarting the wait.
        var waited = DateTime.Now.AddMinutes(-20).ToString();
        PlayerPrefs.SetString("energyTime", waited);
        Scene.Load("menu");
        Assert.Equal(waited, PlayerPrefs.GetString("energyTime"));
    }

    [Fact]
    public void RewardedVideo()
    {
        Scene.Load("menu");
        // The three offer buttons swap which reward icons and which title are shown in one panel.
        Tap("RewardedVid.OnCash");
        Assert.True(Shown("RewardedVid.rewardedPanel") && Shown("RewardedVid.cash1") && !Shown("RewardedVid.gold1"));
        Assert.Equal("get free cash", Label("RewardedVid.genre"));
        Tap("RewardedVid.OnGold");
        Assert.True(Shown("RewardedVid.gold2") && !Shown("RewardedVid.cash2"));
        Tap("RewardedVid.OnEnergy");
        Assert.True(Shown("RewardedVid.energy1") && !Shown("RewardedVid.gold1"));
        Tap("RewardedVid.OnCross");
        Assert.False(Shown("RewardedVid.rewardedPanel"));

        // VideoAllow must be 1 for a video reward. The Unity Ads result comes through
        // Engine.Later, so the collection panel appears only after a frame.
        Set("VideoAllow", 1);
        Assert.Contains("Unity Ads ad shown", Logged(() => Tap("RewardedVid.cashRewarded")));
        Assert.False(Shown("RewardedVid.collectionPanel"));
        Wait(0.02f);
        Assert.True(Shown("RewardedVid.collectionPanel") && Shown("RewardedVid.cash"));
        // The cash video pays 300 once, despite the double collect tap, and resets VideoAllow to
        // 0.
        Assert.Equal(("300", 0), (Label("RewardedVid.cashR"), Pref("VideoAllow")));
        Tap("RewardedVid.OnCollection");
        Tap("RewardedVid.OnCollection");
        Assert.Equal(300, Pref("cash"));
        Wait(1.1f);
        Assert.False(Shown("RewardedVid.collectionPanel"));

        Set("VideoAllow", 1);
        Assert.Contains("AdMob ad shown", Logged(() => Tap("RewardedVid.goldRewarded")));
        Wait(0.02f);
        Tap("RewardedVid.OnCollection");
        Set("VideoAllow", 1);
        Tap("RewardedVid.energyRewarded");
        Wait(0.02f);
        Tap("RewardedVid.OnCollection");
        // Spin consumes the free spin, so the spin video's reward is what brings spin back to 1.
        // The gold and energy videos above each leave 10.
        Tap("SpinWheel.Spin");
        Tap("RewardedVid.spinRewarded");
        Wait(0.02f);
        Assert.True(Shown("RewardedVid.spin"));
        Tap("RewardedVid.OnCollection");
        Assert.Equal((10, 10, 1), (Pref("gold"), Pref("energy"), Pref("spin")));
        Scene.Load("menu");
        // After a second menu load, Vungle's event still has a single handler, so handlers do not
        // pile up across loads.
        Assert.Single(Vungle.onAdFinishedEvent.GetInvocationList());
    }

    [Fact]
    public void StaticAdReward()
    {
        Scene.Load("menu");
        // StaticAllow gates these rewards. Cash pays 150 through an AdMob ad, gold pays 5, and
        // energy pays 5 through a StartApp ad, and StaticAllow is cleared after each.
        Set("StaticAllow", 1);
        Assert.Contains("AdMob ad shown", Logged(() => Tap("RewardedVid.cashStatic")));
        Assert.Equal(("150", 0), (Label("RewardedVid.cashR"), Pref("StaticAllow")));
        Tap("RewardedVid.OnCollection");
        Set("StaticAllow", 1);
        Tap("RewardedVid.goldStatic");
        Tap("RewardedVid.OnCollection");
        Set("StaticAllow", 1);
        Assert.Contains("StartApp ad shown", Logged(() => Tap("RewardedVid.energyStatic")));
        Assert.True(Shown("RewardedVid.energy"));
        Tap("RewardedVid.OnCollection");
        Assert.Equal((150, 5, 5), (Pref("cash"), Pref("gold"), Pref("energy")));
    }

    [Fact]
    public void InAppPurchases()
    {
        Scene.Load("menu");
        var log = Logged(() =>
        {
            foreach (var product in new[] { "cash1P", "cash6P", "gold1P", "gold6P", "chapter1", "chapter3" })
            {
                Tap("InappPurchases." + product);
                Wait(0.1f);
            }
        });
        Assert.Contains("purchaseFailedEvent", log);
        // Without a paid purchase every product fails, and nothing is granted.
        Assert.Equal((0, 0, 0, 0), (Pref("cash"), Pref("gold"), Pref("level1"), Pref("ADSUNLOCK")));

        // PayNextPurchase lets the next purchase succeed. gold_2 adds 400 gold, sets ADSUNLOCK and
        // is consumed.
        OnePF.OpenIAB.PayNextPurchase();
        log = Logged(() =>
        {
            Tap("InappPurchases.gold2P");
            Wait(0.2f);
        });
        Assert.Equal((400, 1), (Pref("gold"), Pref("ADSUNLOCK")));
        Assert.Contains("consumePurchaseSucceededEvent: Purchase(gold_2)", log);
        OnePF.OpenIAB.PayNextPurchase();
        Tap("InappPurchases.chapter2");
        Wait(0.2f);
        // Chapter 2 unlocks levels 11 through 20 but not 21, and leaves gold at 400.
        Assert.Equal((400, 1, 1, 0), (Pref("gold"), Pref("level11"), Pref("level20"), Pref("level21")));
    }

    [Fact]
    public void AdPlacements()
    {
        Scene.Load("menu");
        Assert.Contains("AdMob ad shown: interstitial", Logged(() => Tap("GambitADS.AdmobInter")));
        Assert.Contains("AdMob banner shown: defaultBanner", Logged(() => Tap("GambitADS.AdmobBanner")));
        Assert.Contains("AdMob native banner shown: Banner", Logged(() => Tap("GambitADS.AdmobNative")));
        Assert.Contains("AdMob native banner removed: Banner", Logged(() => Tap("GambitADS.RemoveAdmobNative")));
        Assert.Contains("Unity Ads ad shown", Logged(() => Tap("GambitADS.Unity")));
        Assert.Contains("Heyzap ad shown", Logged(() => Tap("GambitADS.Heyzap")));
        Assert.Contains("StartApp ad shown", Logged(() => Tap("GambitADS.StartApp")));
        Assert.Contains("Vungle ad shown: YOUR_VUNGLEPLACEMENTID", Logged(() => Tap("GambitADS.VungleAD")));
        // GameOverAds goes to Heyzap. After a reload, the level-complete and pause placements go
        // to Unity Ads and Vungle.
        Assert.Contains("Heyzap ad shown", Logged(() => Tap("GambitADS.GameOverAds")));
        Scene.Load("menu");
        Assert.Contains("Unity Ads ad shown", Logged(() => Tap("GambitADS.LevelCompleteAds")));
        Assert.Contains("Vungle ad shown", Logged(() => Tap("GambitADS.PauseGameAds")));
    }

    [Fact]
    public void Tips()
    {
        Scene.Load("menu");
        // The first tip is still being typed out at 0.5 s and is complete by 1.5 s, when the
        // second line's tip is also shown.
        Wait(0.5f);
        Assert.StartsWith("Upgr", Label("TextArray"));
        Assert.NotEqual("Upgrade your Weapons", Label("TextArray"));
        Wait(1f);
        Assert.Equal("Upgrade your Weapons", Label("TextArray"));
        Assert.Equal("Complete missions to earn stars", Label("TextArray1"));
        Wait(2.3f);
        Assert.Equal("Buy new weapons", Label("TextArray"));
        Wait(6f);
        Assert.Equal("Get Daily Bonus", Label("TextArray"));
        // The tips cycle through the list and are back at the first pair about 13 s after the
        // load.
        Wait(3.3f);
        Assert.Equal("Upgrade your Weapons", Label("TextArray"));
        Assert.Equal("Complete missions to earn stars", Label("TextArray1"));
    }

    [Fact]
    public void BackButton()
    {
        Scene.Load("menu");
        // The first Escape shows a StartApp back-button ad without quitting, and a second Escape
        // records the quit request.
        Engine.PressKey(KeyCode.Escape);
        Assert.Contains("StartApp ad shown: back button", Logged(() => Wait(0.02f)));
        Assert.False(Application.quitRequested);
        Engine.PressKey(KeyCode.Escape);
        Wait(0.02f);
        Assert.True(Application.quitRequested);
    }
}
