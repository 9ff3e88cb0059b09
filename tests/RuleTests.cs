/*
 * Checks the rules under the game's screens: the upgrade price ladder and its cap, refusals for
 * short balances or unowned guns, the daily reward cycle and its one-day gate, the twelve-hour
 * free spin, chapter star gates, win stars, the ad fallback chain and pause timing. Tests drive
 * the game only through saved values, taps and waits, then read saved values, labels, shown
 * objects or the captured log, so the order of Set, Tap and Wait calls decides what the game sees.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void PriceLadderSwitchesToGoldAtLevelThreeAndCapsAtFive()
    {
        OpenOnPrimary();
        // At damage level 3 the price turns to gold: 30 gold here, then 40 at level 4, with cash
        // never charged.
        Set("R1D", 3);
        Set("cash", 5000);
        Set("gold", 30);
        Tap("WeaponUpgradation.OnDamage");
        Assert.True(Shown("WeaponUpgradation.gold") && !Shown("WeaponUpgradation.cash") && Label("WeaponUpgradation.goldRate") == "30");
        // 30 gold pays exactly, so gold drops to 0 and the level rises to 4 while 5000 cash stays
        // put.
        Tap("WeaponUpgradation.OnUpgrade");
        Assert.Equal((5000, 0, 4), (Pref("cash"), Pref("gold"), Pref("R1D")));
        Assert.Equal("40", Label("WeaponUpgradation.goldRate"));
        // With 0 gold against a 40 gold price, the upgrade is refused and the shop panel opens
        // instead.
        Tap("WeaponUpgradation.OnUpgrade");
        Assert.Equal((5000, 4), (Pref("cash"), Pref("R1D")));
        Assert.True(Shown("WeaponUpgradation.cashBuy"));
        Set("gold", 40);
        Tap("WeaponUpgradation.OnUpgrade");
        Assert.Equal((0, 5), (Pref("gold"), Pref("R1D")));
        Assert.True(Shown("WeaponUpgradation.fullyUpgraded") && !Shown("WeaponUpgradation.buyUpgrade"));
        // At level 5 the cap holds, and another tap changes no level or balance.
        Tap("WeaponUpgradation.OnUpgrade");
        Assert.Equal((5000, 0, 5), (Pref("cash"), Pref("gold"), Pref("R1D")));
    }

    [Fact]
    public void UnownedGunIsRefused()
    {
        OpenOnPrimary();
        // Only the first gun is owned, so the right tap leaves mp5 shown and hides the right
        // arrow.
        Tap("WeaponUpgradation.OnRight");
        Assert.Equal("mp5", Label("WeaponUpgradation.GunName"));
        Assert.False(Shown("WeaponUpgradation.right"));
        Wait(0.02f);
        Assert.Equal(("mp5", "1/5"), (Label("WeaponUpgradation.GunName"), Label("WeaponUpgradation.damageRate")));
        // Once rifle2 is owned, the next refresh shows ak47 with no further tap.
        Set("rifle2", 1);
        Wait(0.02f);
        Assert.Equal("ak47", Label("WeaponUpgradation.GunName"));
    }

    [Fact]
    public void ShortBalancesOpenTheShopAndChargeNothing()
    {
        Scene.Load("menu");
        // Each balance is too small for the purchases tapped below, so the test expects every one
        // refused and only shop panels opened.
        Set("cash", 299);
        Set("gold", 9);
        Set("energy", 4);
        Tap("MissionController.OnPWeaponUpgrade");
        Set("R1D", 0);
        Tap("WeaponUpgradation.OnDamage");
        Tap("WeaponUpgradation.OnUpgrade");
        Tap("SpinWheel.OnGoldSpin");
        Tap("MainMenuUI.goldEnergy");
        Tap("MissionController.OnStart");
        Tap("MissionController.OnGernadeBuy");
        Tap("MissionController.OnHealthBuy");
        Wait(2.5f);
        Assert.Equal((299, 9, 4, 0), (Pref("cash"), Pref("gold"), Pref("energy"), Pref("R1D")));
        Assert.True(Shown("WeaponUpgradation.cashBuy") && Shown("SpinWheel.goldPanel") && Shown("MainMenuUI.buyGold"));
        Assert.True(Shown("MissionController.energyBuy") && Shown("MissionController.cashBuy") && Shown("MissionController.goldBuy"));
        Assert.False(Shown("MainMenuUI.permissionPanel") || Shown("MissionController.permissionPanel") || Shown("SpinWheel.rewardPanel"));
    }

    [Fact]
    public void DailyPreviewShowsWhatIsGrantedAndTheCycleRestartsAfterDaySix()
    {
        Scene.Load("menu");
        Tap("MainMenuUI.OnCollectOneTime");
        // Marking days 1 and 2 with -1 leaves days 3 to 6 to walk through.
        Set("day1", -1);
        Set("day2", -1);
        // Day 3 grants 500 cash, day 4 50 gold, day 5 700 cash and day 6 100 gold, and the preview
        // shows only the matching currency.
        var grants = new[] { ("cash", "500"), ("gold", "50"), ("cash", "700"), ("gold", "100") };
        for (int day = 3; day <= 6; day++)
        {
            var (currency, amount) = grants[day - 3];
            Set("day" + day, 1);
            Tap("MainMenuUI.DailyReward");
            Assert.True(Shown(currency == "cash" ? "MainMenuUI.dailyCasher" : "MainMenuUI.dailyGolder"));
            Assert.False(Shown(currency == "cash" ? "MainMenuUI.dailyGolder" : "MainMenuUI.dailyCasher"));
            Assert.Equal(amount, Label(currency == "cash" ? "MainMenuUI.dailyCashR" : "MainMenuUI.dailyGoldR"));
            int before = Pref(currency);
            Tap("MainMenuUI.DailyRewardCollect");
            Assert.Equal(before + int.Parse(amount), Pref(currency));
        }
        // After day 6 every day flag is cleared and nextDay returns to 1, so the cycle restarts.
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 1 }, new[] { Pref("day1"), Pref("day2"), Pref("day3"), Pref("day4"), Pref("day5"), Pref("day6"), Pref("nextDay") });
        // A PlayDate two days old, written with DateTime.ToString in the current culture, lets
        // DayCheck unlock day 1 again.
        PlayerPrefs.SetString("PlayDate", DateTime.Now.AddDays(-2).ToString());
        Tap("MainMenuUI.DayCheck");
        Assert.Equal(1, Pref("day1"));
    }

    [Fact]
    public void DayCheckUnlocksOnlyAfterAWholeDay()
    {
        Scene.Load("menu");
        Set("nextDay", 3);
        // 23 hours is short of a day, so DayCheck unlocks nothing and keeps the stored date.
        var lastPlayed = DateTime.Now.AddHours(-23).ToString();
        PlayerPrefs.SetString("PlayDate", lastPlayed);
        Tap("MainMenuUI.DayCheck");
        Assert.Equal((0, lastPlayed), (Pref("day3"), PlayerPrefs.GetString("PlayDate")));
        // At 25 hours day 3 unlocks, and PlayDate is rewritten to now, checked as under a minute
        // old.
        PlayerPrefs.SetString("PlayDate", DateTime.Now.AddHours(-25).ToString());
        Tap("MainMenuUI.DayCheck");
        Assert.Equal(1, Pref("day3"));
        Assert.True((DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("PlayDate"))).TotalMinutes < 1);
    }

    [Fact]
    public void FreeSpinWaitsTwelveHours()
    {
        Scene.Load("menu");
        Tap("SpinWheel.Spin");
        Wait(2.1f);
        Tap("SpinWheel.OnCollect");
        Wait(1.1f);
        // An 11 hour old spin time leaves about one hour of twelve, so the label reads 00:59 and a
        // tap gives no reward.
        PlayerPrefs.SetString("spinTime", DateTime.Now.AddHours(-11).ToString());
        Wait(0.02f);
        Assert.Equal(0, Pref("spin"));
        Assert.StartsWith("00:59:", Label("SpinWheel.time"));
        Tap("SpinWheel.Spin");
        Wait(3f);
        Assert.False(Shown("SpinWheel.rewardPanel"));
        // At 12 hours the free spin returns and the wheel pays out.
        PlayerPrefs.SetString("spinTime", DateTime.Now.AddHours(-12).ToString());
        Wait(0.02f);
        Assert.Equal(1, Pref("spin"));
        Tap("SpinWheel.Spin");
        Wait(2.1f);
        Assert.True(Shown("SpinWheel.rewardPanel"));
    }

    [Fact]
    public void ChapterGatesAndTheLastLevel()
    {
        // Each tuple is level, first starred level, star count and expected next level: level 10
        // goes on at 22 stars but not 21, level 20 at 23 but not 22, and level 30 stays put.
        foreach (var (level, firstStarred, stars, next) in new[] { (10, 1, 21, 10), (10, 1, 22, 11), (20, 11, 22, 20), (20, 11, 23, 21), (30, 21, 30, 30) })
        {
            // The constructor resets only once per test, and each case needs fresh stars.
            Engine.Reset();
            // Stars fill three per level: 22 from level 1 set all three on levels 1 to 7 and star
            // 1 on level 8.
            for (int i = 0; i < stars; i++) Set("L" + (firstStarred + i / 3) + "S" + (i % 3 + 1), 1);
            Level(level);
            Tap("GameController.OnWinNext");
            Assert.Equal(next, Pref("LevelCount"));
            // InGame is 1 only when the level advances, and InGameL is 1 only when it is held
            // below level 30.
            Assert.Equal((next > level ? 1 : 0, next == level && level < 30 ? 1 : 0), (Pref("InGame"), Pref("InGameL")));
            Wait(0.02f);
            Assert.NotNull(Scene.Find<MainMenuUI>());
        }
    }

    [Fact]
    public void WinStarsForTimeHealthAndHeadshots()
    {
        // 59 of 100 health earns only the first star, while 60 earns the second, and two headshots
        // fall short of the third.
        Level(1);
        PlayerPrefs.SetFloat("PlayerHealth", 59f);
        PlayerPrefs.SetFloat("PlayerMax", 100f);
        CountDown.timeLeft = 29f;
        Set("EnemyKilled", 8);
        Wait(4f);
        Assert.True(Shown("GameController.winPanel") && !Shown("GameController.star2") && !Shown("GameController.star3"));
        Assert.Equal((1, 0, 0), (Pref("L1S1"), Pref("L1S2"), Pref("L1S3")));

        Level(2);
        PlayerPrefs.SetFloat("PlayerHealth", 60f);
        Set("HeadShots", 2);
        Set("EnemyKilled", 8);
        Wait(4f);
        Assert.Equal((1, 0), (Pref("L2S2"), Pref("L2S3")));
        Assert.True(Shown("GameController.star2") && !Shown("GameController.star3"));

        // LevelCount is still 2, so this replays level 2: 10 health and three headshots give the
        // third star but not the second.
        Scene.Load("level");
        PlayerPrefs.SetFloat("PlayerHealth", 10f);
        Set("HeadShots", 3);
        Set("EnemyKilled", 8);
        Wait(4f);
        Assert.True(Shown("GameController.star3") && !Shown("GameController.star2"));
        // These are totals over all three wins, since saved values carry over between loads within
        // one test.
        Assert.Equal((1, 490, 19), (Pref("L2S3"), Pref("cash"), Pref("gold")));
    }

    [Fact]
    public void UnlockedAdsShowNoBannerOrAd()
    {
        Set("ADSUNLOCK", 1);
        var log = Logged(() =>
        {
            Scene.Load("menu");
            foreach (var tap in new[] { "MainMenuUI.OnBuyCash", "MainMenuUI.OnEXitGame", "MainMenuUI.OnSetting", "SpinWheel.OnGold", "MissionController.OnEnergyBuy", "WeaponUpgradation.GoldBuy" })
            {
                Tap(tap);
            }
            Level(1);
            Tap("GameController.OnPause");
            Tap("GameController.OnPauseResume");
            Set("EnemyKilled", 8);
            Wait(3f);
        });
        Assert.True(Shown("GameController.winPanel"));
        Assert.DoesNotContain("AdMob", log);
        Assert.DoesNotContain("ad shown", log);
        // Exactly one log line may mention the splash.
        Assert.Single(log.Split('\n'), line => line.Contains("splash"));
    }

    [Fact]
    public void AdChainFallsThroughToTheNextNetwork()
    {
        Scene.Load("menu");
        // With Offline set, successive pause taps log the networks in this order, one per tap, and
        // a sixth tap logs no ad.
        AdNetwork.Offline = true;
        string[] order = { "Unity Ads", "Vungle", "AdMob", "Heyzap", "StartApp" };
        foreach (var network in order)
        {
            Assert.Contains(network + " ad shown", Logged(() => Tap("GambitADS.PauseGameAds")));
        }
        Assert.DoesNotContain("ad shown", Logged(() => Tap("GambitADS.PauseGameAds")));

        Engine.Reset();
        AdNetwork.Offline = true;
        Scene.Load("menu");
        Set("VideoAllow", 1);
        Tap("RewardedVid.cashRewarded");
        // The no-video label shows, then is gone after 0.6 s with no reward panel.
        Assert.True(Shown("RewardedVid.labelNo"));
        Wait(0.6f);
        Assert.False(Shown("RewardedVid.labelNo") || Shown("RewardedVid.collectionPanel"));
        AdNetwork.Offline = false;
        // Online, two taps 0.1 s apart come before Heyzap's incentivized ad is logged and 300 cash
        // is offered.
        Tap("RewardedVid.cashRewarded");
        Wait(0.1f);
        Tap("RewardedVid.cashRewarded");
        Assert.Contains("Heyzap ad shown: incentivized", Logged(() => Wait(0.1f)));
        Assert.True(Shown("RewardedVid.collectionPanel") && Label("RewardedVid.cashR") == "300");
        Tap("RewardedVid.OnCollection");
        Assert.Equal(300, Pref("cash"));
        Set("VideoAllow", 1);
        Tap("RewardedVid.cashRewarded");
        Wait(0.1f);
        Tap("RewardedVid.cashRewarded");
        Assert.Contains("Heyzap ad shown: incentivized", Logged(() => Wait(0.1f)));
    }

    [Fact]
    public void RewardsNeedTheirAllowance()
    {
        Scene.Load("menu");
        var log = Logged(() =>
        {
            // Without VideoAllow, no reward tap may show an ad, open the collection panel or set
            // reward flags.
            foreach (var tap in new[] { "cashRewarded", "goldRewarded", "energyRewarded", "cashStatic", "goldStatic", "energyStatic" })
            {
                Tap("RewardedVid." + tap);
            }
            Wait(0.1f);
        });
        Assert.DoesNotContain("ad shown", log);
        Assert.False(Shown("RewardedVid.collectionPanel"));
        Assert.Equal((0, 0), (Pref("reward"), Pref("rewardedScene")));
    }

    [Fact]
    public void PauseStopsCoroutinesUntilResume()
    {
        Level(1);
        Set("gernade", 3);
        // The first throw takes gernade from 3 to 2 and starts a cooldown.
        Tap("GameController.OnGernade");
        Tap("GameController.OnPause");
        // Three paused seconds do not count, so this tap is still refused.
        Wait(3f);
        Tap("GameController.OnGernade");
        Assert.Equal(2, Pref("gernade"));
        Tap("GameController.OnPauseResume");
        // After resuming, 1.9 s is short and 2.1 s is enough, so the cooldown runs about two
        // unpaused seconds.
        Wait(1.9f);
        Tap("GameController.OnGernade");
        Assert.Equal(2, Pref("gernade"));
        Wait(0.2f);
        Tap("GameController.OnGernade");
        Assert.Equal(1, Pref("gernade"));
    }
}
