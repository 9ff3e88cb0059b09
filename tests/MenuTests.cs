using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void FirstLaunch()
    {
        Scene.Load("menu");
        Assert.Equal(1, Pref("day1"));
        Assert.True(Shown("MainMenuUI.startReward"));
        Assert.Equal(1, Pref("spin"));
        Assert.Equal(1, Pref("PrimaryWeapon"));
        Assert.Equal(6, Pref("SecondaryWeapon"));
    }
}
