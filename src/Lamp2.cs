using UnityEngine;

public class Lamp2 : MonoBehaviour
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
        // GetKeyDown is true only on the frame the key goes down, so holding F toggles once.
        if (Input.GetKeyDown(KeyCode.F))
        {
            ChangeLight();
        }
    }

    /// <summary>
    /// Flips the stored flag and applies it, so the light starts on and the first F press turns it
    /// off.
    /// </summary>
    public void ChangeLight()
    {
        isOn = !isOn;
        light.enabled = isOn;
    }
}
