/*
 * Loads one interstitial ad at start. The exit button's onexitadclick shows that ad only if it has
 * finished loading, then quits the app one second later whether or not the ad appeared.
 */
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class exitad : MonoBehaviour
{
    private InterstitialAd interstitial;
    // Start is called before the first frame update
    void Start()
    {
        
        RequestInterstitialAds();

    }

    public void showInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void onexitadclick()
    {

       
        showInterstitialAd();
        StartCoroutine(exitapp());
    }


    IEnumerator exitapp()
    {
        // The quit is delayed by one second of game time after the show call rather than done at
        // once.
        yield return new WaitForSeconds(1f);
        Application.Quit();
    }

    private void RequestInterstitialAds()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest adRequest = new AdRequest.Builder().Build();
        interstitial.OnAdClosed += Interstitial_OnAdClosed;
        interstitial.LoadAd(adRequest);
    }

    private void Interstitial_OnAdClosed(object sender, System.EventArgs e)
    {
           }
}
