/*
 * Exercises the menu scripts through Host: a boot scene that resets menu prefs and changes scene,
 * the main menu panels and buttons, the first-launch ad request, the garage bus carousel, and
 * buying and selecting buses with diamonds. Each test starts from the state the Scene constructor
 * resets. It sets the prefs it needs, places components, and moves time forward with Host.Frame or
 * Host.Run before it asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void BootResetsTheMenuKeysAndLoadsEnvironment()
    {
        PlayerPrefs.SetInt("Main", 0);
        PlayerPrefs.SetInt("Garage", 1);
        PlayerPrefs.SetInt("CLevel", 7);
        // The Loading scene is registered as a builder, so Host.Load places the boot scripts the
        // same way a real scene load would.
        Host.Register("Loading", () =>
        {
            Host.Place<LoadingAssets>();
            Host.Place<FrameCap>();
        });
        Host.Load("Loading");
        Host.Frame();
        // One frame is enough for the boot scripts to overwrite all three prefs set above and to
        // write Restart1 as 0, so Main ends at 1 whatever value it started with.
        Assert.Equal((1, 0, 0, 0), (PlayerPrefs.GetInt("Main"), PlayerPrefs.GetInt("Garage"), PlayerPrefs.GetInt("CLevel"), PlayerPrefs.GetInt("Restart1")));
        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.Equal(40, Application.targetFrameRate);
        // The switch to Environment is checked on both sides: the scene is still Loading at 0.08 s
        // and has changed by 0.12 s.
        Host.Run(0.08f);
        Assert.Equal("Loading", Host.SceneName);
        Host.Run(0.04f);
        Assert.Equal("Environment", Host.SceneName);
    }

    [Fact]
    public void MainMenuShowsThenPlayOpensTheGarage()
    {
        PlayerPrefs.SetInt("Main", 1);
        var check = Host.Place<MainMenuCheck>();
        var garage = Host.Place<GarageCheck>();
        var menu = Host.Place<MainMenuCode>();
        Host.Frame();
        // With Main at 1, the first frame shows the main panel and environment and keeps the
        // control and garage panels hidden.
        Assert.True(check.MainPannel.activeSelf && check.MainEnv.activeSelf);
        Assert.False(check.ControlPannel.activeSelf || garage.GaragePannel.activeSelf);

        menu.play();
        Host.Frame();
        Assert.False(check.MainPannel.activeSelf || menu.MainMenu.activeSelf);
        Assert.True(garage.GaragePannel.activeSelf && garage.Garage.activeSelf);

        // Setting, Back, Exit, No and Yes only toggle panels or request quit, and the three link
        // buttons each open one URL.
        menu.Setting();
        Assert.True(menu.SettingPannel.activeSelf);
        menu.Back();
        menu.Exit();
        Assert.True(menu.ExitPannel.activeSelf && !menu.SettingPannel.activeSelf);
        menu.No();
        Assert.False(menu.ExitPannel.activeSelf || Host.QuitRequested);
        menu.Yes();
        Assert.True(Host.QuitRequested);
        menu.RateUs();
        menu.More();
        menu.PrivacyPolicy();
        Assert.Equal(3, Host.OpenedUrls.Count);
    }

    [Fact]
    public void FirstLaunchOnlyAsksForTheMissingFirstAd()
    {
        Host.Place<MainMenuCode>();
        // At 3.1 s the menu has already requested the first ad and recorded S_Start1.
        Host.Run(3.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("S_Start1"));
        Assert.Single(Host.Log, l => l.Contains("FirstAD"));

        // A second menu finds S_Start1 already at 1, so the log still holds a single FirstAD line.
        Host.Place<MainMenuCode>();
        Host.Run(3.1f);
        Assert.Single(Host.Log, l => l.Contains("FirstAD"));
    }

    [Fact]
    public void GarageCarouselShowsEachBusWithItsLabels()
    {
        var g = Host.Place<GarageCode>();
        // Shown returns the index of the first active bus, so 1 means the second bus. Each Right
        // and Left method is named after the bus it leaves, and Right5 wraps from index 4 back to
        // 0.
        g.Right1();
        Assert.Equal(1, Shown(g.Buses));
        Assert.True(g.S2.activeSelf && g.P2.activeSelf && g.R2.activeSelf && g.L2.activeSelf && g.LOK2.activeSelf);
        Assert.False(g.S1.activeSelf || g.P1.activeSelf || g.R1.activeSelf || g.L1.activeSelf);
        g.Right2();
        g.Right3();
        g.Right4();
        Assert.Equal(4, Shown(g.Buses));
        Assert.True(g.LOK5.activeSelf && g.L5.activeSelf && !g.LOK4.activeSelf);
        g.Right5();
        Assert.Equal(0, Shown(g.Buses));
        Assert.False(g.LOK2.activeSelf || g.LOK5.activeSelf || g.S5.activeSelf);
        // From index 0, Left1 wraps to 4, and then Left5, Left4 and Left3 step back to index 1.
        g.Left1();
        g.Left5();
        g.Left4();
        g.Left3();
        Assert.Equal(1, Shown(g.Buses));
        Assert.True(g.S2.activeSelf && g.LOK2.activeSelf && g.P2.activeSelf && !g.P3.activeSelf);
        g.Left2();
        Assert.Equal(0, Shown(g.Buses));

        g.FreeCash();
        Assert.True(g.Cash.activeSelf && !g.Bus.activeSelf);
        g.Close();
        Assert.True(g.Bus.activeSelf && !g.Cash.activeSelf && !g.AdsNotAvaliable[1].activeSelf);
        PlayerPrefs.SetInt("Garage", 1);
        // Back sets Main to 1, clears Garage and sets both static check flags.
        g.Back();
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("Main"), PlayerPrefs.GetInt("Garage")));
        Assert.True(MainMenuCheck.Check_MainMenu && GarageCheck.Check_Garage);
    }

    [Fact]
    public void BuyingTakesEachPriceAndSelectingChoosesOneBus()
    {
        // The total is 6996, chosen so that buying buses 2 to 5 once each must leave exactly 0
        // diamonds.
        PlayerPrefs.SetInt("Diamond", 999 + 1499 + 1999 + 2499);
        var shop = Host.Place<PlayerPrefPurchaseCarCode>(s => Hidden(s.NotEnoughCredit));
        var restart = Host.Place<Restart>();
        Host.Frame();
        shop.PurchaseCar2();
        shop.PurchaseCar3();
        shop.PurchaseCar4();
        shop.PurchaseCar5();
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Diamond"));
        Assert.False(shop.Buy2.activeSelf || shop.Buy3.activeSelf || shop.Buy4.activeSelf || shop.Buy5.activeSelf);
        Assert.False(shop.NotEnoughCredit.activeSelf);

        Host.Run(1.5f);
        // Selecting bus 3 must set only Car3 to 1, clear Main and Garage, and show the level panel
        // of the restart script.
        shop.Select3();
        Host.Frame();
        Assert.Equal(new[] { 0, 0, 1, 0, 0 }, new[] { 1, 2, 3, 4, 5 }.Select(n => PlayerPrefs.GetInt("Car" + n)));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Main"), PlayerPrefs.GetInt("Garage")));
        Assert.True(restart.levelpannel.activeSelf);
    }

    [Fact]
    public void TooFewDiamondsShowNotEnoughCreditAndTakeNothing()
    {
        // 998 is one diamond short of 999, so nothing is bought, no PURCar2 key is written and the
        // Buy2 button stays shown.
        PlayerPrefs.SetInt("Diamond", 998);
        var shop = Host.Place<PlayerPrefPurchaseCarCode>(s => Hidden(s.NotEnoughCredit));
        shop.PurchaseCar2();
        Host.Frame();
        Assert.Equal(998, PlayerPrefs.GetInt("Diamond"));
        Assert.False(PlayerPrefs.HasKey("PURCar2"));
        Assert.True(shop.NotEnoughCredit.activeSelf && shop.Buy2.activeSelf && !shop.Bus.activeSelf);
    }
}
