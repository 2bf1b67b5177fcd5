/*
 * Drives scene 1, the menu, by clicking, pressing and touching its buttons. The tests check the
 * camera position, button textures, music settings, the Controller's statics and the saved
 * PlayerPrefs lines. Several tests seed the prefs file through StartWith and read it back with
 * Saved, so they depend on the Controller loading the file at start and writing it when values
 * change. Panels are reached by waiting one second after a click, which gives the camera move time
 * to finish.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The jobs of scene 1, the menu (M1 to M10 of JOBS.md).</summary>
public class MenuTests : Play
{
    [Fact]
    public void StartMakesOnePersistentControllerThatLoadsTheSavedGame()
    {
        // Two start achievements are saved, so two must count as done, and the loaded best must be
        // 42.
        StartWith("bestResultMeters\t42", "gameStarterCounter\t10", "gameStarted1\t1", "gameStarted10\t1");
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Controller_script)));
        Assert.Equal(42, Controller.bestResultMeters);
        Assert.Equal(2, Controller.actualAchievementQty);
        // 30 s, one more, and the 1 and 2 s of the two start achievements.
        Assert.Equal(0.34, Controller.healtFromTime(), 3);
        // With no saved settings, the fingers button shows pressed and the music bar is shown up
        // to its fifth pin.
        Assert.Equal("ipad_horiz_pressed", Picture("Settings/Button_Fingers"));
        Assert.Equal("Music_Icon", Picture("Music_Icon"));
        Assert.True(Shown("Pin_Music_5"));
    }

    [Fact]
    public void PlayCountsAStartAndLoadsTheGameAfterTheLoadingPictures()
    {
        // Play copies the current achievement count, 3, into lastAchievementQty and counts one
        // start.
        Controller.actualAchievementQty = 3;
        Do("click Button_Play");
        Assert.Equal(1, Controller.gameStarterCounter);
        Assert.Equal(3, Controller.lastAchievementQty);
        Assert.True(Shown("PleaseWait"));
        List<string> pictures = new List<string>();
        // Frames of about 1/60 s are stepped while scene 1 stays loaded, and a picture is recorded
        // only when it changes. The cap of 600 frames ends the loop if the load never comes.
        for (int n = 0; n < 600 && Application.loadedLevel == 1; n++)
        {
            if (pictures.Count == 0 || pictures[pictures.Count - 1] != Picture("PleaseWait")) pictures.Add(Picture("PleaseWait"));
            Do("wait 0.0167");
        }
        // The eleventh picture and the load come in the same frame.
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }, pictures.ConvertAll(p => p.Substring("Loading/LoadTex".Length)));
        // The game scene is in place once its Player exists.
        Assert.NotNull(GameObject.Find("Player"));
    }

    [Fact]
    public void PanelButtonsMoveTheCameraToTheirPanelAndBack()
    {
        // A press shows the pressed texture. The release moves the camera, restores the texture
        // and plays a clip from Sounds.
        Do("down Button_Results");
        Assert.Equal("Button_Results_Pressed", Picture("Button_Results"));
        Do("up Button_Results", "wait 1");
        // Results lies at x 10.5, Settings at x -10.5 and Premium at z 5.8; each Back button
        // returns the camera to 0.
        Assert.Equal(10.5, CameraAt().x, 1);
        Assert.Equal("Button_Results", Picture("Button_Results"));
        Assert.StartsWith("Sounds/", Get<AudioSource>("Button_Results").clip.name);
        Do("click Results/Button_Back", "wait 1");
        Assert.Equal(0, CameraAt().x, 1);
        Do("click Button_Settings", "wait 1");
        Assert.Equal(-10.5, CameraAt().x, 1);
        Do("click Settings/Button_Back", "wait 1");
        Assert.Equal(0, CameraAt().x, 1);
        Do("click Button_Premium", "wait 1");
        Assert.Equal(5.8, CameraAt().z, 1);
        Do("down Premium/Button_Back");
        Assert.Equal("Button_Back_Bot_Pressed", Picture("Premium/Button_Back"));
        Do("up Premium/Button_Back", "wait 1");
        Assert.Equal(0, CameraAt().z, 1);
        Assert.Equal("Button_Back_Bot", Picture("Premium/Button_Back"));
    }

    [Fact]
    public void AFinishedRunIsShownOnResultsAndKeptAcrossARestart()
    {
        // The first run follows the default lane to its end and collects the track's 9 coins.
        StartRun();
        RunOut();
        int best = Controller.lastResultMeters;
        Assert.Equal(best.ToString("000000"), Digits("Results/Meters_counter"));
        Assert.Equal("000009", Digits("Results/Coins_counter"));
        Assert.True(float.IsFinite(Controller.StatisticglobalMeters) && Controller.StatisticglobalMeters > 0);
        // A second run that steers off the pickups into the second obstacle: shorter and coinless.
        StartRun();
        Do("key right down", "wait 0.6", "key right up");
        RunOut();
        // The shorter run must not replace the best: the last counters show the new run, while the
        // best counters keep the first run's meters and 9 coins.
        Assert.True(Controller.lastResultMeters < best);
        Assert.Equal(Controller.lastResultMeters.ToString("000000"), Digits("Results/Meters_counter"));
        Assert.Equal("000000", Digits("Results/Coins_counter"));
        Assert.Equal(best.ToString("000000"), Digits("Results/Meters_counter_best"));
        Assert.Equal("000009", Digits("Results/Coins_counter_best"));
        // Only one Controller may exist after two trips between the scenes.
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Controller_script)));
        // Global meters are the sum of both runs, so 60 and 40 would give 100, and after Restart
        // they must be read back from the file.
        int all = best + Controller.lastResultMeters;
        Restart();
        Assert.Equal(best, Controller.bestResultMeters);
        Assert.Equal(9, Controller.bestResultCoins);
        Assert.Equal(all, Controller.globalMeters);
        // The statistic is saved in round-trip format R, so it reloads exactly.
        Assert.Equal(Controller.StatisticglobalMeters.ToString("R"), Saved("StatisticglobalMeters"));
    }

    [Fact]
    public void ControlButtonsChooseTheSteeringAndClearEachOther()
    {
        // Choosing a control sets controlType, 2 for tilt and 1 for fingers, and swaps the
        // textures of both buttons.
        Do("click Settings/Button_Acel");
        Assert.Equal(2, Controller.controlType);
        Assert.Equal("ipad_horiz_acel_pressed", Picture("Settings/Button_Acel"));
        Assert.Equal("ipad_horiz", Picture("Settings/Button_Fingers"));
        Do("click Settings/Button_Fingers");
        Assert.Equal(1, Controller.controlType);
        Assert.Equal("ipad_horiz_acel", Picture("Settings/Button_Acel"));
        Assert.Equal("ipad_horiz_pressed", Picture("Settings/Button_Fingers"));
    }

    [Fact]
    public void MusicBarSetsTheLevelAndTheIconMutesAndUnmutes()
    {
        AudioSource music = Get<AudioSource>("Music");
        // Pin 2 sets volume 0.4, a fifth of full volume per pin, and the pins up to the level are
        // shown.
        Do("click Pin_Music_2");
        Assert.Equal(0.4f, music.volume);
        Assert.Equal(new[] { true, true, false, false, false }, Pins());
        // Muting stops the music and hides every pin. Unmuting brings back full volume 1 with all
        // pins, not the earlier 0.4.
        Do("click Music_Icon");
        Assert.False(music.isPlaying);
        Assert.Equal("Music_Icon_Muted", Picture("Music_Icon"));
        Assert.Equal(new[] { false, false, false, false, false }, Pins());
        Do("click Music_Icon");
        Assert.True(music.isPlaying);
        Assert.Equal(1f, music.volume);
        Assert.Equal(new[] { true, true, true, true, true }, Pins());
    }

    [Fact]
    public void MusicBarAnswersTouch()
    {
        // Once the camera is at Settings, the touch at 488,355 lands on the pin that sets 0.4, and
        // the one at 336,355 lands on the music icon, which mutes.
        Do("click Button_Settings", "wait 1", "touch 488 355 began", "touch 488 355 ended");
        Assert.Equal(0.4f, Get<AudioSource>("Music").volume);
        Do("touch 336 355 began", "touch 336 355 ended");
        Assert.False(Get<AudioSource>("Music").isPlaying);
    }

    static bool[] Pins()
    {
        // Visibility of the five music pins, lowest first.
        bool[] shown = new bool[5];
        for (int n = 0; n < 5; n++) shown[n] = Shown("Pin_Music_" + (n + 1));
        return shown;
    }

    [Fact]
    public void ResetWipesEverythingOnlyWhenConfirmed()
    {
        StartWith("bestResultMeters\t42", "gameStarterCounter\t1", "gameStarted1\t1");
        Do("click Button_Settings", "wait 1", "click Settings/Reset_button", "wait 1");
        // The Reset button moves the camera to the confirm panel at -10.5, 4.8, 5.8; the two
        // vectors are compared through ToString.
        Assert.Equal(new Vector3(-10.5f, 4.8f, 5.8f).ToString(), CameraAt().ToString());
        // No returns to Settings and keeps the record. Yes zeroes the record and the achievements
        // both in memory and in the file.
        Do("click Confirm/Button_No", "wait 1");
        Assert.Equal(-10.5, CameraAt().x, 1);
        Assert.Equal(0, CameraAt().z, 1);
        Assert.Equal(42, Controller.bestResultMeters);
        Do("click Settings/Reset_button", "wait 1", "click Confirm/Button_Yes");
        Assert.Equal(0, Controller.bestResultMeters);
        Assert.Equal(0, Controller.achievements.countAchievementsDone());
        Assert.Equal("0", Saved("bestResultMeters"));
        Assert.Equal("0", Saved("gameStarted1"));
    }

    [Fact]
    public void ExitQuitsTheProgram()
    {
        Do("click Button_Exit");
        // Exit is checked only through the engine's quit flag.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TouchPressesAndReleasesTheButtonUnderIt()
    {
        // A touch at screen pixels presses and releases the button under it. The centre, 512,384,
        // opens Settings; 688,267 is its Back, 512,267 is Premium's Back, and 512,501 is Play.
        Do("touch 512 384 began", "touch 512 384 ended", "wait 1");
        Assert.Equal(-10.5, CameraAt().x, 1);
        Do("touch 688 267 began", "touch 688 267 ended", "wait 1");
        Assert.Equal(0, CameraAt().x, 1);
        Do("click Button_Premium", "wait 1", "touch 512 267 began", "touch 512 267 ended", "wait 1");
        Assert.Equal(0, CameraAt().z, 1);
        Assert.Equal("Button_Back_Bot", Picture("Premium/Button_Back"));
        Do("touch 512 501 began", "touch 512 501 ended");
        Assert.True(Shown("PleaseWait"));
    }

    [Fact]
    public void LevelButtonLoadsItsScene()
    {
        // Button_Level loads scene 2 directly, and the GameController comes with it.
        Do("click Button_Level");
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("GameController"));
    }
}
