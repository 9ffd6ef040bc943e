using UnityEngine;

/// <summary>
/// Social manager class. Hands itself to SubMenusManager
/// </summary>
public class SocialManager : MonoBehaviour
{
    /// <summary>
    /// initial start function
    /// </summary>
    void Start()
    {
        SingeltonBase<SubMenusManager>.Instance.SetSocialManager(this);
    }
}
