using UnityEngine;

public class Lamp4 : MonoBehaviour
{
    private Light light;
    private bool isOn;
    
    // Start is called before the first frame update
    void Start()
    {
        light = GetComponent<Light>();
        isOn = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Toggles on the F key's press frame only; the flag starts true, so the first press turns
        // it off.
        if (Input.GetKeyDown(KeyCode.F))
        {
            isOn = !isOn;
            light.enabled = isOn;
        }
    }
}
