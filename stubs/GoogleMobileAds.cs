// Stand-in for the Google Mobile Ads plug-in, which is not rebuilt here: there is no ad network, so a
// request prints one line and is answered at once. Only the members that LoadLevel and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        internal readonly Dictionary<string, string> Extras = new Dictionary<string, string>();

        public class Builder
        {
            private readonly AdRequest request = new AdRequest();

            public Builder AddExtra(string key, string value)
            {
                request.Extras[key] = value;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class InterstitialAd
    {
        /// <summary>
        /// Where set, every request fails with this message; where null, every request loads.
        /// </summary>
        public static string NoFillMessage;

        private readonly string adUnitId;

        public event EventHandler OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler OnAdOpening;
        public event EventHandler OnAdClosed;
        // No player clicks here, so this one is never raised.
#pragma warning disable CS0067
        public event EventHandler OnAdLeavingApplication;
#pragma warning restore CS0067

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Ad request for " + adUnitId + string.Concat(request.Extras.Select(e => " " + e.Key + "=" + e.Value)));
            if (NoFillMessage != null)
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = NoFillMessage });
            }
            else
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Show()
        {
            Console.WriteLine("Advert shown");
            // The player closes it straight away.
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            Console.WriteLine("Advert destroyed");
        }
    }
}
