// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), not the ad service: it prints the ads that
// would show. An interstitial loads at once, and closes as soon as it is shown.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string unit;
        readonly AdPosition position;

        public BannerView(string unitId, AdSize size, AdPosition position)
        {
            unit = unitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine($"banner ad {unit} at {position}");
        public void Destroy() => Console.WriteLine("banner ad removed");
    }

    public class InterstitialAd
    {
        readonly string unit;
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string unitId) => unit = unitId;
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("interstitial ad " + unit);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
