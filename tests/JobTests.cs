/*
 * Drives the example scene through Example's frame and event entry points and checks the five
 * lamps' Light and Halo state. Each test gets a new scene from the field initializer, and the
 * constructor runs the first frame, so every Start has run before a test sends keys or events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share Input's keys, run one at a time.
public class JobTests
{
    private readonly List<GameObject> scene = Example.BuildScene();

    public JobTests() { Example.RunFrame(scene, true); }

    /// <summary>
    /// Lights are read in scene order, so the panel, which has no Light, drops out and the lamps
    /// stay in the order Lamp2 to Lamp6.
    /// </summary>
    private IEnumerable<T> Lamps<T>(Func<Light, T> read)
    {
        return scene.Select(o => o.GetComponent<Light>()).Where(l => l != null).Select(read);
    }

    private void AllLamps<T>(T expected, Func<Light, T> read)
    {
        // Sequence equality checks both count and order, so this holds only while BuildScene makes
        // exactly five lamps.
        Assert.Equal(Enumerable.Repeat(expected, 5), Lamps(read));
    }

    [Fact]
    public void FSwitchesEveryLampOnceAPress()
    {
        AllLamps(true, l => l.enabled);
        Example.RunFrame(scene, false, KeyCode.F);
        AllLamps(false, l => l.enabled);
        // A frame without F must leave every lamp as it is, because SetKeysDown clears the F of
        // the previous frame.
        Example.RunFrame(scene, false);
        AllLamps(false, l => l.enabled);
        Example.RunFrame(scene, false, KeyCode.F);
        AllLamps(true, l => l.enabled);
    }

    [Fact]
    public void Lamp2ButtonSwitchesLamp2Alone()
    {
        Example.HandEvent(scene, "Lamp2.ChangeLight");
        // Lamp2 is the first lamp built, so only the first entry changes.
        Assert.Equal(new[] { false, true, true, true, true }, Lamps(l => l.enabled));
    }

    [Fact]
    public void HaloButtonTurnsHalosOnThenOff()
    {
        Example.HandEvent(scene, "Newscript.ChangeHalo");
        // The Halo is looked up by its type name on the same object as each Light.
        AllLamps(true, l => ((Behaviour)l.GetComponent("Halo")).enabled);
        Example.HandEvent(scene, "Newscript.ChangeHalo");
        AllLamps(false, l => ((Behaviour)l.GetComponent("Halo")).enabled);
    }

    [Fact]
    public void ShadowSlidersSetEveryLamp()
    {
        Example.HandEvent(scene, "sloider.OnStrengthValueChanged 0.5");
        Example.HandEvent(scene, "sloider.OnBiasValueChanged 0.1");
        Example.HandEvent(scene, "sloider.OnNearPlaneValueChanged 0.3");
        AllLamps(0.5f, l => l.shadowStrength);
        AllLamps(0.1f, l => l.shadowBias);
        AllLamps(0.3f, l => l.shadowNearPlane);
    }

    [Fact]
    public void RangeAndIntensityFieldsSetEveryLampAndIgnoreNonNumbers()
    {
        Example.HandEvent(scene, "sloider.EnterRange 12.5");
        Example.HandEvent(scene, "sloider.EnterIntensity 2");
        // A text that is not a number and an empty text must leave the range and intensity set
        // just before.
        Example.HandEvent(scene, "sloider.EnterRange abc");
        Example.HandEvent(scene, "sloider.EnterIntensity ");
        AllLamps(12.5f, l => l.range);
        AllLamps(2f, l => l.intensity);
    }

    [Fact]
    public void ColourSlidersCombine()
    {
        Example.HandEvent(scene, "sloider.OnRedColorValueChanged 0.2");
        Example.HandEvent(scene, "sloider.OnGreenColorValueChanged 0.4");
        Example.HandEvent(scene, "sloider.OnBlueColorValueChanged 0.6");
        // Color is a struct, so equality compares r, g, b and a field by field. All three channels
        // match only if each slider keeps the channels set by the others.
        AllLamps(new Color(0.2f, 0.4f, 0.6f), l => l.color);
    }
}
