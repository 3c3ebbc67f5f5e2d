/*
 * Requests a full-screen interstitial that shows itself once loaded, and a bottom smart banner
 * that Update shows and hides on a timer.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour
{
	private const string mainIntersticialBannerID = "ca-app-pub-0000000000000000/0000000000";
	private const string timedSmallBannerID = "ca-app-pub-0000000000000000/1111111111";
	private float timeElapsed;
	private bool showingBotomBanner;
	private BannerView bannerView;
	private float timeExhibitingAds = 60.0f;
	private float delayBetweenAdExhibition = 30.0f;

	void Start()
	{
		CreateIntersticial();
		CreateSmallBanner();
	}

	void Update()
	{
		this.timeElapsed += Time.deltaTime;
		// The banner starts hidden, so it appears after 30 s, stays 60 s, then hides again, a 90 s
		// cycle. Resetting timeElapsed here keeps the show check below from firing in the same
		// frame.
		if(showingBotomBanner && this.timeElapsed >= this.timeExhibitingAds)
		{
			this.bannerView.Hide();
			this.timeElapsed = 0f;
			this.showingBotomBanner = false;
		}

		if(!showingBotomBanner && this.timeElapsed >= this.delayBetweenAdExhibition)
		{
			this.bannerView.Show();
			this.timeElapsed = 0f;
			this.showingBotomBanner = true;
		}
	}

	private void CreateIntersticial()
	{
		// No field holds the interstitial, and its AdLoaded handler shows it as soon as loading
		// completes.
		InterstitialAd interstitial = new InterstitialAd(mainIntersticialBannerID);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the interstitial with the request.
		interstitial.LoadAd(request);

		//Handle events
		interstitial.AdLoaded +=  (sender, args) => {interstitial.Show();};
	}

    private void CreateSmallBanner()
	{
		// Create a smart banner at the bottom of the screen.
		this.bannerView = new BannerView(timedSmallBannerID, AdSize.SmartBanner, AdPosition.Bottom);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Hidden before loading to match showingBotomBanner starting false.
		this.bannerView.Hide();
		// Load the banner with the request.
		this.bannerView.LoadAd(request);
	}
}
