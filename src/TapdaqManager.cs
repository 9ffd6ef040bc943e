using System.Collections.Generic;
using Tapdaq;
using UnityEngine;

public enum AdTypes
{
    OverallAd,
    CategoryAd
}

public enum AdSizes
{
    SMALL,
    FULL_SCREEN
}

/// <summary>
/// Loads the cross-promotion ads from Tapdaq and reports the player's actions on them. Singleton class
/// </summary>
public class TapdaqManager : SingeltonBase<TapdaqManager>
{
    readonly Dictionary<AdTypes, Sprite> loadedAds = new Dictionary<AdTypes, Sprite>();

    /// <summary>
    /// initial start function. Loads the overall and the category ad
    /// </summary>
    void Start()
    {
        LoadAd(AdTypes.OverallAd);
        LoadAd(AdTypes.CategoryAd);
    }

    void LoadAd(AdTypes type)
    {
        CrossPromotion.LoadAd(type.ToString(), delegate (Sprite ad)
        {
            loadedAds[type] = ad;
            // The small overall ad shows only once the overall ad has loaded.
            if (type == AdTypes.OverallAd)
            {
                SingeltonBase<TapdaqListener>.Instance.OverCploadedSmall = true;
            }
        });
    }

    /// <summary>
    /// Puts the loaded ad of that type into the image
    /// </summary>
    public void ShowCrosspromotionAd(UnityEngine.UI.Image image, AdTypes type, AdSizes size)
    {
        image.sprite = loadedAds[type];
    }

    /// <summary>
    /// Reports the player's action on the ad of that type
    /// </summary>
    public void CrosspromotionAction(string action, AdTypes type)
    {
        CrossPromotion.Report(type.ToString(), action);
    }
}
