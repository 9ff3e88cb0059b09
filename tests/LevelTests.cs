/*
 * Drives the level scene through the Play helpers. Each test loads a level, sets saved values,
 * taps UI handlers by component and member name and advances time. It then checks which objects
 * are shown, label texts, saved values, render settings and what the stubs recorded. Win is shared
 * by the tests that need a finished wave: it sets the kill count to the saved wave size and waits
 * past the delay before the win panel. After a restart, quit or next-level tap, tests wait 0.02 s
 * before looking for the menu's objects.
 */
using UnityEngine;
using Xunit;

/// <summary>The level scene's jobs, one test each.</summary>
public class LevelTests : Play
{
    /// <summary>Kills the whole wave, as the enemies would, and waits for the win panel.</summary>
    static void Win()
    {
        Set("EnemyKilled", Pref("TotalEnemies"));
        // 2.1 s clears the window that WinALevel checks, where the win panel is still hidden 0.1 s
        // after the last kill and is shown by 2.1 s.
        Wait(2.1f);
    }

    [Fact]
    public void LevelSetup()
    {
        // With weapon 1 on level 1 the single-shot button is expected. Level 10 below switches to
        // weapon 5 with R5B at 1 and expects the burst button instead.
        Set("PrimaryWeapon", 1);
        Level(1);
        Assert.True(Shown("GameController.Environment[0]") && Shown("GameController.Players[0]") && !Shown("GameController.Environment[1]"));
        Assert.True(RenderSettings.fog && RenderSettings.skybox.name == "GameController.skyScene[0]");
        // The fog colour's red and green channels are compared with 0x1C/255 and 0x1A/255, about
        // 0.110 and 0.102.
        Assert.Equal((0x1C / 255f, 0x1A / 255f), (RenderSettings.fogColor.r, RenderSettings.fogColor.g));
        Assert.True(Shown("GameController.spawner") && !Shown("EnemiesSpawn.spawnLevels[0]"));
        Assert.True(Shown("GameController.simpleFire") && !Shown("GameController.burstFire"));
        Assert.False(Shown("GameController.gernadeButton") || Shown("GameController.gernadeCount"));
        // Level 1 has a wave of 8 enemies and a target time of 4:30, while level 10 below has 12
        // enemies.
        Assert.Equal(("0 / 8", "Target Time->4:30"), (Label("GameController.numberEnemies"), Label("GameController.mission2")));
        Assert.True(Shown("GameController.tapStart"));
        Tap("GameController.TapClick");
        Assert.False(Shown("GameController.tapStart"));
        // The first spawn group and the first sound appear between 1.9 and 2.1 s after the tap. At
        // level 10, with no tap, the group index is 9, one less than the level, and it is on after
        // one frame.
        Wait(1.9f);
        Assert.True(Shown("EnemiesSpawn.spawnLevels[0]") && !Shown("EnemiesSpawn.spawnLevels[1]"));
        Assert.False(Shown("AudioActive.sound1"));
        Wait(0.2f);
        Assert.True(Shown("AudioActive.sound1"));

        Set("R5B", 1);
        Set("PrimaryWeapon", 5);
        Level(10);
        Assert.True(Shown("GameController.burstFire") && !Shown("GameController.simpleFire") && Shown("GameController.Environment[2]"));
        Assert.Equal(("0 / 12", 0.02f), (Label("GameController.numberEnemies"), RenderSettings.fogDensity));
        Wait(0.02f);
        Assert.True(Shown("EnemiesSpawn.spawnLevels[9]"));
    }

