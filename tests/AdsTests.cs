/*
 * Checks the ad flow against the logging interstitial: Ads loads one and MostraAd shows it within
 * a frame. Calling mostraAds with nothing loaded, closing the ad and a failed load each log one
 * more load.
 */
using GoogleMobileAds.Api;
using InLocoMedia.Api;
using UnityEngine;
using Xunit;

public class AdsTests : SceneTest {
	[Fact]
	public void InterstitialIsShownAndLoadedAgainWhenClosed() {
		var ads = Make("Ads").AddComponent<Ads>();
		Assert.Equal("YOUR_INLOCO_APP_ID", InLocoMediaUnityScript.appId);
		Make("Fail").AddComponent<MostraAd>();
		Engine.Run(Engine.frameTime);
		Assert.Equal(new[] { "load", "show" }, InterstitialAd.Log);
		ads.mostraAds();
		InterstitialAd.CloseShown();
		ads.HandleOnAdFailedToLoad(null, new AdFailedToLoadEventArgs());
		Assert.Equal(new[] { "load", "show", "load", "close", "load", "load" }, InterstitialAd.Log);
	}
}
