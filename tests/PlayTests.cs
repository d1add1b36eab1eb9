/*
 * Exercises the in-level gameplay scripts: the bus door and passenger drop sequences, seat and
 * prompt triggers, the hand brake, parking checks, driver name entry and the timed free reward.
 * Each test places a script with Host.Place and uses a setup callback to add the physics and
 * animation components its fields need. It then fires trigger or collision messages with
 * Host.Touch and steps time with Host.Run. Timed steps are checked on both sides, usually at 0.9 s
 * and again 0.2 s later, which pins each action to about the one-second mark.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests : Scene
{
    /// <summary>
    /// Adds the colliders, Animation components and Rigidbody that DoorOpen reads from its fields;
    /// both door tests need this same set.
    /// </summary>
    static void Rig(DoorOpen d)
    {
        With<BoxCollider>(d.BusPickCollider);
        With<BoxCollider>(d.ParkLC2);
        foreach (var go in new[] { d.ControlButtons, d.BusAnim, d.BusDoor })
            With<Animation>(go);
        With<Rigidbody>(d.Bus);
    }

    /// <summary>
    /// True only while the named clip is playing on the object's Animation, so that component must
    /// be added first.
    /// </summary>
    static bool Playing(GameObject go, string clip) => go.GetComponent<Animation>().IsPlaying(clip);

    [Fact]
    public void DoorOpenStepsASecondApartAndDoorCloseGivesControlBack()
    {
        var door = Host.Place<DoorOpen>(d =>
        {
            Rig(d);
            foreach (var a in d.Army)
            {
                With<Traffic>(a).enabled = false;
                With<Animation>(a);
            }
        });
        // Door_Open acts at once: the bus freezes, ControlA plays, and the timer, the RCC camera
        // and the pick collider are switched off.
        door.Door_Open();
        Assert.True(door.Bus.GetComponent<Rigidbody>().isKinematic && Playing(door.ControlButtons, "ControlA"));
        Assert.False(door.Time.activeSelf || door.RccCamera.activeSelf || door.BusPickCollider.GetComponent<BoxCollider>().enabled);
        // BusUp starts between 0.9 s and 1.1 s, DoorOpen about a second after that, and the
        // Traffic walkers and Walk clips a second later still.
        Host.Run(0.9f);
        Assert.False(Playing(door.BusAnim, "BusUp"));
        Host.Run(0.2f);
        Assert.True(Playing(door.BusAnim, "BusUp") && !Playing(door.BusDoor, "DoorOpen"));
        Host.Run(1f);
        Assert.True(Playing(door.BusDoor, "DoorOpen") && !door.Army[0].GetComponent<Traffic>().enabled);
        Host.Run(1f);
        Assert.All(door.Army, a => Assert.True(a.GetComponent<Traffic>().enabled && Playing(a, "Walk")));

        // Door_Close plays BusDown and DoorClose and shows Time at once. About a second later the
        // bus unfreezes, the pick camera hides, the RCC camera and level-end object appear, and
        // ControlB plays.
        door.Door_Close();
        Assert.True(Playing(door.BusAnim, "BusDown") && Playing(door.BusDoor, "DoorClose") && door.Time.activeSelf);
        Host.Run(0.9f);
        Assert.True(door.Bus.GetComponent<Rigidbody>().isKinematic);
        Host.Run(0.2f);
        Assert.False(door.Bus.GetComponent<Rigidbody>().isKinematic || door.Passengers_Pick_Camera.activeSelf);
        Assert.True(door.RccCamera.activeSelf && door.LevelEndActive.activeSelf && Playing(door.ControlButtons, "ControlB"));
    }

    [Fact]
    public void DropOpenStartsTheSeatedToStandingChainEndingInLevelComplete()
    {
        var drop = Host.Place<ArmyDrop>(a =>
        {
            // The drop script is disabled and its soldiers are hidden, so nothing runs until
            // DoorOpen hands control over through ArmyDummyDrop.
            a.enabled = false;
            Hidden(a.LC);
            HideAll(a.Army);
        }, 25);
        var door = Host.Place<DoorOpen>(d =>
        {
            Rig(d);
            d.ArmyDummyDrop = drop.gameObject;
        });
        Host.Frame();
        Assert.False(drop.Army[0].activeSelf);
        // Door_DropOpen shows Next, freezes the bus, opens the door, and at once hides the ParkLC
        // object, the ParkLC2 collider and the RCC camera.
        door.Door_DropOpen();
        Assert.True(door.Next.activeSelf && door.Bus.GetComponent<Rigidbody>().isKinematic && Playing(door.BusDoor, "DoorOpen"));
        Assert.False(door.ParkLC.activeSelf || door.ParkLC2.GetComponent<BoxCollider>().enabled || door.RccCamera.activeSelf);
        // On the frame after the drop, the first soldier stands and its seat empties. After one
        // more second two soldiers stand and 20 seats still show.
        Host.Frame();
        Assert.True(drop.Army[0].activeSelf && !drop.Army_Sit[0].activeSelf && drop.Army_Sit[1].activeSelf);
        Host.Run(1f);
        Assert.Equal(2, drop.Army.Count(a => a.activeSelf));
        Assert.Equal(20, drop.Army_Sit.Count(s => s.activeSelf));
        // LC is still hidden at about 10.9 s and shows by 11.1 s. By then all five soldiers stand,
        // every seat is empty and Levels is hidden.
        Host.Run(9.9f);
        Assert.False(drop.LC.activeSelf);
        Host.Run(0.2f);
        Assert.True(drop.LC.activeSelf && !drop.Levels.activeSelf);
        Assert.Equal(5, drop.Army.Count(a => a.activeSelf));
        Assert.All(drop.Army_Sit, s => Assert.False(s.activeSelf));
    }

    [Fact]
    public void SeatTriggersAndPassengerPromptsFollowTheirTags()
    {
        for (int n = 1; n <= 5; n++)
        {
            // Army1 to Army5 are looked up by name in the Game assembly, and each has a field of
            // seat dummies named after its number.
            var seat = Host.Place(System.Type.GetType("Army" + n + ", Game"));
            var seats = (GameObject[])seat.GetType().GetField("Bus" + n + "_DummyArmy").GetValue(seat);
            HideAll(seats);
            // Only the matching Army tag fills the seats and deactivates the trigger object; the
            // Player tag is ignored.
            Host.Touch(seat.gameObject, "OnTriggerEnter", Tagged("Player"));
            Assert.False(seats[0].activeSelf);
            Host.Touch(seat.gameObject, "OnTriggerEnter", Tagged("Army" + n));
            Assert.All(seats, o => Assert.True(o.activeSelf));
            Assert.False(seat.gameObject.activeSelf);
        }

        var pick = Host.Place<PickPassenger1>(p => Hidden(p.PickPassenger));
        Host.Touch(pick.gameObject, "OnTriggerEnter", Tagged("Player"));
        Assert.False(pick.PickPassenger.activeSelf);
        // PickPassenger1 responds to the Players tag, not Player. Leaving also clears the static
        // Check_Brake, which is set just before so that the clearing can be seen.
        Host.Touch(pick.gameObject, "OnTriggerEnter", Tagged("Players"));
        Assert.True(pick.PickPassenger.activeSelf);
        PickPassenger1.Check_Brake = true;
        Host.Touch(pick.gameObject, "OnTriggerExit", Tagged("Players"));
        Assert.False(pick.PickPassenger.activeSelf || PickPassenger1.Check_Brake);

        var text = Host.Place<PickPassengers>(p => Hidden(p.PickPassengersText));
        Host.Touch(text.gameObject, "OnTriggerStay", Tagged("Player"));
        Assert.True(text.PickPassengersText.activeSelf);
        Host.Touch(text.gameObject, "OnTriggerExit", Tagged("Player"));
        Assert.False(text.PickPassengersText.activeSelf);
    }

    [Fact]
    public void HandBrakeFreezesTheBusASecondAfterInUnlessReleased()
    {
        var brake = Host.Place<HandBrake>(h =>
        {
            With<Rigidbody>(h.Bus);
            With<Animation>(h.Button);
        }, 4);
        // IN sets the shared static Check_Brake, shows every brake marker and plays HandBrakeIN,
        // but the bus freezes only about a second later.
        brake.IN();
        Assert.True(PickPassenger1.Check_Brake && brake.Hand_Brake.All(b => b.activeSelf) && Playing(brake.Button, "HandBrakeIN"));
        Host.Run(0.9f);
        Assert.False(brake.Bus.GetComponent<Rigidbody>().isKinematic);
        Host.Run(0.2f);
        Assert.True(brake.Bus.GetComponent<Rigidbody>().isKinematic);

        // OUT followed by IN starts again from a moving bus. Releasing half a second into the wait
        // keeps the bus free after the full second has passed.
        brake.OUT();
        brake.IN();
        Host.Run(0.5f);
        brake.OUT();
        Host.Run(1f);
        Assert.False(brake.Bus.GetComponent<Rigidbody>().isKinematic || brake.Hand_Brake[0].activeSelf);
    }

    [Fact]
    public void ParkingPromptsAndParkedBusShowsStarsFiveSecondsLater()
    {
        var prompt = Host.Place<ParkCheck>(p => Hidden(p.Park));
        Host.Touch(prompt.gameObject, "OnTriggerStay", Tagged("Player"));
        Assert.True(prompt.Park.activeSelf);
        Host.Touch(prompt.gameObject, "OnTriggerExit", Tagged("Player"));
        Assert.False(prompt.Park.activeSelf);

        var enter = Host.Place<PlayerEnter>();
        Host.Touch(enter.gameObject, "OnCollisionEnter", Tagged("Player"));
        Assert.True(enter.PlayerEnter_Check.activeSelf && !enter.PlayerExit_Check.activeSelf);

        var park = Host.Place<ParkCheck_LC>(p =>
        {
            With<Rigidbody>(p.Bus);
            p.P_BoxColliders.ToList().ForEach(c => With<BoxCollider>(c));
            HideAll(p.C_Stars.Append(p.LevelComplete));
        }, 2);
        // Park_2 works on index 1 of each array. At once it freezes the bus, shows the parking
        // panel, and hides that spot's collider, its button and the controls.
        park.Park_2();
        Assert.True(park.Bus.GetComponent<Rigidbody>().isKinematic && park.Parking_Pannel.activeSelf);
        Assert.False(park.P_BoxColliders[1].GetComponent<BoxCollider>().enabled || park.P_Button[1].activeSelf || park.ControlButtons.activeSelf);
        // LevelComplete and the second star show between 4.9 s and 5.1 s, which is also when the
        // parking panel closes.
        Host.Run(4.9f);
        Assert.False(park.LevelComplete.activeSelf);
        Host.Run(0.2f);
        Assert.True(park.LevelComplete.activeSelf && park.C_Stars[1].activeSelf && !park.Parking_Pannel.activeSelf);
        // Park_1 does the same for index 0.
        park.Park_1();
        Host.Run(5.1f);
        Assert.True(park.C_Stars[0].activeSelf && !park.P_BoxColliders[0].GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void DriverNameIsStoredShownAndSkipsToTheSecondView()
    {
        var entry = Host.Place<GetandSetText>();
        entry.DriverName.text = "Ana";
        // Enter stores the typed text under ShowName, displays it and closes the entry panel.
        entry.Enter();
        Assert.Equal(("Ana", "Ana", false), (PlayerPrefs.GetString("ShowName"), entry.ShowName.text, entry.DriverNamePannel.activeSelf));

        // The second view reads ShowName on its first frame. Entering a new name overwrites the
        // pref and replaces the first view with the second.
        var second = Host.Place<GetandSetText2>(g => Hidden(g.DriverNameSecond));
        Host.Frame();
        Assert.Equal("Ana", second.ShowName.text);
        Assert.True(second.DriverNameFirst.activeSelf);
        second.DriverName.text = "Bo";
        second.Enter();
        Host.Frame();
        Assert.Equal("Bo", PlayerPrefs.GetString("ShowName"));
        Assert.True(second.DriverNameSecond.activeSelf && !second.DriverNameFirst.activeSelf);

        var plus = Host.Place<DriverNameAddition>(d => Hidden(d.DriverPannel));
        plus.Plus();
        Assert.True(plus.DriverPannel.activeSelf);
        // With D1 set to 1, the panel hides its name field on the next frame.
        var panel = Host.Place<DriverPannel>();
        PlayerPrefs.SetInt("D1", 1);
        Host.Frame();
        Assert.False(panel.DriverName.activeSelf);
    }

    [Fact]
    public void ClosingTheNamePanelStoresNothing()
    {
        var entry = Host.Place<GetandSetText>();
        entry.DriverName.text = "Ana";
        // Close hides the panel without writing ShowName.
        entry.Close();
        Assert.False(PlayerPrefs.HasKey("ShowName") || entry.DriverNamePannel.activeSelf);
    }

    [Fact]
    public void FreeRewardCountsDownForTwoMinutes()
    {
        var credit = Host.Place<Credit>(c => Hidden(c.Timer));
        // Before the reward is claimed, RTime is empty, there is no H timestamp and the timer is
        // hidden.
        Host.Frame();
        Assert.Equal("", credit.RTime.text);
        Assert.False(PlayerPrefs.HasKey("H") || credit.Timer.activeSelf);

        // TwoStarButton starts the wait: one frame later RTime reads 1:59, the timer shows and the
        // spin button hides.
        credit.TwoStarButton();
        Host.Frame();
        Assert.Equal(("1:59", true, false), (credit.RTime.text, credit.Timer.activeSelf, credit.spin.activeSelf));
        // Backdating H by 125 s puts it past the two-minute wait of 120 s, so the next frame shows
        // Free, shows spin again and sets CLICK2 to 1.
        PlayerPrefs.SetString("H", System.Convert.ToString(System.DateTime.Now.AddSeconds(-125)));
        Host.Frame();
        Assert.Equal(("Free", true, 1), (credit.RTime.text, credit.spin.activeSelf, PlayerPrefs.GetInt("CLICK2")));
    }
}
