/*
 * Applies UI values to every light in lamps: float handlers set shadow strength, bias and near
 * plane, string handlers parse a number for range or intensity, and color handlers replace one
 * channel while keeping the other two.
 */
using UnityEngine;

public class sloider : MonoBehaviour
{
    [SerializeField] private Light[] lamps; 

    public void OnStrengthValueChanged(float value) 
    {
        foreach (Light l in lamps)
            l.shadowStrength = value;
    }

    public void OnBiasValueChanged(float value)
    {
        foreach (Light l in lamps)
            l.shadowBias = value;
    }

    public void OnNearPlaneValueChanged(float value) 
    { 
        foreach (Light l in lamps)
            l.shadowNearPlane = value;
    }
    
    public void EnterRange(string value) 
    {
        float fValue;
        // Unparsable text, such as "abc", returns early and leaves every lamp unchanged.
        if (!float.TryParse(value, out fValue))
            return;
        foreach (Light l in lamps)
            l.range = fValue;
    }

    public void EnterIntensity(string value)
    {
        float fValue;
        if (!float.TryParse(value, out fValue))
            return;
        foreach (Light l in lamps)
            l.intensity = fValue;
    }
    
    /// <summary>
    /// Each color handler builds a three-argument Color, which sets alpha to 1, so red 0.5 on
    /// (1,1,1) yields (0.5,1,1,1).
    /// </summary>
    public void OnRedColorValueChanged(float value)
    {
        foreach(Light l in lamps)
            l.color = new Color(value, l.color.g, l.color.b);
    }

    public void OnGreenColorValueChanged(float value)
    {
        foreach (Light l in lamps)
            l.color = new Color(l.color.r, value, l.color.b);
    }

    public void OnBlueColorValueChanged(float value)
    {
        foreach (Light l in lamps)
            l.color = new Color(l.color.r, l.color.g, value);
    }
}