    [Fact]
    public void InGameControls()
    {
        Level(1);
        var game = Scene.Find<GameController>();
        // The sensitivity panel freezes time with timeScale 0, and Continue puts it back to 1.
        Tap("GameController.OnSensClick");
        Assert.True(Time.timeScale == 0 && Shown("GameController.sensPanel"));
        Tap("GameController.OnContinue");
        Assert.True(Time.timeScale == 1 && !Shown("GameController.sensPanel"));
        // Crouching hides the sit and reload buttons. Pressing fire brings sit back, along with
        // the gun-change button.
        Tap("GameController.OnCrouch");
        Assert.True(game.crouch && !Shown("GameController.sit") && !Shown("GameController.reloader"));
        Tap("GameController.OnPointerDown");
        Assert.True(game.fire && Shown("GameController.sit") && Shown("GameController.gunChange"));
        Tap("GameController.OnPointerUp");
        Assert.False(game.fire);
        Tap("GameController.fireSimple");
        Assert.True(game.fire);
        Tap("GameController.OnCrouch");
        Tap("GameController.OnFire");
        Assert.True(Shown("GameController.zoom") && Shown("GameController.bulleteCount"));
        foreach (var control in new[] { "OnReload", "OnNext", "OnView", "OnGunView" }) Tap("GameController." + control);
        Assert.True(game.reload && game.next && game.view && game.gunView);

        // Both counts start at 3. The second tap of each comes inside a cooldown and is ignored,
        // so each drops only to 2. After 2.1 s one more tap brings both to 1, and the health label
        // follows.
        Set("gernade", 3);
        Set("health", 3);
        Tap("GameController.OnGernade");
        Tap("GameController.OnGernade");
        Tap("GameController.OnHealth");
        Tap("GameController.OnHealth");
        Assert.Equal((2, 2), (Pref("gernade"), Pref("health")));
        Assert.True(game.gernade && game.healthInc);
        Wait(2.1f);
        Tap("GameController.OnGernade");
        Tap("GameController.OnHealth");
        Assert.Equal((1, 1), (Pref("gernade"), Pref("health")));
        Assert.Equal("1", Label("GameController.healthCount"));
    }

    [Fact]
    public void WinALevel()
    {
        Scene.Load("menu");
        Level(1);
        // 70 of 100 health with 8 kills, the whole level-1 wave. Star 1 is saved at once, and
        // stars 2 and 3 a second after the panel appears.
        PlayerPrefs.SetFloat("PlayerHealth", 70f);
        PlayerPrefs.SetFloat("PlayerMax", 100f);
        Set("EnemyKilled", 8);
        Wait(0.1f);
        Assert.True(!Shown("GameController.winPanel") && !Shown("GameController.ingame") && Shown("GameController.winSound"));
        Assert.Equal((150, 5, 1), (Pref("cash"), Pref("gold"), Pref("L1S1")));
        // The win panel and the Unity Ads interstitial come within the next 2 s. Cash 150 and gold
        // 5 were already paid at the moment of the win.
        string log = Logged(() => Wait(2f));
        Assert.True(Shown("GameController.winPanel") && Shown("GameController.star1") && !Shown("GameController.InGameUI"));
        Assert.Equal(("150", "5"), (Label("GameController.cash"), Label("GameController.gold")));
        Assert.Contains("Unity Ads ad shown", log);
        Assert.False(Shown("GameController.star2") || Shown("GameController.star3"));
        Wait(1f);
        Assert.True(Shown("GameController.star2") && Shown("GameController.star3") && !Shown("GameController.rateU"));
        Assert.Equal((1, 1), (Pref("L1S2"), Pref("L1S3")));

        // Level 3 at 10 health with 3 headshots earns star 2 but not star 3. This win also opens
        // the rating prompt and saves rated as 1.
        Level(3);
        PlayerPrefs.SetFloat("PlayerHealth", 10f);
        Set("HeadShots", 3);
        Win();
        Assert.True(Shown("GameController.rateU") && Pref("rated") == 1);
        Assert.Equal((1, 0), (Pref("L3S2"), Pref("L3S3")));
    }

