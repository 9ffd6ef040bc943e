/*
 * Connects cross-promotion UI buttons and containers to the TapdaqManager singleton. Most click
 * and show methods first fetch the manager if the field is still unset, then forward a show
 * request or a "GetItNow"/"Cancel" action. Show methods pick one of three image and container
 * pairs by ad type and size. The full-size click handlers hide the container, ask GameManager to
 * switch back to the state saved before the cross-promotion, and set Time.timeScale back to 1.
 */
using UnityEngine;

public class TapdaqListener : SingeltonBase<TapdaqListener>
{
    public GameObject CrosspromotionContainerOverallSmall;
    public UnityEngine.UI.Image CrossPromotionImageOverallSmall;

    static TapdaqListener _instance;


    TapdaqManager tapdaqmgr;
    public GameObject CrosspromotionContainer;
    public UnityEngine.UI.Image CrossPromotionImage;

    public GameObject CrosspromotionContainerOverall;
    public UnityEngine.UI.Image CrossPromotionImageOverall;




    /// <summary>
    /// Start clears all three flags; OverCploadedSmall gates the small overall ad in
    /// ShowCrosspromotionAd, so that ad stays hidden until something sets the flag to true.
    /// </summary>
    public bool OverCploadedSmall;
    public bool OverCploadedLarge;
    public bool CategoryCploaded;

     void Start()
    {

        OverCploadedSmall = false;
        OverCploadedLarge = false;
        CategoryCploaded = false;
        // Falls back to the singleton only when no manager reference is already held; the same
        // null check repeats in later methods.
        if (!tapdaqmgr)
        {
            
            DebugNew.LogError("TapDaqmgr");
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }
    }

    public void HideCPSmall()
    {
        CrosspromotionContainerOverallSmall.SetActive(false);
    }

    public void ClickOverAll()
    {
        if(!tapdaqmgr)
        {
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }

        tapdaqmgr.CrosspromotionAction("GetItNow",AdTypes.OverallAd);
    }

    public void ShowCrosspromotionAdSmall(UnityEngine.UI.Image TargetImage, AdTypes type, AdSizes size)
    {

        if (!tapdaqmgr)
        {
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }

        // Always draws into CrossPromotionImageOverallSmall at FULL_SCREEN size, whatever image
        // and size are passed in; only the type argument is forwarded.
        tapdaqmgr.ShowCrosspromotionAd(CrossPromotionImageOverallSmall, type, AdSizes.FULL_SCREEN);

        CrosspromotionContainerOverallSmall.SetActive(true);

    }

    public void ClickCategory()
    {

        if (!tapdaqmgr)
        {
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }
        // The click counts against the category ad when the ShowCategory pref or GameManager's
        // CPFallBack is set; otherwise it counts against the overall ad.
        if (UserPrefs.ShowCategory || (SingeltonBase<GameManager>.Instance.CPFallBack))
            tapdaqmgr.CrosspromotionAction("GetItNow", AdTypes.CategoryAd);
        else
        {
            tapdaqmgr.CrosspromotionAction("GetItNow", AdTypes.OverallAd);
        }

        // Hides the container before restoring the earlier game state, and a timeScale of 1
        // resumes normal game speed.
        CrosspromotionContainer.SetActive(false);
        SingeltonBase<GameManager>.Instance.SwitchBackToBeforeCPState();
        Time.timeScale = 1.0f;
    }

    public void ClickCategorySmall()
    {
        if (!tapdaqmgr)
        {
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }


        // Picks the ad by level parity: level 4 reports an overall click, level 3 a category
        // click.
        if (UserPrefs.currentLevel % 2 == 0)
        {
            Debug.Log("GT >> Overall Small Click");
            tapdaqmgr.CrosspromotionAction("GetItNow", AdTypes.OverallAd);
        }
        else
        {
            Debug.Log("GT >> Catogery Small Click");
            tapdaqmgr.CrosspromotionAction("GetItNow", AdTypes.CategoryAd);
        }

        Time.timeScale = 1.0f;
    }

    public void ClickCategoryNotNow()
    {

        if (!tapdaqmgr)
        {
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }

        // Uses the same category-or-overall test as ClickCategory, but reports "Cancel" instead of
        // "GetItNow".
        if (UserPrefs.ShowCategory || (SingeltonBase<GameManager>.Instance.CPFallBack))

            tapdaqmgr.CrosspromotionAction("Cancel", AdTypes.CategoryAd);

        else
        {
            tapdaqmgr.CrosspromotionAction("Cancel", AdTypes.OverallAd);

        }

        CrosspromotionContainer.SetActive(false);
        SingeltonBase<GameManager>.Instance.SwitchBackToBeforeCPState();
        Time.timeScale = 1.0f;
    }

    public void HideOverAllCP()
    {
        if (!tapdaqmgr)
        {
            DebugNew.LogError("TapDaqmgr");
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }

        CrosspromotionContainerOverall.SetActive(false);
    }

    public void ShowCrosspromotionAd(UnityEngine.UI.Image TargetImage, AdTypes type, AdSizes size)
    {
        if (!tapdaqmgr)
        {
            DebugNew.LogError("TapDaqmgr");
            tapdaqmgr = SingeltonBase<TapdaqManager>.Instance;
        }

        // The small overall ad shows only once its flag is set. Category ads and full-screen
        // overall ads share CrossPromotionImage and CrosspromotionContainer. Any other type and
        // size pair does nothing.
        if (type == AdTypes.OverallAd && size ==AdSizes.SMALL)
        {
            if (OverCploadedSmall)
            {
                tapdaqmgr.ShowCrosspromotionAd(CrossPromotionImageOverall, type, AdSizes.FULL_SCREEN);
                CrosspromotionContainerOverall.SetActive(true);
            }
        }
        else if (type == AdTypes.CategoryAd )
        {
            tapdaqmgr.ShowCrosspromotionAd(CrossPromotionImage, type, AdSizes.FULL_SCREEN);

            // The first lookup checks that a HUD exists, so GetComponent is never called on null;
            // alpha 0 hides the HUD panel behind the ad.
            if (FindObjectOfType<HUDMenuEventListner>())
            {
                FindObjectOfType<HUDMenuEventListner>().GetComponent<UIPanel>().alpha = 0;
            }


            CrosspromotionContainer.SetActive(true);
        }
        else if (type == AdTypes.OverallAd && size == AdSizes.FULL_SCREEN)
        {
            tapdaqmgr.ShowCrosspromotionAd(CrossPromotionImage, type, AdSizes.FULL_SCREEN);

            if (FindObjectOfType<HUDMenuEventListner>())
            {
                FindObjectOfType<HUDMenuEventListner>().GetComponent<UIPanel>().alpha = 0;
            }

            CrosspromotionContainer.SetActive(true);
        }
    }

    public void HideOverall()
    {

    }


    public void ShowOverall()
    {

    }
    public void ShowCategory()
    {

    }

    #region InterstitialVideoandRewardedCodes

    public void loadInter()
    {
       
    }

    public void ShowInter()
    {
        
    }
    public void loadVideo()
    {
        
    }

    public void showvideo()
    {
        
    }

    public void loadrewarded()
    {
        
    }

    public void showrewarded()
    {
        
    }
    #endregion
}
