using UnityEngine;

/// <summary>
/// Empty component; Start and Update have no effect as written.
/// </summary>
public class Intensity : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
