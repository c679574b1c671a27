/*
 * Supplies a constant license key through a preserved private static getter.
 */
using UnityEngine;
using UnityEngine.Scripting;

public class VuforiaLicense
{
    private const string license = "YOUR_VUFORIA_LICENSE_KEY";
    [Preserve] private static string GetLicenseKey() { return license; }
}