    [Fact]
    public void Pause()
    {
        Level(1);
        Tap("GameController.OnPause");
        Assert.True(Time.timeScale == 0 && Shown("GameController.pausePanell"));
        Assert.False(Shown("GameController.ingame") || Shown("GameController.mipmap") || Shown("GameController.playerControl"));
        Tap("GameController.OnPauseResume");
        Assert.True(Time.timeScale == 1 && !Shown("GameController.pausePanell") && Shown("GameController.ingame") && Shown("GameController.playerControl"));
        Tap("GameController.OnPause");
        Tap("GameController.OnPauseCross");
        Assert.True(Time.timeScale == 1 && !Shown("GameController.pausePanell"));
        Assert.True(Shown("GameController.ingame") && Shown("GameController.mipmap") && Shown("GameController.playerControl"));

        // Restart shows the loading text and sets InGame to 1 before the menu scene replaces the
        // level.
        Tap("GameController.OnPauseRestart");
        Assert.True(Shown("GameController.loadingText") && Pref("InGame") == 1);
        Wait(0.02f);
        Assert.NotNull(Scene.Find<MainMenuUI>());
        Level(1);
        // Quitting from pause must leave timeScale at 1, since pausing set it to 0.
        Tap("GameController.OnPause");
        Tap("GameController.OnPauseQuit");
        Wait(0.02f);
        Assert.True(Scene.Find<MainMenuUI>() != null && Time.timeScale == 1);
    }

    [Fact]
    public void AfterTheWin()
    {
        Level(3);
        Win();
        // Later closes the rating prompt, and Rate opens a store page whose link holds
        // details?id=.
        Tap("GameController.Later");
        Assert.False(Shown("GameController.rateU"));
        Tap("GameController.OnRate");
        Assert.Contains("details?id=", Application.openedURL);
        // Restarting after level 3 keeps LevelCount at 3, while Next after level 9 raises it to
        // 10. Both return to the menu scene.
        Tap("GameController.OnWinRestart");
        Wait(0.02f);
        Assert.Equal((3, 1), (Pref("LevelCount"), Pref("InGame")));
        Assert.NotNull(Scene.Find<MainMenuUI>());
        Level(9);
        Win();
        Tap("GameController.OnWinNext");
        Assert.True(Shown("GameController.loadingText"));
        Wait(0.02f);
        Assert.Equal(10, Pref("LevelCount"));
        Assert.NotNull(Scene.Find<MainMenuUI>());
    }

    [Fact]
    public void PaintTheWall()
    {
        Level(1);
        // Takes the wall's texture from the last object in the scene list, so the test relies on
        // the level creating the wall last.
        var wall = (Texture2D)Engine.Objects[Engine.Objects.Count - 1].GetComponent<Renderer>().material.mainTexture;
        // The two asserted points map (400,240) to texel (32,32) and (250,150) to (8,8). So 150
        // screen pixels span 24 texels across and 90 pixels span 24 texels up.
        Engine.Mouse(true, 400, 240);
        Wait(0.02f);
        Assert.Equal(Color.white, wall.GetPixel(32, 32));
        Engine.Mouse(true, 250, 150);
        Wait(0.02f);
        Assert.Equal(Color.white, wall.GetPixel(8, 8));
        // A press and release with no frame between them is expected to paint nothing. The held
        // press at (100,100) afterwards leaves no mark either, so only the two earlier texels
        // count as white in the 64 by 64 scan.
        Engine.Mouse(false);
        Engine.Mouse(true, 100, 100);
        Engine.Mouse(false);
        Wait(0.02f);
        Engine.Mouse(true, 100, 100);
        Wait(0.02f);
        int white = 0;
        for (int x = 0; x < 64; x++)
            for (int y = 0; y < 64; y++)
                if (wall.GetPixel(x, y).Equals(Color.white)) white++;
        Assert.Equal(2, white);
    }

    [Fact]
    public void Rotation()
    {
        Level(1);
        Wait(1f);
        // After one second the helper has turned to 20.4 degrees about y, checked to two decimal
        // places.
        Assert.Equal(20.4f, Scene.Find<RotationHelper>().transform.eulerAngles.y, 2);
    }
}
