using UnityEngine;

public class Lamp3 : MonoBehaviour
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
        // Every lamp script reads the same F key, so one press toggles all lamps together.
        if (Input.GetKeyDown(KeyCode.F))
        {
            // The flag starts true in Start, so the first press switches this light off.
            isOn = !isOn;
            light.enabled = isOn;
        }
    }
}
