/*
 * Acts as a loading step that moves to the scene numbered by the static levelIndex, showing an
 * interstitial ad on the way for any index but 0. Awake builds the ad, wires its events and
 * requests it, while Start loads index 0 at once with no ad. Whichever ad event comes first,
 * loaded or failed, starts the scene load. Closing the ad loads the scene only if that has not yet
 * happened. levelIndex must be set before this component wakes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class LoadLevel : MonoBehaviour {

	public string InterstitialUnityId;
    public Text mLoadingText;
    public Image mLoadingImage;
    public Image mLoadingImageGame;

    /// <summary>
    /// Static, so it is shared across scenes. Awake, Start and the handlers all read it to decide
    /// whether an ad runs and which scene to load.
    /// </summary>
    public static int levelIndex = 0;

    private InterstitialAd interstitial;

    void Awake()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        if (LoadLevel.levelIndex != 0)
        {
            // Initialize an InterstitialAd.
            this.interstitial = new InterstitialAd(adUnitId);

            //Called when an ad request has successfully loaded.
            this.interstitial.OnAdLoaded += HandleOnAdLoaded;
            //Called when an ad request failed to load.
            this.interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
            //Called when an ad is shown.
            this.interstitial.OnAdOpening += HandleOnAdOpened;
            //Called when the ad is closed.
            this.interstitial.OnAdClosed += HandleOnAdClosed;
            //Called when the ad click caused the user to leave the application.
            this.interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;

            AdRequest request;

            // A stored gdpr value of 1 adds the npa extra, which asks for non-personalized ads.
            // Any other value, including the default 0 when the key is unset, sends a plain
            // request.
            if (PlayerPrefs.GetInt("gdpr") == 1)
            {
                request = new AdRequest.Builder().AddExtra("npa", "1").Build();
            }
            else
            {

                request = new AdRequest.Builder().Build();
            }

            // Load the interstitial with the request.
            this.interstitial.LoadAd(request);

        }
    }

    void Start ()
    {

        if (LoadLevel.levelIndex == 0)
        {
            Application.LoadLevel(LoadLevel.levelIndex);
        }
    }
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        // The scene load starts before the ad is shown, so HandleOnAdClosed later finds the target
        // level already loaded and does not load it again.
        Application.LoadLevel(LoadLevel.levelIndex);
        this.interstitial.Show();
        print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Application.LoadLevel(LoadLevel.levelIndex);
        this.interstitial.Destroy();
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

        public void HandleOnAdClosed(object sender, EventArgs args)
   {
        if (Application.loadedLevel != LoadLevel.levelIndex) { 
                Application.LoadLevel(LoadLevel.levelIndex);
        }
        this.interstitial.Destroy();

        print("HandleAdClosed event received");
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }


    void OnInterstisialsLoaded()
    {
        Application.LoadLevel(LoadLevel.levelIndex);
    }
    void OnInterstisialsOpen()
    {


    }
    void OnInterstitialFailedLoading()
    {
      Application.LoadLevel(LoadLevel.levelIndex);

    }

    void OnInterstisialsClosed()
    {

        if (Application.loadedLevel != LoadLevel.levelIndex)
        {
            Application.LoadLevel(LoadLevel.levelIndex);
        }
    }


}
