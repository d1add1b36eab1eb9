/*
 * Exercises world and presentation scripts: rotating game banners and static ads, video playback
 * into a RawImage, traffic stopping and switching, level intros, and mine and helicopter effects.
 * Installed apps and opened URLs go through Host, and reachability is set through Application.
 * Store links are therefore checked as URL strings, and the choice of banner follows
 * Host.InstalledApps.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class WorldTests : Scene
{
    /// <summary>
    /// Package id of the first banner pair's game. It is used both to mark that game as installed
    /// and to match the store link it opens.
    /// </summary>
    const string CarWashGame = "com.example.car.design.mechanic.shop.apps";

    [Fact]
    public void BannersRotateEveryFiveSecondsOverGamesNotInstalled()
    {
        var ads = Host.Place<ADSBanner>(a => HideAll(new[] { a.ADS1, a.ADS1_B, a.ADS2, a.ADS2_B }));
        bool First() => ads.ADS1.activeSelf && ads.ADS1_B.activeSelf && !ads.ADS2.activeSelf && !ads.ADS2_B.activeSelf;
        bool Second() => !ads.ADS1.activeSelf && !ads.ADS1_B.activeSelf && ads.ADS2.activeSelf && ads.ADS2_B.activeSelf;
        // ADSBanner sets the static StreamVideo.Check on its first frame, so the flag is cleared
        // first to make that write visible.
        StreamVideo.Check = false;
        Host.Frame();
        Assert.True(First() && StreamVideo.Check);
        // The first pair stays until about 5 s and the second until about 10 s, after which the
        // first returns.
        Host.Run(4.9f);
        Assert.True(First());
        Host.Run(0.2f);
        Assert.True(Second());
        Host.Run(5f);
        Assert.True(First());
        // Once its game is installed, the first pair is skipped and the second pair stays through
        // the next two rotations.
        Host.InstalledApps.Add(CarWashGame);
        Host.Run(10f);
        Assert.True(Second());

        ads.CarWash();
        ads.CarParking();
        // Only the part after id= is compared, which is the package of each game's store link.
        Assert.Equal(new[] { CarWashGame, "com.example.Cargo.Trailer.Transporter.free.apps" }, Host.OpenedUrls.Select(u => u.Split("id=")[1]));
    }

    [Fact]
    public void OfflineHidesEveryBanner()
    {
        // When offline, every banner is hidden on the first frame, and a banner shown by hand is
        // hidden again at the next five-second step.
        Application.internetReachability = NetworkReachability.NotReachable;
        var ads = Host.Place<ADSBanner>();
        Host.Frame();
        Assert.All(new[] { ads.ADS1, ads.ADS1_B, ads.ADS2, ads.ADS2_B }, o => Assert.False(o.activeSelf));
        ads.ADS1.SetActive(true);
        Host.Run(5.1f);
        Assert.False(ads.ADS1.activeSelf);
    }

    [Fact]
    public void StaticAdSlotsAdvanceAndWrap()
    {
        var ad = Host.Place<CheckStaticAd>();
        // Exactly one of Ads_Static1 to Ads_Static4 holds 1; Single throws if none or several do.
        int Slot() => new[] { 1, 2, 3, 4 }.Single(n => PlayerPrefs.GetInt("Ads_Static" + n) == 1);
        Host.Frame();
        Assert.Equal(1, Slot());
        // Cross1 must restore timeScale to 1, so the scale is set to 0 beforehand.
        Time.timeScale = 0;
        // Cross and AdClick both advance to the next slot, and slot 4 wraps to 1. Over the test
        // the AdClick calls open four different links.
        ad.Cross1();
        Assert.Equal((2, 1f, false), (Slot(), Time.timeScale, ad.Static_Ad_Pannel.activeSelf));
        ad.AdClick2();
        Assert.Equal(3, Slot());
        ad.Cross3();
        ad.AdClick4();
        Assert.Equal(1, Slot());
        ad.AdClick1();
        ad.Cross2();
        ad.AdClick3();
        ad.Cross4();
        Assert.Equal(1, Slot());
        Assert.Equal(4, Host.OpenedUrls.Distinct().Count());
    }

    [Fact]
    public void VideoPlaysIntoTheImageRestartsOnCheckAndStops()
    {
        StreamVideo.Check = false;
        var video = Host.Place<StreamVideo>();
        Host.Frame();
        var player = video.GetComponent<VideoPlayer>();
        // After one frame the clip is prepared, looping and playing, its texture is shown in the
        // RawImage, and its audio goes to the object's AudioSource.
        Assert.True(player.isPlaying && player.isLooping && video.GetComponent<AudioSource>().isPlaying);
        Assert.Same(player.texture, video.image.texture);
        Assert.Same(video.GetComponent<AudioSource>(), player.targetAudioSource);
        video.StopVideo();
        Host.Frame();
        Assert.False(player.isPlaying);
        // Setting Check restarts playback on the next frame, and the script then clears the flag.
        StreamVideo.Check = true;
        Host.Frame();
        Assert.True(player.isPlaying && !StreamVideo.Check);
    }

    [Fact]
    public void TrafficStopsNearThePlayerAndGoesOnAfter()
    {
        var spline = With<CurvySpline>(new GameObject("spline"));
        spline.enabled = false;
        With<Check_Traffic>(spline.gameObject);
        Host.Frame();
        // Check_Traffic enables the spline on the same object within one frame.
        Assert.True(spline.enabled);

        var stop = Host.Place<StopTraffic>(s =>
        {
            s.Tyres.ToList().ForEach(t => With<TyreRotation>(t));
            Hidden(s.Horn);
        }, 4);
        var tyre = stop.Tyres[0].transform;
        // While the player stays, the horn shows, the shared spline stops and the tyres keep their
        // angle. After the player leaves, TyreRotation turns them again at 500 degrees per second.
        Host.Touch(stop.gameObject, "OnTriggerStay", Tagged("Player"));
        var angle = tyre.rotation;
        Host.Frames(3);
        Assert.True(stop.Horn.activeSelf && !spline.enabled);
        Assert.Equal(angle, tyre.rotation);
        Host.Touch(stop.gameObject, "OnTriggerExit", Tagged("Player"));
        Host.Frames(3);
        Assert.True(!stop.Horn.activeSelf && spline.enabled);
        Assert.NotEqual(angle, tyre.rotation);

        var swap = Host.Place<CheckTraffic>(c => Hidden(c.T2));
        // A Player entering swaps T1 for T2.
        Host.Touch(swap.gameObject, "OnTriggerEnter", Tagged("Player"));
        Assert.True(swap.T2.activeSelf && !swap.T1.activeSelf);

        var onOff = Host.Place<TrafficOnOff>(t => With<CurvySpline>(t.Traffic));
        var start = Host.Place<StartScript>(t => With<CurvySpline>(t.Traffic).enabled = false);
        // By 0.6 s both traffic splines are off and StartScript has shown Level and Time. A Player
        // entering TrafficOnOff then shows Cars and switches both splines back on within 0.5 s.
        Host.Run(0.6f);
        Assert.False(onOff.Traffic.GetComponent<CurvySpline>().enabled);
        Assert.True(start.Level.activeSelf && start.Time.activeSelf && !start.Traffic.GetComponent<CurvySpline>().enabled);
        Host.Touch(onOff.gameObject, "OnTriggerEnter", Tagged("Player"));
        Host.Run(0.5f);
        Assert.True(onOff.Cars.activeSelf && onOff.Traffic.GetComponent<CurvySpline>().enabled && start.Traffic.GetComponent<CurvySpline>().enabled);

        var barrier = Host.Place<TrafficBarriel>(b => With<Animation>(b.Barrel));
        // Traffic entering raises the barrier, and a Player leaving lowers it.
        Host.Touch(barrier.gameObject, "OnTriggerEnter", Tagged("Traffic"));
        Assert.True(barrier.Barrel.GetComponent<Animation>().IsPlaying("Barrel_UP"));
        Host.Touch(barrier.gameObject, "OnTriggerExit", Tagged("Player"));
        Assert.True(barrier.Barrel.GetComponent<Animation>().IsPlaying("Barrel_DOWN"));
    }

    [Fact]
    public void IntroSwapsCamerasThenNextHandsOverAndHidesTheBlackOut()
    {
        var intro = Host.Place<StartCamera>(s =>
        {
            // The bus starts frozen so the test can show that Next unfreezes it.
            With<Rigidbody>(s.Bus).isKinematic = true;
            HideAll(new[] { s.BW, s.Description_Pannel1, s.StartCamera2, s.ControlPannels });
        });
        // The intro waits about ten seconds before showing BW and StartCamera1. A second later it
        // switches to StartCamera2 with the description, and a second after that it hides BW.
        Host.Run(10.05f);
        Assert.True(intro.BW.activeSelf && intro.StartCamera1.activeSelf);
        Host.Run(1f);
        Assert.True(intro.StartCamera2.activeSelf && intro.Description_Pannel1.activeSelf && !intro.StartCamera1.activeSelf);
        Host.Run(1f);
        Assert.False(intro.BW.activeSelf);
        // Next shows BW and Time and unfreezes the bus at once. A second later the controls and
        // RCC camera replace the intro camera and helicopter, and BW hides one more second after
        // that.
        intro.Next();
        Assert.True(intro.BW.activeSelf && intro.Time.activeSelf && !intro.Bus.GetComponent<Rigidbody>().isKinematic);
        Host.Run(1.05f);
        Assert.True(intro.ControlPannels.activeSelf && intro.RccCamera.activeSelf && intro.BW.activeSelf);
        Assert.False(intro.StartCamera2.activeSelf || intro.Heli.activeSelf);
        Host.Run(1f);
        Assert.False(intro.BW.activeSelf);

        var boy = Host.Place<Boy_Play>();
        var mines = Host.Place<StartMines>(m => Hidden(m.M2));
        Host.Frame();
        // Boy1 and M1 show first. M2 replaces M1 by about 0.55 s, and Boy2 replaces Boy1 by about
        // 3 s.
        Assert.True(boy.Boy1.activeSelf && !boy.Boy2.activeSelf && mines.M1.activeSelf);
        Host.Run(0.55f);
        Assert.True(mines.M2.activeSelf && !mines.M1.activeSelf);
        Host.Run(2.5f);
        Assert.True(boy.Boy2.activeSelf && !boy.Boy1.activeSelf);
    }

    [Theory]
    [InlineData(typeof(StartCamera))]
    [InlineData(typeof(StartScriptL4))]
    [InlineData(typeof(StartScriptLevel2))]
    public void NextBeforeTheIntroEndsSkipsTheLateSteps(System.Type type)
    {
        // The three intro scripts share the field names Bus, BW, Description_Pannel1 and
        // ControlPannels, so the test reads those fields by reflection.
        var intro = Host.Place(type, s =>
        {
            With<Rigidbody>(Field(s, "Bus"));
            Hidden(Field(s, "BW"));
            Hidden(Field(s, "Description_Pannel1"));
        });
        Host.Run(1f);
        Press(intro, "Next");
        Host.Run(1.05f);
        Assert.True(Field(intro, "ControlPannels").activeSelf && Field(intro, "BW").activeSelf);
        Host.Run(1f);
        Assert.False(Field(intro, "BW").activeSelf);
        // Ten more seconds pass the point where an uninterrupted intro shows BW and the
        // description; after an early Next, neither one returns.
        Host.Run(10f);
        Assert.False(Field(intro, "BW").activeSelf || Field(intro, "Description_Pannel1").activeSelf);
    }

    [Fact]
    public void MineBlastFreezesTheBusAndEndsTheGame()
    {
        var mine = Host.Place<MinesBlast>(m =>
        {
            With<Rigidbody>(m.Bus);
            With<RCC_CarControllerV3>(m.Bus);
            HideAll(new[] { m.BusGlass, m.GameOver, m.Blast, m.Effect });
        });
        // A Player entering shows the blast and effect and hides Front and Mines at once. The
        // glass, controller and buttons change by 0.45 s. By 1.05 s the blast is hidden and the
        // bus is still free, and by 1.55 s the bus is frozen.
        Host.Touch(mine.gameObject, "OnTriggerEnter", Tagged("Player"));
        Assert.True(mine.Blast.activeSelf && mine.Effect.activeSelf && !mine.Front.activeSelf && !mine.Mines.activeSelf);
        Host.Run(0.45f);
        Assert.True(mine.BusGlass.activeSelf && !mine.Bus.GetComponent<RCC_CarControllerV3>().enabled && !mine.ControllButtons.activeSelf);
        Host.Run(0.6f);
        Assert.False(mine.Blast.activeSelf || mine.Bus.GetComponent<Rigidbody>().isKinematic);
        Host.Run(0.5f);
        Assert.True(mine.Bus.GetComponent<Rigidbody>().isKinematic);
        // GameOver appears between 8.35 s and 8.45 s after the blast.
        Host.Run(6.8f);
        Assert.False(mine.GameOver.activeSelf);
        Host.Run(0.1f);
        Assert.True(mine.GameOver.activeSelf);
    }

    [Fact]
    public void ShotHeliShowsItsEffectsAndRotorsTurnByTime()
    {
        var heli = Host.Place<HeliDestroy>(h =>
        {
            // HideObjects[0] starts with its AudioSource off, so the test can show that a Player
            // touch changes nothing.
            With<AudioSource>(h.HideObjects[0]).enabled = false;
            With<MeshRenderer>(h.HideObjects[0]);
            HideAll(new[] { h.Missile_Effect, h.Effect1, h.Effect2 });
        });
        Host.Touch(heli.gameObject, "OnTriggerEnter", Tagged("Player"));
        Assert.False(heli.HideObjects[0].GetComponent<AudioSource>().enabled);
        // Only the Shoot tag has an effect: HideObjects gets its audio switched on and its
        // renderer off, the effects show, and Shoot_Missile_Effect hides.
        Host.Touch(heli.gameObject, "OnTriggerEnter", Tagged("Shoot"));
        Assert.True(heli.HideObjects[0].GetComponent<AudioSource>().enabled && !heli.HideObjects[0].GetComponent<MeshRenderer>().enabled);
        Assert.True(heli.Missile_Effect.activeSelf && heli.Effect1.activeSelf && heli.Effect2.activeSelf && !heli.Shoot_Missile_Effect.activeSelf);

        var body = Host.Place<HeliRotation>().transform;
        var fan = Host.Place<HeliFanRotation>().transform;
        // eulerAngles reads back in the range 0 to 360, so the expected values after 0.5 s are
        // written in wrapped form: 360 - 250 for the body's Z and 400 - 360 for the fan's Y.
        Host.Run(0.5f);
        Assert.Equal(360 - 250, body.eulerAngles.z, 1);
        Assert.Equal(400 - 360, fan.eulerAngles.y, 1);
    }
}
