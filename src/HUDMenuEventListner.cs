using UnityEngine;

/// <summary>
/// Listener on the HUD object. Hands the HUD to SubMenusManager
/// </summary>
public class HUDMenuEventListner : MonoBehaviour
{
    /// <summary>
    /// Called when the HUD is enabled, and again by SubMenusManager.EnableHud
    /// </summary>
    public void OnEnable()
    {
        SingeltonBase<SubMenusManager>.Instance.SetHud(gameObject);
    }
}
