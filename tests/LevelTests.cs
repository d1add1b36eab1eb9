/*
 * Tests that drive the game's level, menu and timer scripts through the stub host. Host.Place
 * builds each script on an inactive object, fills its empty references with placeholder objects
 * and then activates it. Host.Frame, Frames or Run advance scaled time, and Host.Touch delivers
 * trigger messages. The assertions read PlayerPrefs, which objects are active, Time.timeScale,
 * AudioListener and the loaded scene name. Setup callbacks run before activation, so whatever they
 * hide or add is already in place when the script's Awake and OnEnable run. Host, time and prefs
 * are static and only Host.Reset clears them, so each test reads whatever state is in them when it
 * begins.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void ChosenBusShowsItsBusDriverLightsArmyAndTyres()
    {
        // Both car keys are set before the script wakes, yet the assertions expect a single entry,
        // the third, to stay shown in each array.
        PlayerPrefs.SetInt("Car3", 1);
        PlayerPrefs.SetInt("Car4", 1);
        // Tyres are hidden in setup, before activation, so the two shown below come from the
        // script turning tyres on, not from the placeholders, which start active.
        var car = Host.Place<CarSelectionPlayerPref>(c => HideAll(c.Tyres));
        var army = Host.Place<Bus_Array>();
        Host.Frame();
        // Each array has five placeholders because Place fills arrays with its default length of
        // 5, hence five entries in the expected pattern.
        foreach (var set in new[] { car.BUS, car.D, car.Drivers, car.Bus_Lights, car.Bus_DummyArmy, army.Bus_DummyArmy })
            Assert.Equal(new[] { false, false, true, false, false }, set.Select(o => o.activeSelf));
        Assert.Equal(2, Shown(car.Tyres));
    }

    [Fact]
    public void NoChosenBusChangesNothing()
    {
        // With no car key set nothing may be hidden: every placeholder starts active and must
        // still be active after Start and two Updates.
        var car = Host.Place<CarSelectionPlayerPref>();
        var army = Host.Place<Bus_Array>();
        Host.Frames(2);
        Assert.All(car.BUS.Concat(car.Drivers).Concat(car.Tyres).Concat(army.Bus_DummyArmy), o => Assert.True(o.activeSelf));
    }

    [Fact]
    public void PlayerAtATriggerUnlocksTheNextLevel()
    {
        // The first trigger gets its key name through field A, so a touch by an object tagged
        // Player must write 1 under Lock2.
        var first = Host.Place<PlayerPref1>(p => p.A = "Lock2");
        Host.Touch(first.gameObject, "OnTriggerEnter", Tagged("Player"));
        Assert.Equal(1, PlayerPrefs.GetInt("Lock2"));
        for (int n = 2; n <= 13; n++)
        {
            // The name plus ", Game" resolves PlayerPref2 to PlayerPref13 from the Game assembly;
            // each touch must write the next lock key, ending at Lock14.
            var trigger = Host.Place(Type.GetType("PlayerPref" + n + ", Game"));
            Host.Touch(trigger.gameObject, "OnTriggerEnter", Tagged("Player"));
            Assert.Equal(1, PlayerPrefs.GetInt("Lock" + (n + 1)));
        }

        // Lock5 and Unlock_Levels are set by hand; together with Lock2 to Lock14 written above,
        // the lock screen must hide those locks and the unlock-all button while Lock15, never
        // written, stays shown.
        PlayerPrefs.SetInt("Lock5", 1);
        PlayerPrefs.SetInt("Unlock_Levels", 1);
        var locks = Host.Place<LevelsLockCode>();
        var all = Host.Place<Unlock_Levels>();
        Host.Frame();
        Assert.False(locks.Lock2.activeSelf || locks.Lock5.activeSelf || locks.Lock14.activeSelf || all.Unlocked_All_Levels_Button.activeSelf);
        Assert.True(locks.Lock15.activeSelf);
        // Run(1.1f) is 55 frames: 1.1 / 0.02 = 55, and the 1e-4 nudge keeps float error from
        // rounding it up to 56. Lock15 must stay shown even once its key is set after that second.
        Host.Run(1.1f);
        PlayerPrefs.SetInt("Lock15", 1);
        Host.Frame();
        Assert.True(locks.Lock15.activeSelf);
    }

    [Fact]
    public void AnotherTagUnlocksNothing()
    {
        var first = Host.Place<PlayerPref1>(p => p.A = "Lock2");
        var second = Host.Place<PlayerPref2>();
        Host.Touch(first.gameObject, "OnTriggerEnter", Tagged("Traffic"));
        Host.Touch(second.gameObject, "OnTriggerEnter", Tagged("Traffic"));
        // PlayerPrefs.All being empty means no key at all was written, not even a zero.
        Assert.Empty(PlayerPrefs.All);
    }

    [Fact]
    public void SavedLevelIsShownAloneForTwoSeconds()
    {
        // Saved level 4 must show the main level and only the fourth of the six level objects, and
        // must raise the listener volume from 0.2 to 1.
        PlayerPrefs.SetInt("CLevel", 4);
        AudioListener.volume = 0.2f;
        var restart = Host.Place<RestartCode>(r =>
        {
            With<AudioListener>(r.AudioListener1);
            // The second listener is disabled before activation, so the swap checked below comes
            // from the script, not from the placeholders.
            With<AudioListener>(r.AudioListener2).enabled = false;
        });
        var levels = new[] { restart.Lev1, restart.Lev2, restart.Lev3, restart.Lev4, restart.Lev5, restart.Lev15 };
        Host.Frame();
        Assert.True(restart.mainLevel.activeSelf);
        Assert.Equal(new[] { false, false, false, true, false, false }, levels.Select(l => l.activeSelf));
        Assert.Equal(1, AudioListener.volume);

        restart.Next();
        // 1.9 s is 95 frames and 0.2 s is ten more; the first listener must stay on before two
        // seconds, then be off with the second on after 2.1 s.
        Host.Run(1.9f);
        Assert.True(restart.AudioListener1.GetComponent<AudioListener>().enabled);
        Host.Run(0.2f);
        Assert.False(restart.AudioListener1.GetComponent<AudioListener>().enabled);
        Assert.True(restart.AudioListener2.GetComponent<AudioListener>().enabled);
        // Hiding the level by hand must last through a frame, so nothing is expected to re-show it
        // on each Update.
        restart.Lev4.SetActive(false);
        Host.Frame();
        Assert.False(restart.Lev4.activeSelf);
    }

    [Fact]
    public void NoSavedLevelShowsNoLevel()
    {
        AudioListener.volume = 0.2f;
        // With no CLevel key, GetInt gives 0; the hidden level and main level must stay hidden and
        // the volume keep its 0.2 through three frames.
        var restart = Host.Place<RestartCode>(r => Hidden(r.Lev1));
        Hidden(restart.mainLevel);
        Host.Frames(3);
        Assert.False(restart.mainLevel.activeSelf || restart.Lev1.activeSelf);
        Assert.Equal(0.2f, AudioListener.volume);
    }

    [Fact]
    public void RandomLevelsShowOneAndLevel15PlacesTheBus()
    {
        // Levels of nine (random) and three (star screens) placeholders are all hidden in setup,
        // so the single shown entry per array must be the script's choice.
        var random = Host.Place<LevelSelectionRandomly>(l => HideAll(l.Levels), 9);
        var stars = Host.Place<CheckStars>(l => HideAll(l.Levels), 3);
        var stars2 = Host.Place<CheckStars2>(l => HideAll(l.Levels), 3);
        var bus = Host.Place<Level15BusPosition>();
        Host.Frame();
        Assert.All(new[] { random.Levels, stars.Levels, stars2.Levels }, l => Assert.Single(l, o => o.activeSelf));
        // The bus position is compared exactly, and its yaw to three decimal places, since
        // eulerAngles is rebuilt from a quaternion and carries float error.
        Assert.Equal((1512f, 2697.03f, -954.64f), (bus.Bus.position.x, bus.Bus.position.y, bus.Bus.position.z));
        Assert.Equal(90f, bus.Bus.eulerAngles.y, 3);
    }

    [Fact]
    public void LevelCompletePaysOnceAndNextLoadsTheFollowingLevel()
    {
        // An empty builder for Environment lets a requested load complete and set SceneName.
        Host.Register("Environment", () => { });
        var next = Host.Place<NextCode>(n => With<Animation>(n.Control));
        Host.Place<Point1>();
        Host.Place<Point2>();
        Host.Place<Point3>();
        var score = Host.Place<Score>();
        Host.Frames(3);
        // 400 = 120 + 85 + 85 + 110; after three frames Diamond must hold this total and the score
        // text the same sum, so each reward is paid once however many frames run.
        Assert.Equal(120 + 85 + 85 + 110, PlayerPrefs.GetInt("Diamond"));
        Assert.Equal("400", score.Score_Check.text);
        Assert.True(AudioListener.pause);

        for (int n = 1; n <= 15; n++)
        {
            // Freezing time before each press makes the final check show that a press sets
            // timeScale back to 1.
            Time.timeScale = 0;
            Press(next, "N" + n);
            // Pressing N1 to N14 must save the following level; N15 wraps CLevel back to 1.
            Assert.Equal(n == 15 ? 1 : n + 1, PlayerPrefs.GetInt("CLevel"));
        }
        Assert.True(next.Control.GetComponent<Animation>().IsPlaying("ControlB"));
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        // The load requested by the presses only takes effect at the end of the next host frame.
        Host.Frame();
        Assert.Equal("Environment", Host.SceneName);
    }

    [Fact]
    public void StarRecordsAreWrittenOnAwakeAndShown()
    {
        foreach (var (script, level, stars) in new[] {
            ("CheckStars_L1", "L1", "100"), ("CheckStars_L1_2", "L1", "110"), ("CheckStars_L1_3", "L1", "111"),
            ("CheckStars2_L1", "L2", "100"), ("CheckStars2_L2", "L2", "110"), ("CheckStars2_L3", "L2", "111") })
        {
            // Adding the component to an already active object runs Awake at once, so the star
            // keys can be read on the next line without running a frame.
            new GameObject(script).AddComponent(Type.GetType(script + ", Game"));
            // The three star values are joined as digits: "110" means S1 = 1, S2 = 1 and S3 = 0.
            Assert.Equal(stars, string.Concat(new[] { 1, 2, 3 }.Select(s => PlayerPrefs.GetInt(level + "_S" + s))));
        }
        // Clearing L1's second star must hide only the middle of the three stars on the L1 screen.
        PlayerPrefs.SetInt("L1_S2", 0);
        var l1 = Host.Place<CheckStars_L1_SL>(null, 3);
        var l2 = Host.Place<CheckStars_L2_SL>(null, 3);
        Host.Frame();
        Assert.Equal(new[] { true, false, true }, l1.Star.Select(s => s.activeSelf));
        Assert.Equal(new[] { true, true, true }, l2.Star.Select(s => s.activeSelf));
    }

    [Fact]
    public void InGameMenuPausesAndWritesTheModeKeysBeforeLoading()
    {
        Host.Register("Environment", () => { });
        var menu = Host.Place<ButtonsCode>();
        var free = Host.Place<FreeModeCheck>();
        Host.Frame();
        menu.Pause();
        Assert.Equal((0f, true), (Time.timeScale, menu.PausePannel.activeSelf));
        menu.Resume();
        Assert.Equal((1f, false), (Time.timeScale, menu.PausePannel.activeSelf));
        menu.FreeModePause();
        Assert.Equal((0f, true), (Time.timeScale, menu.FreeModePausePannel.activeSelf));
        menu.FreeModeResume();
        Assert.Equal((1f, false), (Time.timeScale, menu.FreeModePausePannel.activeSelf));

        // -1 as the default tells an unwritten key from one written as 0; the order is Main,
        // Garage, Restart1, FMode, Level.
        string Keys() => string.Join(",", new[] { "Main", "Garage", "Restart1", "FMode", "Level" }.Select(k => PlayerPrefs.GetInt(k, -1)));
        PlayerPrefs.SetInt("Restart1", 1);
        menu.Main();
        Assert.Equal(0, PlayerPrefs.GetInt("Restart1"));
        menu.RestartFreeMode();
        Assert.Equal("0,0,0,1,0", Keys());
        Host.Frame();
        // RestartFreeMode wrote FMode = 1, and the free-mode object must be shown after one frame.
        Assert.True(free.FMode.activeSelf);
        menu.Restart();
        Assert.Equal("0,0,0,0,0", Keys());
        menu.MainMenu();
        Assert.Equal("1,0,0,0,0", Keys());
        menu.Garage();
        Assert.Equal("0,1,0,0,0", Keys());
        PlayerPrefs.SetInt("Level", 3);
        menu.Next();
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
        // Next's load runs at the end of this frame; FMode was a root placeholder, so the load
        // destroyed it and it now reads as false.
        Host.Frame();
        Assert.Equal("Environment", Host.SceneName);
        Assert.False(free.FMode);
    }

    [Fact]
    public void VolumeMenuPausesTheListenerAndLoadsTheMenuTwoSecondsLater()
    {
        Host.Register("Environment", () => { });
        var menu = Host.Place<ButtonCode2>(m => Hidden(m.Loading));
        Host.Frame();
        menu.Pause();
        Assert.Equal((0f, true, true), (Time.timeScale, AudioListener.pause, menu.PausePannel.activeSelf));
        menu.Resume();
        Assert.Equal((1f, false, false), (Time.timeScale, AudioListener.pause, menu.PausePannel.activeSelf));
        // Setting the slider and calling VolumeController must copy 0.4 into the audio source's
        // volume.
        menu.volumeSlider.value = 0.4f;
        menu.VolumeController();
        Assert.Equal(0.4f, menu.volumeAudio.volume);
        menu.SoundClose();
        Assert.False(menu.VolumePannel.activeSelf);
        menu.Garage();
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("Garage"), PlayerPrefs.GetInt("Main")));
        menu.Restart();
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Garage"), PlayerPrefs.GetInt("Main")));
        Host.Frame();
        Assert.Equal("Environment", Host.SceneName);

        // Load here is immediate: it clears the root objects, builds nothing for Level and sets
        // SceneName, so the later change to Environment shows the delayed load.
        Host.Load("Level");
        menu = Host.Place<ButtonCode2>(m => Hidden(m.Loading));
        menu.MainMenu();
        Assert.Equal((1, 0, true), (PlayerPrefs.GetInt("Main"), PlayerPrefs.GetInt("CLevel"), menu.Loading.activeSelf));
        // 1.9 s is 95 frames and still short of the two-second load; 0.2 s more passes it.
        Host.Run(1.9f);
        Assert.Equal("Level", Host.SceneName);
        Host.Run(0.2f);
        Assert.Equal("Environment", Host.SceneName);
    }

    [Fact]
    public void SteeringChoiceIsShownOnTheNextFrame()
    {
        // Three choice objects; after the first frame exactly one is shown and the settings select
        // the steering wheel.
        var control = Host.Place<Control>(null, 3);
        Host.Frame();
        Assert.Equal(1, Shown(control.CB));
        Assert.True(RCC_Settings.instance.useSteeringWheelForSteering && !RCC_Settings.instance.useAccelerometerForSteering);

        // Choosing tilt changes the settings at once, but the shown object changes only on the
        // next frame.
        control.SetTilt();
        Assert.Equal(1, Shown(control.CB));
        Host.Frame();
        Assert.Equal(2, Shown(control.CB));
        Assert.True(RCC_Settings.instance.useAccelerometerForSteering && !RCC_Settings.instance.useSteeringWheelForSteering);
        control.SetAcceleorometer();
        Host.Frame();
        // After SetAcceleorometer no choice object is shown and both steering flags are off.
        Assert.Equal(0, Shown(control.CB));
        Assert.False(RCC_Settings.instance.useAccelerometerForSteering || RCC_Settings.instance.useSteeringWheelForSteering);
        control.SetSteering();
        Host.Frame();
        Assert.Equal(1, Shown(control.CB));
        // The last choice leaves Controls and Control1 at 1 and the other two keys at 0.
        Assert.Equal((1, 1, 0, 0), (PlayerPrefs.GetInt("Controls"), PlayerPrefs.GetInt("Control1"), PlayerPrefs.GetInt("Control2"), PlayerPrefs.GetInt("Control3")));
    }

    [Fact]
    public void CountdownShowsEachSecondAndEndsTheGame()
    {
        var clock = Host.Place<GameTime>(g =>
        {
            With<Rigidbody>(g.PlayerObject);
            Hidden(g.GameOver);
        });
        // Run(1.05f) is 53 frames (52.5 rounded up), 1.06 s of game time; the display and Time3
        // must read 00:05.
        Host.Run(1.05f);
        Assert.Equal("00:05", clock.DisplayTime.text);
        Assert.Equal("00:05", clock.Time3.text);
        // 5.1 s more is 255 frames, 6.16 s in total: the clock reads 00:00 but game over is not
        // yet shown.
        Host.Run(5.1f);
        Assert.Equal("00:00", clock.Time1.text);
        Assert.False(clock.GameOver.activeSelf);
        // One more second must show game over, pause the listener and make the player's body
        // kinematic.
        Host.Run(1f);
        Assert.True(clock.GameOver.activeSelf && AudioListener.pause && clock.PlayerObject.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void PausedCountdownDoesNotTick()
    {
        // One frame at full speed runs Start before time is frozen.
        var clock = Host.Place<GameTime>();
        Host.Frame();
        // With timeScale 0 each frame's step is 0, so scaled time stands still: Invoke and
        // WaitForSeconds never come due and deltaTime is 0, so the clock must show no text and
        // keep 5 seconds.
        Time.timeScale = 0;
        Host.Run(3f);
        Assert.Equal(("", 5), (clock.DisplayTime.text, clock.Seconds));
    }
}
