// Stand-in for the car-controller package (not the package): the settings, camera flag and
// controller component the scripts touch, with only the members they use.
using UnityEngine;

public class RCC_Settings
{
    static RCC_Settings settings;

    public static RCC_Settings instance => settings ??= new RCC_Settings();

    public bool useAccelerometerForSteering;

    public bool useSteeringWheelForSteering;
}

public class RCC_Camera : MonoBehaviour
{
    public static bool CameraFocus;
}

public class RCC_CarControllerV3 : MonoBehaviour { }
