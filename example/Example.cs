// Does the Unity engine's part for the scripts of src/: builds the scene of five lamps and a panel,
// runs its frames and hands key presses and UI events on to the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Example
{
    /// <summary>
    /// Each lamp object gets a Halo, its lamp script and a Light, in that order. The panel is added
    /// last and gets sloider and Newscript, which are both handed the same array of the five
    /// Lights.
    /// </summary>
    public static List<GameObject> BuildScene()
    {
        var scene = new List<GameObject>();
        Light[] lights =
        {
            AddLamp<Lamp2>(scene), AddLamp<Lamp3>(scene), AddLamp<Lamp4>(scene), AddLamp<Lamp5>(scene),
            AddLamp<Lamp6>(scene)
        };
        var panel = new GameObject("Panel");
        // The array is written into a private field found by name, so the name must match an
        // instance field of the script.
        Serialize(panel.AddComponent<sloider>(), "lamps", lights);
        Serialize(panel.AddComponent<Newscript>(), "lights", lights);
        scene.Add(panel);
        return scene;
    }

    private static Light AddLamp<T>(List<GameObject> scene) where T : MonoBehaviour, new()
    {
        var lamp = new GameObject(typeof(T).Name);
        scene.Add(lamp);
        // Every halo starts off, so the first halo button press turns them all on.
        lamp.AddComponent<Halo>().enabled = false;
        lamp.AddComponent<T>();
        return lamp.AddComponent<Light>();
    }

    private static void Serialize(MonoBehaviour script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>
    /// Keys are set before the messages are sent, so GetKeyDown answers for this frame only. A call
    /// without keys clears the keys of the previous frame. On the first frame, every object gets
    /// Start before any object gets Update.
    /// </summary>
    public static void RunFrame(List<GameObject> scene, bool first, params KeyCode[] keys)
    {
        Input.SetKeysDown(keys);
        if (first)
            scene.ForEach(o => o.SendMessage("Start"));
        scene.ForEach(o => o.SendMessage("Update"));
    }

    // "Script.Method value": a slider's number, a text field's text, or nothing for a button.
    public static void HandEvent(List<GameObject> scene, string line)
    {
        // The line splits at the first space only: "sloider.EnterIntensity " gives an empty value,
        // and "Lamp2.ChangeLight" gives one part and so also the empty value.
        string[] parts = line.Split(' ', 2);
        string[] target = parts[0].Split('.');
        // The first component in scene order whose type name matches is used. First throws if no
        // object has one.
        Component script = scene.Select(o => o.GetComponent(target[0])).First(c => c != null);
        MethodInfo handler = script.GetType().GetMethod(target[1]);
        string value = parts.Length > 1 ? parts[1] : "";
        // Each float parameter gets the value parsed with the invariant culture, so "0.5" means
        // one half in any locale. Any other parameter gets the text as it is.
        object[] args = handler.GetParameters().Select(p => p.ParameterType == typeof(float)
            ? (object)float.Parse(value, CultureInfo.InvariantCulture) : value).ToArray();
        handler.Invoke(script, args);
    }

    public static void Main()
    {
        List<GameObject> scene = BuildScene();
        RunFrame(scene, true);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // An empty line runs a frame without keys. Any other line without a dot must be a
            // KeyCode name, such as "F".
            if (line.Contains('.'))
                HandEvent(scene, line);
            else
                RunFrame(scene, false, line == "" ? new KeyCode[0] : new[] { Enum.Parse<KeyCode>(line) });
            // The panel has no Light and is skipped, so each input prints five lines.
            foreach (GameObject o in scene)
            {
                Light l = o.GetComponent<Light>();
                if (l == null)
                    continue;
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "{0} {1}, halo {2}, colour ({3}, {4}, {5}), intensity {6}, range {7}, shadow strength {8}, bias {9}, near plane {10}",
                    o.name, l.enabled ? "on" : "off", o.GetComponent<Halo>().enabled ? "on" : "off",
                    l.color.r, l.color.g, l.color.b, l.intensity, l.range, l.shadowStrength, l.shadowBias, l.shadowNearPlane));
            }
        }
    }
}
