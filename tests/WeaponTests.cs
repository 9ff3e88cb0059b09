/*
 * Exercises the weapon upgrade screen: showing the chosen gun's stats and arrows, pricing each
 * stat by its level, buying an upgrade, and equipping guns into the primary and secondary slots.
 * Each test opens the screen on the primary gun and steers it with saved values, taps and short
 * waits, which let the screen refresh before its labels are read.
 */
using Xunit;

/// <summary>The weapon upgrade screen's jobs, one test each.</summary>
public class WeaponTests : Play
{
    [Fact]
    public void WeaponUpgradeScreen()
    {
        OpenOnPrimary();
        Assert.True(Shown("MissionController.weaponUpgradation") && !Shown("MissionController.missionPanel"));
        // Damage starts at 1 of 5 and burst at 0 of 1, and each bar fills to level over maximum,
        // so 1/5 gives 0.2.
        Assert.Equal(("mp5", "Assualt", "1/5", "0/1"), (Label("WeaponUpgradation.GunName"), Label("WeaponUpgradation.gunType"),
            Label("WeaponUpgradation.damageRate"), Label("WeaponUpgradation.burstRate")));
        Assert.Equal((0.2f, 0f), (Fill("WeaponUpgradation.damageBar"), Fill("WeaponUpgradation.burstBar")));
        Assert.True(Shown("WeaponUpgradation.equiped") && !Shown("WeaponUpgradation.equip"));
        Assert.False(Shown("WeaponUpgradation.left") || Shown("WeaponUpgradation.right"));

        // Owning rifle2 shows the right arrow after a refresh, and its damage 3 reads 3/5 with a
        // 0.6 fill.
        Set("rifle2", 1);
        Set("R2D", 3);
        Wait(0.02f);
        Assert.True(Shown("WeaponUpgradation.right"));
        Tap("WeaponUpgradation.OnRight");
        Assert.Equal(("ak47", "3/5", 0.6f), (Label("WeaponUpgradation.GunName"), Label("WeaponUpgradation.damageRate"), Fill("WeaponUpgradation.damageBar")));
        Assert.True(Shown("WeaponUpgradation.left") && !Shown("WeaponUpgradation.right") && Shown("WeaponUpgradation.equip"));
        Tap("WeaponUpgradation.OnLeft");
        Assert.Equal("mp5", Label("WeaponUpgradation.GunName"));

        // The secondary button switches to the sniper, and each Back tap steps out one panel.
        Tap("MissionController.OnSWeaponUpgrade");
        Wait(0.02f);
        Assert.Equal(("AS50", "Sniper", "1/1"), (Label("WeaponUpgradation.GunName"), Label("WeaponUpgradation.gunType"), Label("WeaponUpgradation.burstRate")));
        Tap("WeaponUpgradation.OnBack");
        Assert.True(Shown("WeaponUpgradation.mission") && !Shown("WeaponUpgradation.weaponUpPanel"));
        Tap("WeaponUpgradation.OnBack");
        Assert.True(Shown("WeaponUpgradation.weaponBuyPanel"));
    }

    [Fact]
    public void UpgradePrices()
    {
        OpenOnPrimary();
        Tap("WeaponUpgradation.OnDamage");
        Assert.True(Shown("WeaponUpgradation.damageP") && Shown("WeaponUpgradation.cash") && !Shown("WeaponUpgradation.gold"));
        // Cash prices go from 600 at level 1 to 900 at level 2, while burst at 0 and range at 4
        // cost 30 and 40 gold.
        Assert.Equal("600", Label("WeaponUpgradation.cashRate"));
        Tap("WeaponUpgradation.OnBurst");
        Assert.True(Shown("WeaponUpgradation.burstP") && !Shown("WeaponUpgradation.damageP") && Shown("WeaponUpgradation.gold"));
        Assert.Equal("30", Label("WeaponUpgradation.goldRate"));
        Set("R1Bu", 2);
        Tap("WeaponUpgradation.OnBullets");
        Assert.Equal("900", Label("WeaponUpgradation.cashRate"));
        Set("R1R", 4);
        Tap("WeaponUpgradation.OnRange");
        Assert.True(Shown("WeaponUpgradation.rangeP") && Shown("WeaponUpgradation.goldRate"));
        Assert.Equal("40", Label("WeaponUpgradation.goldRate"));
    }

    [Fact]
    public void BuyAnUpgrade()
    {
        OpenOnPrimary();
        Set("cash", 1000);
        Tap("WeaponUpgradation.OnDamage");
        Tap("WeaponUpgradation.OnUpgrade");
        // 1000 cash pays 600, leaving 400, and the next level is priced at 900.
        Assert.Equal((400, 2), (Pref("cash"), Pref("R1D")));
        Assert.Equal(("2/5", 0.4f, "900"), (Label("WeaponUpgradation.damageRate"), Fill("WeaponUpgradation.damageBar"), Label("WeaponUpgradation.cashRate")));
        Assert.True(Shown("WeaponUpgradation.particleEffect"));
        Wait(0.3f);
        Assert.False(Shown("WeaponUpgradation.particleEffect"));

        // 400 is short of 900, so nothing changes and the shop panel opens.
        Tap("WeaponUpgradation.OnUpgrade");
        Assert.Equal((400, 2), (Pref("cash"), Pref("R1D")));
        Assert.True(Shown("WeaponUpgradation.cashBuy"));

        // At level 5 nothing is charged, and the fully upgraded mark replaces the buy button.
        Set("R1D", 5);
        Tap("WeaponUpgradation.OnUpgrade");
        Assert.Equal((400, 5), (Pref("cash"), Pref("R1D")));
        Assert.True(Shown("WeaponUpgradation.fullyUpgraded") && !Shown("WeaponUpgradation.buyUpgrade"));
    }

    [Fact]
    public void EquipAGun()
    {
        OpenOnPrimary();
        Set("sniper2", 1);
        // With sniper2 owned, the equip button shows, and the first equip is expected to save
        // primary 1 and secondary 7.
        Set("Rifle", 7);
        Wait(0.02f);
        Assert.True(Shown("WeaponUpgradation.equip"));
        Tap("WeaponUpgradation.OnEquip");
        Assert.Equal((1, 7), (Pref("PrimaryWeapon"), Pref("SecondaryWeapon")));
        Assert.True(Shown("WeaponUpgradation.equiped"));
        Set("Rifle", 3);
        Tap("WeaponUpgradation.OnEquip");
        Assert.Equal((3, 7), (Pref("PrimaryWeapon"), Pref("SecondaryWeapon")));
        // After mainChange, equipping with Rifle 6 and then Rifle 1 is expected to leave primary 6
        // and secondary 1.
        Tap("MissionController.mainChange");
        Set("Rifle", 6);
        Tap("WeaponUpgradation.OnEquip");
        Set("Rifle", 1);
        Tap("WeaponUpgradation.OnEquip");
        Assert.Equal((6, 1), (Pref("PrimaryWeapon"), Pref("SecondaryWeapon")));

        // CashBuy logs an AdMob banner, and each shop tap opens its panel.
        Assert.Contains("AdMob banner shown", Logged(() => Tap("WeaponUpgradation.CashBuy")));
        Tap("WeaponUpgradation.GoldBuy");
        Tap("WeaponUpgradation.EnergyBuy");
        Assert.True(Shown("WeaponUpgradation.cashBuy") && Shown("WeaponUpgradation.goldBuy") && Shown("WeaponUpgradation.energyBuy"));
    }
}
