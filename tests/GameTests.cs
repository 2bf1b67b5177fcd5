/*
 * Drives scene 2, the run, through the Play helpers. Each test enters it from the menu with
 * StartRun, advances game time with typed wait, key, touch and click commands, and reads back
 * positions, textures, counters and the Controller's statics. A few tests call
 * GameController.cashResults directly, so results are granted without being played out. Scene
 * loads and saves happen during waits, so the order of Do calls and waits matters. RunTo and
 * RunOut poll in small, bounded steps: a stuck run then reaches a failing assertion instead of
 * hanging.
 */
using UnityEngine;
using Xunit;

/// <summary>The jobs of scene 2, the game (G1 to G11 of JOBS.md).</summary>
public class GameTests : Play
{
    [Fact]
    public void GameStartsFromTheControllersTimeAndRecord()
    {
        // The saved best of 42 meters, the 7 coins and the record line at z 84 must all reach the
        // game scene through the one Controller carried over from the menu.
        StartWith("bestResultMeters\t42", "bestResultCoins\t7", "bestPositionZ\t84");
        StartRun();
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Controller_script)));
        // Starting health must equal the controller's time bonus, compared to two decimal places.
        Assert.Equal(Controller.healtFromTime(), Get<HealthPlayer>("Player").health, 2);
        Assert.Equal(84, Z("RecordLinePref"));
        Assert.Equal("000042", Digits("MetersAchi"));
        Assert.Equal("000007", Digits("CoinsAchi"));
    }

    [Fact]
    public void RunnerRunsAndSteersAndCountsMeters()
    {
        StartRun();
        // Holding right for half a second must carry the runner past x 1.5 and show the
        // right-leaning texture; after both keys are released the straight texture returns.
        Do("key right down", "wait 0.5");
        Assert.True(GameObject.Find("Player").transform.position.x > 1.5f);
        Assert.Equal("PlayerTexture/Hero_right_up", Picture("Player"));
        Do("key right up", "key left down", "wait 0.1");
        Assert.Equal("PlayerTexture/Hero_left_up", Picture("Player"));
        Do("key left up", "wait 3");
        Assert.Equal("PlayerTexture/Hero_up", Picture("Player"));
        // The camera stays 2.5 units ahead in z, and meters are the player's z halved and
        // truncated: z 24.7 gives 12, shown as 000012.
        Assert.Equal(Z("Player") + 2.5, Z("Main Camera"), 3);
        Assert.Equal((int)(Z("Player") / 2), Controller.actualResultMeters);
        Assert.Equal(Controller.actualResultMeters.ToString("000000"), Digits("Meters"));
    }

    [Fact]
    public void CoinsAreCreditedWhenTheirAnimationEnds()
    {
        StartRun();
        // At 2.5 s the first coin is being taken, with its shadow hidden and its sound playing,
        // but no coin is credited until its animation ends inside the next four seconds.
        Do("wait 2.5");
        Assert.False(Shown("CoinSpot1/Coin/Shadow"));
        Assert.True(Get<AudioSource>("CoinSpot1/Coin").isPlaying);
        Assert.Equal(0, Controller.actualResultCoins);
        Do("wait 4");
        // One gold, one silver and one bronze coin must come to 9 credited coins.
        Assert.Equal(new[] { 1, 1, 1, 9 }, new[] { Controller.goldCoins, Controller.silverCoins, Controller.bronzeCoins, Controller.actualResultCoins });
        Assert.Equal("000009", Digits("Coins"));
        Assert.True(Shown("CoinSpot1/Coin/Shadow"));
        Assert.Equal(0, Z("CoinSpot1"));
    }

    [Fact]
    public void ChocolateGivesMoreSpeedForFiveSeconds()
    {
        StartRun();
        // By z 25 one chocolate has been eaten and speed measures 6.8 against the base 4; by z 43
        // its time is over.
        RunTo(25);
        Assert.Equal(1, Controller.chocolateCounter);
        Assert.Equal(6.8, Speed(), 1);
        RunTo(43);
        Assert.Equal(4, Speed(), 1);
    }

    [Fact]
    public void GlueSlowsToAFifthWhileInside()
    {
        StartRun();
        // Speed is sampled at z 33, before the glue, and again at z 38, inside it; the second must
        // be a fifth of the first, so 4 would drop to 0.8.
        RunTo(33);
        float before = Speed();
        RunTo(38);
        Assert.Equal(before / 5, Speed(), 1);
        RunTo(43);
        Assert.Equal(4, Speed(), 1);
    }

    [Fact]
    public void ShieldSavesFromTheObstacle()
    {
        StartRun();
        // By z 57 the shield is picked up and shown, and the obstacle before z 64 must leave scene
        // 2 loaded and health above zero.
        RunTo(57);
        Assert.True(Shown("Player/Shield"));
        Assert.Equal(1, Controller.shieldCounter);
        RunTo(64);
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Get<HealthPlayer>("Player").health > 0);
    }

    [Fact]
    public void ObstacleWithoutShieldEndsTheRunAtOnce()
    {
        StartRun();
        // Steering right for 0.6 s changes lane, so the run meets an obstacle without a shield.
        // The hit zeroes the remaining time at once, and the menu follows within half a second,
        // about 20 s into the run.
        Do("key right down", "wait 0.6", "key right up");
        RunTo(79);
        Do("wait 0.05");
        Assert.Equal(0, Get<HealthPlayer>("Player").remainingTime);
        Do("wait 0.5");
        Assert.Equal(1, Application.loadedLevel);
        Assert.InRange(Controller.globalSpendedTime, 19, 21);
    }

    [Fact]
    public void TimeRunsOutAsTheHelicopterClosesIn()
    {
        StartRun();
        // Remaining time must fall second for second. By the time it is almost gone, the
        // helicopter must have closed more than half the gap measured at 10 s. The loop is capped
        // at 600 steps of 0.1 s.
        Do("wait 10");
        float far = Z("Player") - Z("Helicopter");
        float time = Get<HealthPlayer>("Player").remainingTime;
        Do("wait 4");
        Assert.Equal(time - 4, Get<HealthPlayer>("Player").remainingTime, 1);
        for (int n = 0; n < 600 && Get<HealthPlayer>("Player").remainingTime > 1; n++) Do("wait 0.1");
        Assert.True(Z("Player") - Z("Helicopter") < far / 2);
        RunOut();
        Assert.Equal(1, Application.loadedLevel);
        // A run ended by timeout lasts 33 to 37 s in total, and the results panel shows that run's
        // meters.
        Assert.InRange(Controller.globalSpendedTime, 33, 37);
        Assert.Equal(Controller.lastResultMeters.ToString("000000"), Digits("Results/Meters_counter"));
    }

    [Fact]
    public void ARunLeftByTheLevelListCountsItsSeconds()
    {
        StartRun();
        // Leaving through the level list after 3 s saves 3 as the global time. The statistic is
        // global meters per second scaled to 30 s: 30 meters over 3 s give 300.
        Do("wait 3", "click Pause_Button", "click Pause_Screen/LevelList", "wait 0.1");
        Assert.Equal("3", Saved("globalTime"));
        Assert.Equal(Controller.globalMeters / 3f * 30f, Controller.StatisticglobalMeters, 3);
    }

    [Fact]
    public void AchievementsPopUpOneAfterAnotherAndAddTimeToTheNextRuns()
    {
        StartRun();
        // Setting the counters directly lets cashResults grant the chocolate and shield
        // achievements; the time bonus then comes to 0.35.
        Controller.chocolateCounter = 10;
        Controller.shieldCounter = 1;
        Game.cashResults();
        Assert.Equal(0.35, Controller.healtFromTime(), 3);
        Assert.Equal("Popup/AchievementTextures/PNG/Achievement18", Picture("Popup/PopupText"));
        // Each popup stays about two seconds, so waits of 2.1 s step through Achievement18, then
        // 19, then 21 with its icon.
        Do("wait 2.1");
        Assert.Equal("Popup/AchievementTextures/PNG/Achievement19", Picture("Popup/PopupText"));
        Do("wait 2.1");
        Assert.Equal("Popup/AchievementTextures/PNG/Achievement21", Picture("Popup/PopupText"));
        Assert.Equal("Popup/AchievementTextures/Icons/Icon5", Picture("Popup/PopupIcon"));
        // Negative health ends the run. The achievement must be saved by then and still count
        // after a Restart, giving the same bonus.
        Get<HealthPlayer>("Player").health = -1;
        Do("wait 1");
        Assert.Equal("1", Saved("chocolate10"));
        Restart();
        Assert.Equal(1, Controller.achievements.getCollectedShieldAchievement(0));
        Assert.Equal(0.35, Controller.healtFromTime(), 3);
    }

    [Fact]
    public void PauseFreezesTheRunUntilItsScreenIsLeft()
    {
        StartRun();
        // Escape stops time and hides the pause button, so the player keeps its z through a second
        // of waiting. Help toggles the hint, and Play brings back time scale 1.
        Do("key escape down", "key escape up");
        Assert.Equal(0, Time.timeScale);
        Assert.Null(GameObject.Find("Pause_Button"));
        float z = Z("Player");
        Do("wait 1");
        Assert.Equal(z, Z("Player"));
        Do("click Pause_Screen/Help");
        Assert.Equal("Hints/Hint2", Picture("Hint"));
        Do("click Pause_Screen/Help");
        Assert.Null(GameObject.Find("Hint"));
        Do("click Pause_Screen/Play");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(GameObject.Find("Pause_Screen"));
        // After this touch and a Preview click, the pause screen is gone but time stays stopped.
        Do("touch 70 700 began", "touch 70 700 ended", "click Pause_Screen/Preview");
        Assert.Null(GameObject.Find("Pause_Screen"));
        Assert.Equal(0, Time.timeScale);
        // Restarting from the pause screen resumes time and puts the player back near z 0.
        Do("click Pause_Button", "click Pause_Screen/Restart", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.InRange(Z("Player"), 0, 1);
        Do("click Pause_Button", "click Pause_Screen/LevelList");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SceneryMovesAndSizesItself()
    {
        StartRun();
        // Over six seconds the tree's local height must rise, the rotor must turn and the water
        // texture must scroll.
        float low = GameObject.Find("Hill1/Tree").transform.localPosition.y;
        Do("wait 6");
        Assert.True(GameObject.Find("Hill1/Tree").transform.localPosition.y > low);
        Assert.True(GameObject.Find("Rotor").transform.eulerAngles.y > 0);
        Assert.NotEqual(0, Get<Renderer>("Water").material.mainTextureOffset.x);
        // GUI sizes follow the screen height: the time icon is 0.15 of 768, that is 115.2 pixels.
        Assert.Equal(768 * 0.15, Get<GUITexture>("TimeIcon").pixelInset.height, 3);
        Assert.Equal(0.5f, GameObject.Find("TimeIcon").transform.position.x);
        Assert.Equal(0.825f, GameObject.Find("Pause_Button").transform.position.y);
        // The orthographic size scales 8.75 by height over width: 768/1024 is 0.75, which gives
        // 6.5625.
        Assert.Equal(768f / 1024 * 8.75f, Get<Camera>("Main Camera").orthographicSize);
    }

    [Fact]
    public void IntroPlaysTheCameraAndMusicMixesThePlaylist()
    {
        StartRun();
        Assert.True(Get<Animation>("Main Camera").isPlaying);
        AudioSource music = Get<AudioSource>("Music");
        Assert.True(music.isPlaying);
        string first = music.clip.name;
        // Once the music is stopped, the playlist must start a different clip within 0.1 s.
        music.Stop();
        Do("wait 0.1");
        Assert.True(music.isPlaying);
        Assert.NotEqual(first, music.clip.name);
    }
}
