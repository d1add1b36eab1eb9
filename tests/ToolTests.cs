/*
 * Exercises helper and tool scripts: camera switching and following, the driving buttons and horn,
 * timed activation and destruction, particle growth alongside the frame-rate counter and quality
 * chooser singletons, and the mesh tool events. Private serialized fields are set by reflection
 * through Serialized inside the Place callback, before the component's first update.
 */
using System.Linq;
using System.Reflection;
using Battlehub.Integration;
using net.evtanex.AutoQualityChooser;
using net.evtanex.FPSCounter;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class ToolTests : Scene
{
    /// <summary>
    /// Sets a non-public instance field by name, the way the inspector sets a serialized field.
    /// </summary>
    static void Serialized(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    [Fact]
    public void CamerasCycleFollowAndSwitch()
    {
        var cycle = Host.Place<Camera_Script2>();
        var steps = Enumerable.Range(0, 5).Select(_ =>
        {
            cycle.Camera();
            return (cycle.Front.activeSelf, cycle.Lights.activeSelf);
        });
        // Across five Camera calls, Front is on for the first and fifth and Lights for the fourth,
        // so the cycle repeats every four views.
        Assert.Equal(new[] { (true, false), (false, false), (false, false), (false, true), (true, false) }, steps.ToArray());

        // With GamePlay set to 1, Camera_Buttons shows the RCC camera and controls and freezes the
        // bus on its first frame.
        PlayerPrefs.SetInt("GamePlay", 1);
        var play = Host.Place<Camera_Buttons>(c =>
        {
            With<Rigidbody>(c.Bus);
            Hidden(c.RccMainCamera);
            Hidden(c.ControlButtons);
        });
        Host.Frame();
        Assert.True(play.RccMainCamera.activeSelf && play.ControlButtons.activeSelf && play.Bus.GetComponent<Rigidbody>().isKinematic);

        // CheckCam forces CameraFocus on while less than about a second has passed, then stops.
        // The flag is cleared before each frame, so each assertion sees only that frame's write.
        RCC_Camera.CameraFocus = false;
        Host.Place<CheckCam>();
        Host.Frame();
        Assert.True(RCC_Camera.CameraFocus);
        Host.Run(0.9f);
        RCC_Camera.CameraFocus = false;
        Host.Frame();
        Assert.True(RCC_Camera.CameraFocus);
        Host.Run(0.2f);
        RCC_Camera.CameraFocus = false;
        Host.Frame();
        Assert.False(RCC_Camera.CameraFocus);

        var follow = Host.Place<SmoothFollow>(f =>
        {
            Serialized(f, "rotationDamping", 3f);
            Serialized(f, "heightDamping", 2f);
        });
        var target = (Transform)follow.GetType().GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(follow);
        target.position = new Vector3(1, 2, 3);
        target.eulerAngles = new Vector3(0, 90, 0);
        // Ten seconds give the damping time to settle. The result (-9, 7, 3) is ten units behind
        // the target, which faces +X at a yaw of 90, and five units above its height of 2.
        Host.Run(10f);
        var at = follow.transform.position;
        Assert.Equal((-9f, 7f, 3f), ((float)System.Math.Round(at.x, 2), (float)System.Math.Round(at.y, 2), (float)System.Math.Round(at.z, 2)));
        Assert.Equal(90f, follow.transform.eulerAngles.y, 1);

        // Three NextCamera calls return to index 0, so the menu cycles over three objects. The
        // button text names the current object, and only that object is active.
        var menu = Host.Place<SimpleActivatorMenu>(null, 3);
        Assert.Equal("objects0", menu.camSwitchButton.text);
        menu.NextCamera();
        Assert.Equal(("objects1", 1), (menu.camSwitchButton.text, Shown(menu.objects)));
        menu.NextCamera();
        menu.NextCamera();
        Assert.Equal(("objects0", 0), (menu.camSwitchButton.text, Shown(menu.objects)));
        Assert.Single(menu.objects, o => o.activeSelf);
    }

    [Fact]
    public void DrivingButtonsPlayTheirClipsAndShowThePedals()
    {
        var gas = Host.Place<Gas>(g => With<Animation>(g.Button), 4);
        gas.IN();
        Assert.True(gas.Button.GetComponent<Animation>().IsPlaying("GasIN") && gas.Gas_.All(g => g.activeSelf));
        gas.OUT();
        Assert.True(gas.Button.GetComponent<Animation>().IsPlaying("GasOUT") && gas.Gas_.All(g => !g.activeSelf));
        var left = Host.Place<Left>(l => With<Animation>(l.Button));
        var right = Host.Place<Right>(r => With<Animation>(r.Button));
        left.IN();
        right.OUT();
        Assert.True(left.Button.GetComponent<Animation>().IsPlaying("LeftIN") && right.Button.GetComponent<Animation>().IsPlaying("RightOUT"));

        // Horn hides its Image and shows On and Off for about a second, then reverses both.
        var horn = Host.Place<Horn>(h => With<Image>(h.gameObject));
        horn.Horn_Button();
        Host.Run(0.9f);
        Assert.True(!horn.GetComponent<Image>().enabled && horn.On.activeSelf && horn.Off.activeSelf);
        Host.Run(0.2f);
        Assert.True(horn.GetComponent<Image>().enabled && !horn.On.activeSelf && !horn.Off.activeSelf);

        var cash = Host.Place<Cash>();
        Host.Frame();
        Assert.True(cash.Cash_Button.activeSelf);
        PlayerPrefs.SetInt("Cash", 1);
        Host.Frame();
        Assert.False(cash.Cash_Button.activeSelf);
    }

    [Fact]
    public void TimedEntriesActAfterTheirDelayAndTheDestructorDetachesChildren()
    {
        // The Level builder counts loads. The first Host.Load makes the count 1, so a final count
        // of 2 means the ReloadLevel entry reloaded the scene once.
        int reloads = 0;
        Host.Register("Level", () => reloads++);
        Host.Load("Level");
        var shown = Hidden(new GameObject("shown"));
        var hidden = new GameObject("hidden");
        var gone = new GameObject("gone");
        TimedObjectActivator.Entry Entry(GameObject target, TimedObjectActivator.Action action, float delay) =>
            new TimedObjectActivator.Entry { target = target, action = action, delay = delay };
        Host.Place<TimedObjectActivator>(t => t.entries.entries = new[] {
            Entry(shown, TimedObjectActivator.Action.Activate, 1), Entry(hidden, TimedObjectActivator.Action.Deactivate, 1),
            Entry(gone, TimedObjectActivator.Action.Destroy, 1), Entry(null, TimedObjectActivator.Action.ReloadLevel, 2) });
        var doomed = Host.Place<TimedObjectDestructor>(d => Serialized(d, "m_DetachChildren", true));
        var child = new GameObject("child");
        child.transform.parent = doomed.transform;
        Host.Run(0.9f);
        // Destroyed objects convert to false through the engine's bool conversion, so gone and
        // doomed become false only after the one-second destruction.
        Assert.True(!shown.activeSelf && hidden.activeSelf && gone && doomed);
        Host.Run(0.2f);
        Assert.True(shown.activeSelf && !hidden.activeSelf && !gone && !doomed);
        // With m_DetachChildren set, the child survives its parent's destruction and is left
        // without a parent.
        Assert.True(child && child.transform.parent == null);
        Host.Run(1f);
        Assert.Equal((2, "Level"), (reloads, Host.SceneName));
    }

    /// <summary>
    /// ParticleAmountIncreaser is added after FramerateCounter and AutoQualityChooser, and the
    /// Awake of each of those elects it as its Singleton Instance.
    /// </summary>
    static ParticleSystem Particles()
    {
        Host.Place<FramerateCounter>();
        Host.Place<AutoQualityChooser>();
        var go = new GameObject("particles");
        With<ParticleSystem>(go);
        With<ParticleAmountIncreaser>(go);
        return go.GetComponent<ParticleSystem>();
    }

    [Fact]
    public void ParticlesGrowTenASecondAtAnAcceptableFrameRate()
    {
        var particles = Particles();
        Host.Run(1.5f);
        // At about ten a second, 1.5 s should give roughly 15 units, yet the accepted range is 9
        // to 11; the counter's first reading only arrives after 0.5 s of frames.
        Assert.InRange(particles.emissionRate, 9f, 11f);
    }

    [Fact]
    public void ParticlesDoNotGrowWhenTheFrameRateIsTooLow()
    {
        // Frames of 1/17 s make the counter read about 17 frames per second, and at that rate
        // emission stays at 0 for all three seconds.
        Host.FrameLength = 1 / 17f;
        var particles = Particles();
        Host.Run(3f);
        Assert.Equal(0, particles.emissionRate);
    }

    [Fact]
    public void MeshToolEventsReachHandlersWhichMayCancel()
    {
        var go = new GameObject("mesh");
        GameObject combined = null;
        MeshCombinerIntegration.IntegrationHandler seen = e => combined = e.GameObject;
        MeshCombinerIntegration.IntegrationHandler cancel = e => e.Cancel = true;
        MeshDeformerIntegration.IntegrationHandler veto = e => e.Cancel = true;
        // With no handlers subscribed, both raise calls report that nothing was cancelled.
        Assert.True(MeshCombinerIntegration.RaiseBeginEditPivot(go, new Mesh()));
        Assert.True(MeshDeformerIntegration.RaiseBeforeDeform(go, new Mesh()));
        MeshCombinerIntegration.Combined += seen;
        MeshCombinerIntegration.BeginEditPivot += cancel;
        MeshDeformerIntegration.BeforeDeform += veto;
        try
        {
            MeshCombinerIntegration.RaiseCombined(go, new Mesh());
            Assert.Same(go, combined);
            Assert.False(MeshCombinerIntegration.RaiseBeginEditPivot(go, new Mesh()));
            Assert.False(MeshDeformerIntegration.RaiseBeforeDeform(go, new Mesh()));
        }
        finally
        {
            // The events are static, so the handlers are removed even when an assertion fails,
            // which keeps them out of later tests.
            MeshCombinerIntegration.Combined -= seen;
            MeshCombinerIntegration.BeginEditPivot -= cancel;
            MeshDeformerIntegration.BeforeDeform -= veto;
        }
    }
}
