using UnityEngine;

/// <summary>
/// Sound manager class. Holds the vehicle's sound. Singleton class
/// </summary>
public class SoundManager : SingeltonBase<SoundManager>
{
    public AudioSource vehicleSound;

    /// <summary>
    /// Stops the vehicle's sound
    /// </summary>
    public void StopVehicleSound()
    {
        vehicleSound.Stop();
    }
}
