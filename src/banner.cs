/*
 * Loads a smart-size banner ad docked at the screen bottom as soon as the object starts, and keeps
 * it in bannerAd so menudestroybanner can remove it later.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class banner : MonoBehaviour
{
    private BannerView bannerAd;
    void Start()
    {
        showBannerAd();
    }

    public void menudestroybanner()
    {
        bannerAd.Destroy();
    }

    private void showBannerAd()
    {
        string adunitid = "YOUR_BANNER_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        bannerAd = new BannerView(adunitid, AdSize.SmartBanner, AdPosition.Bottom);
        bannerAd.LoadAd(request);
        
    }
}
