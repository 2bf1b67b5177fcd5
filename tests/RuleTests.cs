/*
 * Tests single rules by calling the game scripts directly rather than only playing through scenes.
 * Values go in through GameController and CharacterDriver methods or are set on the Controller,
 * and are read back, sometimes after a short wait. The rules cover counters, coin and meter
 * bonuses, chocolate timing, steering input, achievement grants and popups across runs.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, related cases together.</summary>
public class RuleTests : Play
{
    [Fact]
    public void APressThatLeavesTheButtonBeforeReleaseDoesNothing()
    {
        // Leaving the button between press and release cancels the press: the camera stays at 0,
        // no clip is set and the normal texture returns.
        Do("down Button_Settings", "leave Button_Settings", "up Button_Settings", "wait 1");
        Assert.Equal(0, CameraAt().x, 2);
        Assert.Null(Get<AudioSource>("Button_Settings").clip);
        Assert.Equal("Button_Settings", Picture("Button_Settings"));
    }

    [Fact]
    public void CountersSplitANumberIntoSixDigits()
    {
        // 40723 is split into six places from 100000 down, zero-padded to 040723; the GUI counter
        // in the game scene must do the same.
        Get<NumbersCTRL>("Results/Meters_counter").updatePoints(40723);
        Assert.Equal("040723", Digits("Results/Meters_counter"));
        StartRun();
        Get<NumbersCTRLonGUI>("Meters").updatePoints(1205);
        Assert.Equal("001205", Digits("Meters"));
    }

    [Fact]
    public void CoinsCountInTheirTierAndEveryFiftyGiveABonus()
    {
        StartRun();
        HealthPlayer health = Get<HealthPlayer>("Player");
        // The values 1, 3 and 5 each count once in their tier, and all four values add up to 11
        // global coins. Adding 39 reaches 50, which grants 0.03 health and shows the coins popup.
        foreach (int value in new[] { 1, 3, 5, 2 }) Game.addCoins(value);
        Assert.Equal(new[] { 1, 1, 1, 11 }, new[] { Controller.goldCoins, Controller.silverCoins, Controller.bronzeCoins, Controller.globalCoins });
        float before = health.health;
        Game.addCoins(39);
        Assert.Equal(before + 0.03f, health.health, 4);
        Assert.Equal("PopupBonus/BonusTextures/coinsBonus", Picture("PopupBonus/PopupBonusText"));
    }

    [Fact]
    public void EveryFiftyMetersGiveABonusAndEveryHundredMoreSpeed()
    {
        StartRun();
        HealthPlayer health = Get<HealthPlayer>("Player");
        float before = health.health;
        // Fifty meters give the 0.03 bonus but leave walkSpeed at 4; the hundredth meter raises it
        // to 4.04.
        for (int n = 0; n < 50; n++) Game.addMeters();
        Assert.Equal(before + 0.03f, health.health, 4);
        Assert.Equal("PopupBonus/BonusTextures/metersBonus", Picture("PopupBonus/PopupBonusText"));
        Assert.Equal(4f, Get<CharacterDriver>("Player").walkSpeed);
        for (int n = 0; n < 50; n++) Game.addMeters();
        Assert.Equal(4.04f, Get<CharacterDriver>("Player").walkSpeed);
    }

    [Fact]
    public void ChocolateDoesNotStackAndASecondOneRestartsItsTime()
    {
        StartRun();
        // Off the track's pickups.
        Do("key right down", "wait 0.3", "key right up");
        CharacterDriver driver = Get<CharacterDriver>("Player");
        // Two chocolates at once give the same 6.8 as one. A third at about 4.5 s restarts the
        // five seconds, so speed is still 6.8 from 8.5 to 9 s and back to 4 from 10 s.
        driver.chocolateSpeedIncrease();
        driver.chocolateSpeedIncrease();
        Assert.Equal(6.8, Speed(), 1);
        Do("wait 4");
        driver.chocolateSpeedIncrease();
        Do("wait 4");
        Assert.Equal(6.8, Speed(), 1);
        Do("wait 1");
        Assert.Equal(4, Speed(), 1);
    }

    [Fact]
    public void TouchHalvesSteerWithControlOneAndTiltWithControlTwo()
    {
        StartRun();
        // With control 1, holding the right half of the screen sets right. Releasing stops
        // sideways motion, and holding the left half moves the runner left.
        Do("touch 800 300 began", "wait 0.25");
        Assert.True(Get<CharacterDriver>("Player").right);
        Do("touch 800 300 ended");
        float x = GameObject.Find("Player").transform.position.x;
        Do("wait 0.25");
        Assert.Equal(x, GameObject.Find("Player").transform.position.x);
        Do("touch 100 300 began", "wait 0.25");
        Assert.True(GameObject.Find("Player").transform.position.x < x);
        // Switching to control 2 through pause, the level list and Settings makes tilt steer:
        // positive tilt steers right, negative left, and zero neither way.
        Do("key escape down", "key escape up", "click Pause_Screen/LevelList", "click Button_Settings", "click Settings/Button_Acel");
        StartRun();
        Do("tilt 0.5", "wait 0.25");
        Assert.True(Get<CharacterDriver>("Player").right);
        Do("tilt -0.5", "wait 0.1");
        Assert.True(Get<CharacterDriver>("Player").left);
        Do("tilt 0", "wait 0.1");
        Assert.False(Get<CharacterDriver>("Player").left || Get<CharacterDriver>("Player").right);
    }

    [Fact]
    public void AMilestoneIsGrantedOnceAndOnlyGrantedOnesAreReapplied()
    {
        StartRun();
        Achievements achievements = Controller.achievements;
        // At 150 global meters only the first meters milestone is granted, and notifying twice
        // must not grant it again or raise the 0.32 bonus.
        Controller.globalMeters = 150;
        achievements.notifyObservers(0);
        achievements.notifyObservers(0);
        Assert.Equal(new[] { 1, 0, 0 }, new[] { achievements.getMetersAchievement(0), achievements.getMetersAchievement(1), achievements.getMetersAchievement(2) });
        Assert.Equal(0.32, Controller.healtFromTime(), 3);
        Controller.globalMeters = 5000;
        // The bonus is recounted after global meters jump to 5000, and it must come to 0.33.
        achievements.countAchievementTime();
        Assert.Equal(0.33, Controller.healtFromTime(), 3);
    }

    [Fact]
    public void WithNoRecordTheLineWaitsBehindAndAGameOpenedAloneMakesItsController()
    {
        StartRun();
        // With no saved record, the record line waits at z -15.
        Assert.Equal(-15, Z("RecordLinePref"));
        // With the prefs file emptied, loading scene 2 alone must still make exactly one
        // Controller, with default health 0.309 and control type 1.
        System.IO.File.WriteAllText(prefs, "");
        Engine.Reset();
        Scenes.Register();
        Engine.LoadNow(2);
        Do("wait 0.1");
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Controller_script)));
        Assert.Equal(0.31 - 0.001, Get<HealthPlayer>("Player").health, 3);
        Assert.Equal(1, Controller.controlType);
        // A second load of scene 2 alone must pick up the settings written to the file.
        System.IO.File.WriteAllLines(prefs, new[] { "controlType\t2", "bestResultMeters\t42" });
        Engine.Reset();
        Scenes.Register();
        Engine.LoadNow(2);
        Do("wait 0.1");
        Assert.Equal(2, Controller.controlType);
        Assert.Equal(42, Controller.bestResultMeters);
    }

    [Fact]
    public void APopupCutOffByTheEndOfARunDoesNotStopTheNextRunsPopups()
    {
        StartRun();
        // Negative health within a second ends the first run while its popup is still showing. The
        // next run's chocolate achievement must still show Achievement18 at once.
        Controller.shieldCounter = 1;
        Game.cashResults();
        Get<HealthPlayer>("Player").health = -1;
        Do("wait 1");
        StartRun();
        Controller.chocolateCounter = 1;
        Game.cashResults();
        Assert.Equal("Popup/AchievementTextures/PNG/Achievement18", Picture("Popup/PopupText"));
    }
}
