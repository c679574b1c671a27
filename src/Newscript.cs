/*
 * Toggles the Halo component on every light in the array, enabling halos on the first call.
 */
using UnityEngine;

public class Newscript : MonoBehaviour
{
    [SerializeField] private Light[] lights;
    private bool _isHalo = true;

    public void ChangeHalo()
    {
        foreach (Light l in lights)
            ((Behaviour)l.GetComponent("Halo")).enabled = _isHalo;
        _isHalo = !_isHalo;
    }
}
